/*
 * Integration tests that drive the program through its startup pieces. Each test starts from a
 * tender.db rebuilt from tender.sql, builds a FormMain and calls the JsEvent that is registered on
 * its browser as JsObj. It then checks database rows, the tbpt zip or the form's controls. The
 * tests run one at a time because they share tender.db and the static FormMain.window.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CefSharp.WinForms;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json.Linq;
using PrileNix.ClientForm;
using PrileNix.ClientForm.HtmlSharpEvent;
using PrileNix.ClientForm.Service;
using PrileNix.Model;
using PrileNix.Service;
using PrileNix.Service.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PrileNix.Tests
{
    /// <summary>
    /// The program as it starts: tender.db beside the exe after DbBackUpService, then FormMain
    /// with JsObj registered on its browser.
    /// </summary>
    public class ProgramTests : IDisposable
    {
        /// <summary>
        /// The base folder after the constructor adds the trailing separator; file names are joined
        /// straight onto it.
        /// </summary>
        private readonly string baseDir;
        /// <summary>
        /// A fresh folder for each test instance, so CreateProject writes into a path that no other
        /// test uses.
        /// </summary>
        private readonly string workDir = Path.Combine(Path.GetTempPath(), "prilenix-" + Guid.NewGuid().ToString("N"));

        public ProgramTests()
        {
            // Mono's test host names this domain's folder without the closing separator that the
            // program's own domain has, and the program joins file names straight onto it.
            var setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
            // Appends exactly one slash whether or not one was there: /x/bin becomes /x/bin/, and
            // /x/bin/ stays /x/bin/.
            setup.ApplicationBase = setup.ApplicationBase.TrimEnd('/') + "/";
            baseDir = AppDomain.CurrentDomain.BaseDirectory;
            // Deleting first makes RestoreData run tender.sql into a new empty database, so rows
            // from one test never reach the next.
            File.Delete(baseDir + "tender.db");
            new DbBackUpService().RestoreData();
        }

        public void Dispose()
        {
            // FormMain.window is static and outlives the test instance, so it is disposed here; ?.
            // allows it to be null.
            FormMain.window?.Dispose();
            // The folder exists only if a test created a project in it.
            if (Directory.Exists(workDir))
            {
                Directory.Delete(workDir, true);
            }
        }

        private static ChromiumWebBrowser Browser(FormMain form)
        {
            // Single fails the test if the form has no browser or more than one.
            return form.Controls.OfType<ChromiumWebBrowser>().Single();
        }

        private static JsEvent JsObj()
        {
            // Each call builds a new FormMain and takes the JsEvent from its browser's repository
            // under the key JsObj.
            return (JsEvent)Browser(new FormMain()).JavascriptObjectRepository.Objects["JsObj"];
        }

        [Fact]
        public void StartLoadsCreatePageWithJsObjAndVersion()
        {
            var browser = Browser(new FormMain());
            Assert.Equal(baseDir + "create.html", browser.Address);
            Assert.IsType<JsEvent>(browser.JavascriptObjectRepository.Objects["JsObj"]);
            // Version must equal the trimmed text of Version.txt.
            Assert.Equal(File.ReadAllText(baseDir + "Version.txt").Trim(), FormMain.Version);
        }

        [Fact]
        public void RestoresPutBackupInPlaceAndCreateTables()
        {
            // An empty backup is enough to check the swap: tender.db ends up with length 0 and the
            // backup is gone.
            File.WriteAllBytes(baseDir + "tender.db.back", new byte[0]);
            var dbBackUpService = new DbBackUpService();
            dbBackUpService.RestoureSetupData();
            Assert.False(File.Exists(baseDir + "tender.db.back"));
            Assert.Equal(0, new FileInfo(baseDir + "tender.db").Length);

            // RestoreData then creates the tables in that empty file, so the project list reads
            // back empty instead of failing.
            dbBackUpService.RestoreData();
            Assert.Empty(new ProjectTableService().GetAllList());
        }

        [Fact]
        public void CreateProjectSavesRowAndTbpt()
        {
            // The data of the reply is the new ProjectId, which must match the ID of the saved
            // row.
            var reply = JObject.Parse(JsObj().CreateProject("新项目", workDir));
            Assert.Equal(0, (int)reply["code"]);
            var row = new ProjectTableService().GetData("新项目");
            Assert.Equal((string)reply["data"], row.ID);
            // The tbpt path is the work folder plus .tbpt, which places the file beside the
            // folder.
            Assert.Equal(workDir + ".tbpt", row.TbptFile);
            Assert.Equal(workDir, row.WorkDir);

            using (var zip = new ZipFile(workDir + ".tbpt"))
            using (var reader = new StreamReader(zip.GetInputStream(zip.GetEntry("ProjectInfo.json"))))
            {
                Assert.Equal("新项目", (string)JObject.Parse(reader.ReadToEnd())["ProjectName"]);
            }
            // The tbpt sits beside workDir and not inside it, so Dispose would not remove it.
            File.Delete(workDir + ".tbpt");
        }

        [Fact]
        public void ProjectListIsNewestFirstWithForwardSlashes()
        {
            var sqliteService = new SqliteService();
            // Rows are inserted directly; the older row has a backslash path and the newer one has
            // none.
            sqliteService.Insert(new ProjectTable { ID = "1", ProjectName = "旧", CreateTime = "2024-01-01T08:00:00", TbptFile = @"C:\a\old.tbpt" });
            sqliteService.Insert(new ProjectTable { ID = "2", ProjectName = "新", CreateTime = "2024-03-05T14:07:09" });

            var reply = JObject.Parse(JsObj().GetProjectList());
            Assert.Equal(0, (int)reply["code"]);
            Assert.Equal(2, (int)reply["count"]);
            // The row with the later CreateTime comes first.
            Assert.Equal(new[] { "新", "旧" }, reply["data"].Select(r => (string)r["ProjectName"]));
            // Backslashes in TbptFile come back as forward slashes.
            Assert.Equal("C:/a/old.tbpt", (string)reply["data"][1]["TbptFile"]);
        }

        [Fact]
        public void OpenRemovesDragPanelOnceAndShowsUrl()
        {
            var jsObj = JsObj();
            // Open acts on the static FormMain.window, which is read here after JsObj() has built
            // a form.
            var browser = Browser(FormMain.window);
            jsObj.Open("file:///page.html");
            // After the first Open the form has no Panel and is maximized, and the browser fills
            // it.
            Assert.Empty(FormMain.window.Controls.OfType<Panel>());
            Assert.Equal(FormWindowState.Maximized, FormMain.window.WindowState);
            Assert.Equal(DockStyle.Fill, browser.Dock);
            Assert.Equal("file:///page.html", browser.Address);

            // A second Open only changes the address: the browser stays the form's only control.
            jsObj.Open("file:///other.html");
            Assert.Same(browser, FormMain.window.Controls.Cast<Control>().Single());
            Assert.Equal("file:///other.html", browser.Address);
        }
    }
}
