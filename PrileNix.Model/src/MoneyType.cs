/*
 * Values are explicit and not in declaration order, so an int cast maps by number.
 */
using System;

namespace PrileNix.Model
{
    [Serializable]
    public enum MoneyType
    {
        总价 = 1,
        单价 = 3,
        下浮率 = 5,
        折扣率 = 4,
        费率 = 0,
        优惠率 = 6,
        其他报价类型 = 2
    }
}
