/*
 * Decides whether creating a project may go ahead, using the project name held in
 * Singleton<ProjectInfo>. If a record with that name exists, the user must confirm, and the
 * existing ID is then reused. An unknown name gets a fresh ID, a saved tbpt file and a new row in
 * the project table.
 */
using System;
using System.Windows.Forms;
using PrileNix.ClientForm.Handler;
using PrileNix.Model;
using PrileNix.Service;
using PrileNix.Service.Compress;

namespace PrileNix.ClientForm.Service
{
    public class ImportService
    {
        private ICompress compress = new CSharpZipCompress();
        private ExportHandler exportHandler = new ExportHandler();
        private readonly string unzipDir = AppDomain.CurrentDomain.BaseDirectory + "\\unzip\\";
        private ProjectTableService projectTableService = new ProjectTableService();

        public bool Confirm()
        {
            ProjectTable projectTable = projectTableService.GetData(Singleton<ProjectInfo>.Instance.ProjectName);
            if (projectTable != null)
            {
                DialogResult result = MessageBox.Show("可以从历史记录打开该标段，新建将会覆盖已有数据,是否新建?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                // Answering No leaves the stored data untouched and returns false.
                if (result == DialogResult.No)
                {
                    return false;
                }
                else
                {
                    Singleton<ProjectInfo>.Instance.ProjectId = projectTable.ID;
                    return true;
                }
            }
            else
            {
                // A GUID without hyphens gives a 32-character hex ID; it must be set before
                // Insert, which reads ProjectId from the singleton.
                Singleton<ProjectInfo>.Instance.ProjectId = Guid.NewGuid().ToString().Replace("-", "");
                var tbptFile = exportHandler.SaveTbpt();
                projectTableService.Insert(Singleton<ProjectInfo>.Instance.ProjectName, tbptFile, Singleton<ProjectInfo>.Instance.FilePath);
                return true;
            }
        }
    }
}
