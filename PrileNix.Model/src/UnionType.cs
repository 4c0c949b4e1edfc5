/*
 * Two members: 接受 is 0 and 不接受 is 1.
 */
using System;

namespace PrileNix.Model
{
    [Serializable]
    public enum UnionType
    {
        接受,
        不接受
    }
}
