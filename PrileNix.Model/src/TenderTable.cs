/*
 * Describes the XML form of an editable table: a head element with one cell per column, and a data
 * element whose row elements each hold cells. TenderTableUtil gives head cells and data cells the
 * same propN names by position, and that shared Prop is how a value finds its column. The list
 * properties have no initializers and stay null until they are set.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PrileNix.Model
{
    [Serializable]
    public class TenderTable
    {
        [XmlElement("head")]
        public TenderHead Head { get; set; }

        [XmlElement("data")]
        public TenderData Data { get; set; }
    }

    [Serializable]
    public class TenderHead
    {
        [XmlElement("cell")]
        public List<TenderHeadCell> TenderHeadCells { get; set; }
    }

    [Serializable]
    public class TenderData
    {
        [XmlElement("row")]
        public List<TenderRow> TenderRows { get; set; }
    }

    [Serializable]
    public class TenderHeadCell
    {
        [XmlAttribute("prop")]
        public string Prop { get; set; }

        [XmlAttribute("label")]
        public string Label { get; set; }

        /// <summary>
        /// Holds the text true or false as produced by TenderTableUtil, not a bool.
        /// </summary>
        [XmlAttribute("calculation")]
        public string Calculation { get; set; }

        /// <summary>
        /// XmlIgnore keeps this out of the XML, so its value is lost on a round trip.
        /// </summary>
        [XmlIgnore]
        public string CalculationMethod { get; set; }

        [XmlAttribute("dataType")]
        public string DataType { get; set; }


        /// <summary>
        /// No name is given, so the attribute is written as Singing.
        /// </summary>
        [XmlAttribute]
        public string Singing { get; set; }

        [XmlAttribute("dataAlign")]
        public string DataAlign { get; set; } = "left";

        [XmlAttribute("headAlign")]
        public string HeadAlign { get; set; } = "center";

        [XmlAttribute("isReadOnly")]
        public bool IsReadOnly { get; set; } = false;
    }

    [Serializable]
    public class TenderRow
    {
        [XmlAttribute("index")]
        public int Index { get; set; }

        [XmlElement("cell")]
        public List<TenderCell> Cells { get; set; }
    }

    [Serializable]
    public class TenderCell
    {
        [XmlAttribute("prop")]
        public string Prop { get; set; }

        [XmlAttribute("value")]
        public string Value { get; set; }

        [XmlAttribute("isReadOnly")]
        public bool IsReadOnly { get; set; }
    }
}
