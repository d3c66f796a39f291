/*
 * Contract for turning asset text into a compressed string form.
 */
namespace Lucky.AssetManager.Compression
{
    public interface ICompressor
    {
        string Compress(string assetContent);
    }
}
