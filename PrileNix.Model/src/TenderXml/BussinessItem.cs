/*
 * Scoring item of a pack, which TechItem inherits unchanged. Score is nullable, so an unset score
 * is distinct from zero.
 */
using System;

namespace PrileNix.Model.TenderXml
{
    [Serializable]
    public class BussinessItem
    {
        public int Pack { get; set; }

        public string ScoreProject { get; set; }

        public string ScoreMethod { get; set; }

        public string TemplateFile { get; set; }

        public string ScoreRequire { get; set; }

        public decimal? Score { get; set; }
        public CheckType CheckType { get; set; }

        public int Sort { get; set; }

        /// <summary>
        /// ID is a string here, while QualCheckItem uses an int.
        /// </summary>
        public string ID { get; set; }
    }

    [Serializable]
    public class TechItem : BussinessItem
    {

    }
}
