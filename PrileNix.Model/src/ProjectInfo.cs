/*
 * Holds the state of the open project in one shared instance: ids and names, pack counts,
 * int-keyed dictionaries, lists of files, variables, hashes and trade types, and export progress.
 * Clone copies the public properties and fields returned by reflection from another ProjectInfo,
 * and Clear resets everything to an empty project. After Clone, both objects share the same
 * collection instances. Clear assigns new collections instead of emptying the existing ones, so
 * clearing one object leaves the lists the other still holds unchanged.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using PrileNix.Model.TenderXml;

namespace PrileNix.Model
{
    /// <summary>
    /// 项目信息
    /// </summary>
    [Serializable]
    public class ProjectInfo : Singleton<ProjectInfo>
    {
        #region Properties
        #region MoneyType

        /// <summary>
        /// This nested MoneyType is separate from PrileNix.Model.MoneyType, and its members take
        /// the values 0 and 1 in declaration order.
        /// </summary>
        [Serializable]
        public enum MoneyType
        {
            优惠率,
            金额,
        }

        [Serializable]
        public class PriceMethod
        {
            public int Pack { get; set; }
            /// <summary>
            /// Here MoneyType resolves to the nested ProjectInfo.MoneyType, not to the top-level
            /// enum used by the outer PriceMethod class.
            /// </summary>
            public MoneyType MoneyType { get; set; }
        }
        #endregion

        /// <summary>
        /// 项目ID
        /// </summary>
        public string ProjectId { get; set; }
        /// <summary>
        /// 分包数
        /// </summary>
        public int PackCount { get; set; }
        /// <summary>
        /// 当前包号
        /// </summary>
        public int PackCurrent { get; set; }
        /// <summary>
        /// 项目名称
        /// </summary>
        public string ProjectName { get; set; } 

        /// <summary>
        /// 项目文件名称
        /// </summary>
        public string ProjectFileName { get; set; }

        public Dictionary<int, bool> IsAgreement { get; set; } = new Dictionary<int, bool>();

        public Dictionary<int, int> EnvelopeCount { get; set; } = new Dictionary<int, int>();

        public List<OpenSheetItem> OpenSheetItem { get; set; } = new List<OpenSheetItem>();

        public List<UploadFile> UploadFile { get; set; } = new List<UploadFile>();

        public List<TradeTypes> TradeTypes { get; set; } = new List<TradeTypes>();

        public List<Variable> Variables { get; set; } = new List<Variable>();

        public List<HashItem> HashList { get; set; } = new List<HashItem>();

        public Dictionary<int, string> TenderJsTable { get; set; } = new Dictionary<int, string>();
        public int ExportProgress { get; set; } 
        public string FilePath { get; set; }
        /// <summary>
        /// Has no initializer, so it stays null until assigned, and Clear sets it back to null
        /// rather than to an empty dictionary.
        /// </summary>
        public Dictionary<int, bool> HasTendrJsTable { get; set; }
        #endregion
        /// <summary>
        /// Copies each value by assignment, so reference members end up shared with source. Returns
        /// 0 on success and -1 if any get or set throws; members copied before the failure keep
        /// their new values.
        /// </summary>
        public int Clone(ProjectInfo source)
        {
            try
            {
                foreach (PropertyInfo item in source.GetType().GetProperties())
                {
                    item.SetValue(this, item.GetValue(source));
                }

                foreach (FieldInfo item in source.GetType().GetFields())
                {
                    item.SetValue(this, item.GetValue(source));

                }
                return 0;
            }
            catch
            {
                return -1;
            }
        }

        public void Clear()
        {
            EnvelopeCount = new Dictionary<int, int>();
            ExportProgress = 0;
            FilePath = null;
            HashList = new List<HashItem>();
            OpenSheetItem = new List<OpenSheetItem>();
            PackCount = 0;
            PackCurrent = 0;
            ProjectFileName = null;
            ProjectId = null;
            ProjectName = null;
            UploadFile = new List<UploadFile>();
            Variables = new List<Variable>();
            IsAgreement = new Dictionary<int, bool>();
            TenderJsTable = new Dictionary<int, string>();
            HasTendrJsTable = null;
            TradeTypes = new List<TradeTypes>();
        }

    }
}
