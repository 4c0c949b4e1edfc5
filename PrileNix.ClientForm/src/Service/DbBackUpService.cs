using System;
using System.IO;
using PrileNix.Service.Sqlite;

namespace PrileNix.Service
{
    /// <summary>
    /// Brings tender.db beside the executable into shape before the form opens.
    /// </summary>
    public class DbBackUpService
    {
        private readonly string dbFile = AppDomain.CurrentDomain.BaseDirectory + "tender.db";

        /// <summary>
        /// Puts the setup's backup tender.db.back in place of tender.db and removes the backup.
        /// </summary>
        public void RestoureSetupData()
        {
            File.Copy(dbFile + ".back", dbFile, true);
            File.Delete(dbFile + ".back");
        }

        /// <summary>
        /// Runs the schema tender.sql, which creates the tables that tender.db lacks.
        /// </summary>
        public void RestoreData()
        {
            new SqliteService().Execute(File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "tender.sql"));
        }
    }
}
