/*
 * Two members: 综合评分 is 0 and 最低评分 is 1.
 */
using System;

namespace PrileNix.Model
{
    [Serializable]
    public enum ScoreMethod
    {
        综合评分,
        最低评分
    }
}
