/*
 * Plain XML record for one open sheet of a pack and envelope, with every property written as an
 * attribute and ColNames and PriceName kept as given.
 */
using System;
using System.Xml.Serialization;

namespace PrileNix.Model.Export
{
    [Serializable]
    public class ExportOpenSheet
    {
        [XmlAttribute("pack")]
        public int pack { get; set; }

        [XmlAttribute("envelope")]
        public int envelope { get; set; }

        [XmlAttribute("ColNames")]
        public string ColNames { get; set; }

        [XmlAttribute("PriceName")]
        public string PriceName { get; set; }
    }
}
