/*
 * Reads and writes rows of the SQLite project table through SqliteService as ProjectTable objects:
 * it inserts one row, looks one up by project name, or lists all rows newest first.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using PrileNix.Model;
using PrileNix.Service.Sqlite;

namespace PrileNix.ClientForm.Service
{

    /// <summary>
    /// 项目数据
    /// </summary>
    public class ProjectTableService
    {
        SqliteService sqliteService = new SqliteService();
        public int Insert(string projectName, string tbptFile, string workDir)
        {
            // The "s" format (yyyy-MM-ddTHH:mm:ss) sorts as text in time order, which the
            // create_time ordering in GetAllList relies on; the ID comes from the singleton, so
            // callers must set ProjectId first.
            var model = new ProjectTable { ProjectName = projectName, CreateTime = DateTime.Now.ToString("s"), ID = Singleton<ProjectInfo>.Instance.ProjectId, TbptFile = tbptFile, WorkDir = workDir };
            return sqliteService.Insert(model);
        }

        public ProjectTable GetData(string projectName)
        {
            string sql = $"select * from project where project_name=@projecrName";
            var param = new SQLiteParameter[] {
                new SQLiteParameter{
                    // Must match the @projecrName placeholder in the query text.
                    ParameterName="projecrName",
                    Value=projectName
                },
            };
            return sqliteService.SelectOne<ProjectTable>(sql, param);
        }

        public List<ProjectTable> GetAllList()
        {
            var param = new SQLiteParameter[] { };
            string sql = "select * from project order by create_time desc";
            var result = sqliteService.Select<ProjectTable>(sql, param);
            // A null result becomes an empty list, so callers can loop over it without a check.
            if (result == null)
            {
                return new List<ProjectTable>();
            }
            else
            {
                foreach (var item in result)
                {
                    if (string.IsNullOrEmpty(item.TbptFile))
                        continue;
                    // Rows with an empty file are skipped; the others get forward slashes, so
                    // a\b.tbpt becomes a/b.tbpt.
                    item.TbptFile = item.TbptFile.Replace(@"\", "/");
                }
                return result;
            }

        }
    }
}
