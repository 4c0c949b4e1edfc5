/*
 * Prepares data through DbBackUpService before showing FormMain: RestoureSetupData runs only when
 * tender.db.back exists beside the executable, while RestoreData runs on every start.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PrileNix.Service;

namespace PrileNix.ClientForm
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            DbBackUpService dbBackUpService = new DbBackUpService();
            if (File.Exists(AppDomain.CurrentDomain.BaseDirectory+@"\tender.db.back"))
            {
                dbBackUpService.RestoureSetupData();
            }
            dbBackUpService.RestoreData();
            Application.Run(new FormMain());
        }
    }
}
