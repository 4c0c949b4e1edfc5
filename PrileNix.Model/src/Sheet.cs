/*
 * An ID and Name pair; OpenSheetItem keeps a list of these as ColNames.
 */
using System;

namespace PrileNix.Model
{
    [Serializable]
    public class Sheet
    {
        public string ID { get; set; }

        public string Name { get; set; }
    }
}
