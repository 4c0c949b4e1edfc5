/*
 * Explicit values 1 through 7; no member has the default value 0.
 */
using System;

namespace PrileNix.Model
{
    [Serializable]
    public enum TenderModeCG
    {
        公开招标 = 1,
        邀请招标 = 2,
        竞争性谈判 = 3,
        单一来源采购 = 4,
        询价 = 5,
        竞争性磋商 = 6,
        协议供货 = 7
    }
}
