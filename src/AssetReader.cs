/*
 * Reads a whole file from disk into one string.
 */
using System.IO;

namespace Lucky.AssetManager
{
    internal class AssetReader : IAssetReader
    {
        public string ReadToEnd(string filePath)
        {
            // Disposing the reader closes the file, even when reading throws.
            using (var streamReader = new StreamReader(filePath))
            {
                return streamReader.ReadToEnd();
            }
        }
    }
}
