/*
 * Minifies JavaScript text by handing it unchanged to the YUI Compressor's JavaScript compressor.
 */
using YuiCompressor=Yahoo.Yui.Compressor;

namespace Lucky.AssetManager.Compression
{
    internal class JavascriptCompressor : ICompressor
    {

        public string Compress(string assetContent)
        {
            return YuiCompressor.JavaScriptCompressor.Compress(assetContent);
        }
    }
}
