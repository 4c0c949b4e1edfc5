/*
 * Three members with values 0, 1 and 2, by declaration order.
 */
using System;

namespace PrileNix.Model.TenderXml
{
    [Serializable]
    public enum CheckType
    {
        编辑文字,
        上传文件,
        Both
    }
}
