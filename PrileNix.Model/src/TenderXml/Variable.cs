/*
 * Variable of a pack and envelope built on BaseInfo, with a type code, a value, defaults, an
 * InFiles string and an edit flag.
 */
using System;

namespace PrileNix.Model.TenderXml
{
    [Serializable]
    public class Variable : BaseInfo
    {
        public string ChapterName { get; set; }
        public string Desc { get; set; }
        public int Pack { get; set; }

        /// <summary>
        /// 信封序号，比如0是投标文件，1是报价文件
        /// </summary>
        public int Envelope { get; set; }

        /// <summary>
        /// 变量类型 1：普通变量 2：指标 3：招标文件变量 4：开标一览表名称 5：开标一览表列名 6：模板图片
        /// </summary>
        public string VariableType { get; set; }

        public string VariableValue { get; set; }

        public string DefaultValues { get; set; }

        public string InFiles { get; set; }

        /// <summary>
        /// MemberwiseClone copies every field, inherited ones included. All of them are strings or
        /// value types, so the copy shares nothing mutable with the original.
        /// </summary>
        public Variable Clone()
        {
            return (Variable)this.MemberwiseClone();
        }

        public bool IsEdit { get; set; } = false;
    }
}
