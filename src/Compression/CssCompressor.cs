/*
 * Minifies CSS text by passing it straight to the YUI Compressor's CSS minifier.
 */
using YuiCompressor=Yahoo.Yui.Compressor;

namespace Lucky.AssetManager.Compression
{
    internal class CssCompressor : ICompressor
    {
        public string Compress(string assetContent)
        {
            return YuiCompressor.CssCompressor.Compress(assetContent);
        }
    }
}
