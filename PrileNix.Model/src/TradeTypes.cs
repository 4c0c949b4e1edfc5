/*
 * Trade mode and offer file of one pack; an unset TradeType is 0.
 */
using System;

namespace PrileNix.Model
{
    [Serializable]
    public class TradeTypes
    {
        public int Pack { get; set; }

        public TenderModeCG TradeType { get; set; }

        public string OfferFile { get; set; }
    }
}
