/*
 * Row type for the project table: Key marks ID as the key, and each property names its column
 * through SqliteColumn. All values, including create_time, are strings.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using PrileNix.Dal;

namespace PrileNix.Model
{
    [Table("project")]
    public class ProjectTable
    {
        [Key]
        [SqliteColumn("id")]
        public string ID { get; set; }

        [SqliteColumn("project_name")]
        public string ProjectName { get; set; }

        [SqliteColumn("create_time")]
        public string CreateTime { get; set; }

        [SqliteColumn("tbpt_file")]
        public string TbptFile { get; set; }


        [SqliteColumn("work_dir")]
        public string WorkDir { get; set; }

    }
}
