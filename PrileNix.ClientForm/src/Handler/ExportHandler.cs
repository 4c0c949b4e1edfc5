using System.IO;
using Newtonsoft.Json;
using PrileNix.Model;
using PrileNix.Service.Compress;

namespace PrileNix.ClientForm.Handler
{
    /// <summary>
    /// Saves the current project as its project file.
    /// </summary>
    public class ExportHandler
    {
        private ICompress compress = new CSharpZipCompress();

        /// <summary>
        /// Writes the project as JSON into its work folder FilePath, compresses that folder into
        /// FilePath.tbpt beside it and returns that file's path.
        /// </summary>
        public string SaveTbpt()
        {
            ProjectInfo projectInfo = Singleton<ProjectInfo>.Instance;
            Directory.CreateDirectory(projectInfo.FilePath);
            File.WriteAllText(Path.Combine(projectInfo.FilePath, "ProjectInfo.json"), JsonConvert.SerializeObject(projectInfo));
            string tbptFile = projectInfo.FilePath.TrimEnd('\\', '/') + ".tbpt";
            compress.Compress(projectInfo.FilePath, tbptFile);
            return tbptFile;
        }
    }
}
