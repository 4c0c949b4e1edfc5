using System;

namespace PrileNix.Model
{
    /// <summary>
    /// Holds the pricing method of one pack; MoneyType here is the top-level PrileNix.Model enum.
    /// </summary>
    [Serializable]
    public class PriceMethod
    {
        public int Pack { get; set; }
        public MoneyType MoneyType { get; set; }
    }
}
