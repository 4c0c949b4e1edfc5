/*
 * Two-member enum: 收取 is 0 and 不收取 is 1, by declaration order.
 */
using System;

namespace PrileNix.Model
{
    [Serializable]
    public enum BondType
    {
        收取,
        不收取
    }
}
