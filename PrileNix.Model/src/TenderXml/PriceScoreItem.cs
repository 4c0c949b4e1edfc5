/*
 * Price scoring method of one pack; Score is non-nullable and defaults to 0.
 */
using System;

namespace PrileNix.Model.TenderXml
{
    [Serializable]
    public class PriceScoreItem
    {
        public int Pack { get; set; }

        public string Method { get; set; }

        public decimal Score { get; set; }
    }
}
