/*
 * Implements ICompress with SharpZipLib's FastZip.
 */
using ICSharpCode.SharpZipLib.Zip;

namespace PrileNix.Service.Compress
{
    /// <summary>
    /// Zips through SharpZipLib.
    /// </summary>
    public class CSharpZipCompress : ICompress
    {
        public void Compress(string folder, string zipFile)
        {
            // True makes FastZip recurse into subfolders, so the whole folder tree goes into the
            // zip.
            new FastZip().CreateZip(zipFile, folder, true, null);
        }
    }
}
