/*
 * Abstraction for loading a file's full text by its path.
 */
namespace Lucky.AssetManager
{
    public interface IAssetReader
    {
        string ReadToEnd(string filePath);
    }
}
