using CefSharp.WinForms;
using PrileNix.ClientForm.Service;
using PrileNix.Model;

namespace PrileNix.ClientForm.HtmlSharpEvent
{
    /// <summary>
    /// Registered as JsObj: the page's way into the program. Each answer is a JsonData, code 0 on
    /// success.
    /// </summary>
    public class JsEvent
    {
        private ChromiumWebBrowser browser;

        public JsEvent(ChromiumWebBrowser browser)
        {
            this.browser = browser;
        }

        /// <summary>
        /// 历史记录, newest first.
        /// </summary>
        public string GetProjectList()
        {
            var list = new ProjectTableService().GetAllList();
            return new JsonData { code = 0, data = list, count = list.Count }.ToString();
        }

        /// <summary>
        /// Starts a new project; the data is its ProjectId, or the code is 1 when the person
        /// declines to overwrite an existing one.
        /// </summary>
        public string CreateProject(string projectName, string filePath)
        {
            Singleton<ProjectInfo>.Instance.Clear();
            Singleton<ProjectInfo>.Instance.ProjectName = projectName;
            Singleton<ProjectInfo>.Instance.FilePath = filePath;
            if (!new ImportService().Confirm())
            {
                return new JsonData { code = 1, msg = "已取消新建" }.ToString();
            }
            return new JsonData { code = 0, data = Singleton<ProjectInfo>.Instance.ProjectId }.ToString();
        }

        public void Open(string url)
        {
            FormMain.Open(url);
        }
    }
}
