/*
 * Row type for the tender_internal table, holding user and machine details, version, timestamps
 * and a state. ID carries the Key attribute, and each property names its column through
 * SqliteColumn. Every column, including the times and the state, is typed as string, so any
 * formatting or parsing of those values has to happen outside this class.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using PrileNix.Dal;

namespace PrileNix.Model
{
    [Table("tender_internal")]
    public class Tender
    {
        [Key]
        [SqliteColumn("id")]
        public string ID { get; set; }

        [SqliteColumn("user_name")]
        public string UserName { get; set; }

        [SqliteColumn("user_company")]
        public string UserCompany { get; set; }

        [SqliteColumn("user_mac_address")]
        public string UserMacAddress { get; set; }

        [SqliteColumn("user_hard_disk")]
        public string UserHardDisk { get; set; }

        [SqliteColumn("user_mobile")]
        public string UserMobile { get; set; }

        [SqliteColumn("user_mail")]
        public string UserMail { get; set; }

        [SqliteColumn("create_time")]
        public string CreateTime { get; set; }

        [SqliteColumn("update_time")]
        public string UpdateTime { get; set; }

        [SqliteColumn("last_version")]
        public string LastVersion { get; set; }

        [SqliteColumn("state")]
        public string State { get; set; }
    }
}
