/*
 * Two-member enum: 文本 is 0 and 数字 is 1, by declaration order.
 */
using System;

namespace PrileNix.Model
{
    [Serializable]
    public enum NumbersType
    {
        文本,
        数字
    }
}
