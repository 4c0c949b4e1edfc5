/*
 * Pairs a pack number with the path of a file for that pack.
 */
using System;

namespace PrileNix.Model
{
    [Serializable]
    public class UploadFile
    {
        public int Pack { get; set; }
        public string FilePath { get; set; }
    }

}
