/*
 * Check entry of a pack with a title, description, template file, CheckType and Sort value; its ID
 * is an int, unlike BussinessItem.
 */
using System;

namespace PrileNix.Model.TenderXml
{
    [Serializable]
    public class QualCheckItem
    {
        public int Pack { get; set; }

        public string Title { get; set; }

        public string Desc { get; set; }

        public string TemplateFile { get; set; }

        public CheckType CheckType { get; set; }

        public int Sort { get; set; }

        public int ID { get; set; }
    }
}
