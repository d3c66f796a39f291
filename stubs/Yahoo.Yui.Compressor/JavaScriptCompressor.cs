// Stand-in for the YUI Compressor for .NET: only the member this project calls, handing on to NUglify.
using NUglify;

namespace Yahoo.Yui.Compressor
{
    /// <summary>
    /// Minifies JavaScript text.
    /// </summary>
    public static class JavaScriptCompressor
    {
        public static string Compress(string javascript)
        {
            return Uglify.Js(javascript).Code;
        }
    }
}
