/*
 * Describes the XML export document whose root element is tender: scalar settings are written as
 * attributes, and open sheets and text entries as repeated child elements. Instance from the
 * Singleton base gives one shared object. XmlSerializer builds a new object through the public
 * parameterless constructor when reading, so a deserialized result is separate from Instance until
 * its values are copied in.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PrileNix.Model.Export
{
    [Serializable]
    [XmlRoot(ElementName = "tender")]
    public class ExportData : Singleton<ExportData>
    {
        [XmlAttribute("packCount")]
        public int PackCount { get; set; }

        [XmlAttribute("envelopeCount")]
        public int EnvelopeCount { get; set; }

        [XmlAttribute("currentEnvelope")]
        public int CurrentEnvelope { get; set; }

        [XmlAttribute("currentPack")]
        public int CurrentPack { get; set; }

        [XmlAttribute("tenderId")]
        public string TenderId { get; set; }

        [XmlAttribute("IsMultiPrice")]
        public bool IsMultiPrice { get; set; }

        /// <summary>
        /// XmlSerializer writes the enum member name, not its number, so a value such as 公开招标
        /// appears as text and must match a declared member when read back.
        /// </summary>
        [XmlAttribute("tenderModeCG")]
        public TenderModeCG TenderModeCG { get; set; }

        [XmlAttribute("HasOpenSheet")]
        public bool HasOpenSheet { get; set; }

        [XmlAttribute("tenderModeFile")]
        public string TenderModeFile { get; set; }

        [XmlAttribute("offerFile")]
        public string OfferFile { get; set; }

        [XmlAttribute("tenderProjectName")]
        public string TenderProjectName { get; set; }

        [XmlAttribute("ExportPdfName")]
        public string ExportPdfName { get; set; }

        [XmlAttribute("ExtensionName")]
        public string ExtensionName { get; set; }

        [XmlAttribute("ZbvtVersion")]
        public string ZbvtVersion { get; set; }

        /// <summary>
        /// Empties only ExportOpenSheets; Texts and every attribute property keep their values.
        /// </summary>
        public void Clear()
        {
            ExportOpenSheets.Clear();
        }

        /// <summary>
        /// This is a public field, not a property, but XmlSerializer still includes it. Each item
        /// is written as an ExportOpenSheet element directly under tender, with no wrapper element.
        /// </summary>
        [XmlElement("ExportOpenSheet")]
        public List<ExportOpenSheet> ExportOpenSheets = new List<ExportOpenSheet>();


        [XmlElement("text")]
        public List<ExportText> Texts { get; set; } = new List<ExportText>();


        [Serializable]
        public class ExportText
        {
            [XmlAttribute("pack")]
            public int Pack { get; set; }

            [XmlAttribute("envelope")]
            public int Envelope { get; set; }

            [XmlAttribute("name")]
            public string Name { get; set; }

            /// <summary>
            /// 1：普通变量，必须设置值，2：指标，3：招标文件变量
            /// </summary>
            [XmlAttribute("type")]
            public string Type { get; set; }

            [XmlAttribute("value")]
            public string Value { get; set; }

            [XmlAttribute("ChapterName")]
            public string ChapterName { get; set; }
        }
    }
}
