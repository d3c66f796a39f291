// Stand-in for the YUI Compressor for .NET: only the member this project calls, handing on to NUglify.
using NUglify;

namespace Yahoo.Yui.Compressor
{
    /// <summary>
    /// Minifies CSS text.
    /// </summary>
    public static class CssCompressor
    {
        public static string Compress(string css)
        {
            return Uglify.Css(css).Code;
        }
    }
}
