namespace PrileNix.Service.Compress
{
    public interface ICompress
    {
        /// <summary>
        /// Compresses the folder, with its subfolders, into the zip file.
        /// </summary>
        void Compress(string folder, string zipFile);
    }
}
