/*
 * Checks the cached files that combining and minimizing produce, running each test inside the
 * hosted site's request through Site.Run and reading each tag's target back with Site.Cached.
 */
using System.IO;
using System.Web.Hosting;
using System.Web.Mvc;
using Lucky.AssetManager.Web;
using Lucky.AssetManager.Web.Mvc;
using Xunit;

namespace Lucky.AssetManager.Tests
{
    public class CombineTests
    {
        /// <summary>
        /// A tag to a cache file named by the 32-hex-digit hash of the assets' paths.
        /// </summary>
        private const string CssHash = "<link rel=\"stylesheet\" type=\"text/css\" href=\"/AssetCache/[0-9a-f]{32}\\.css\" />";

        /// <summary>
        /// Writes a layout and a view file of each type and registers them, the view's first.
        /// </summary>
        private static HtmlHelper Register()
        {
            Site.Write("~/layout.css", "body { margin: 0; }");
            Site.Write("~/view.css", "p { padding: 1px; }");
            Site.Write("~/layout.js", "var layout = 1;");
            Site.Write("~/view.js", "var view = 2;");
            var html = Site.Html();
            // View assets are registered before layout ones, so output with layout first shows the
            // reordering.
            html.CssAsset("~/view.css");
            html.JavascriptAsset("~/view.js");
            html.MasterCssAsset("~/layout.css");
            html.MasterJavascriptAsset("~/layout.js");
            return html;
        }

        [Fact]
        public void CombinedAndMinimizedCssIsOneFileLayoutFirst()
        {
            var markup = Site.Run(() =>
            {
                var tag = Register().RenderCssAssets(true, true).ToHtmlString();
                return tag + "\n" + Site.Cached(tag);
            });
            // The two files are joined with a newline before compressing, and the minimized result
            // has none left between the rules.
            Assert.Matches("^" + CssHash + "\nbody{margin:0}p{padding:1px}$", markup);
        }

        [Fact]
        public void CombinedJavascriptTakesTheAlternateNameUnminimized()
        {
            var markup = Site.Run(() =>
            {
                var tag = Register().RenderJavascriptAssets(true, false, null, "site").ToHtmlString();
                return tag + "\n" + Site.Cached(tag);
            });
            // With minimize false, the content is the raw files joined by a newline with layout
            // first, and the alternate name replaces the hash.
            Assert.Equal("<script type=\"text/javascript\" src=\"/AssetCache/site.js\"></script>\nvar layout = 1;\nvar view = 2;", markup);
        }

        [Fact]
        public void MinimizeAloneWritesAFilePerAsset()
        {
            var markup = Site.Run(() =>
            {
                var tags = Register().RenderCssAssets(false, true).ToHtmlString();
                return tags + "\n" + Site.Cached(tags);
            });
            // Minimizing without combining writes one hashed file per asset, each with its own
            // tag.
            Assert.Matches("^" + CssHash + "\n" + CssHash + "\nbody{margin:0}\np{padding:1px}$", markup);
        }

        [Fact]
        public void SettingsDriveEachTypeSeparately()
        {
            var markup = Site.Run(() =>
            {
                // Settings are static across the hosted domain, so the finally block restores them
                // for the other tests.
                AssetManager.Settings.Css.Combine = AssetManager.Settings.Css.Minimize = true;
                try
                {
                    var html = Register();
                    // Both the static Css API and the helper's argument-less render follow the Css
                    // settings, while Javascript keeps its defaults.
                    return string.Join("\n", Css.Render(), html.RenderCssAssets(), Javascript.Render(), html.RenderJavascriptAssets());
                }
                finally
                {
                    AssetManager.Settings.Css.Combine = AssetManager.Settings.Css.Minimize = false;
                }
            });
            // Unprocessed scripts point straight at their own files.
            var scripts = "<script type=\"text/javascript\" src=\"/layout.js\"></script>\n<script type=\"text/javascript\" src=\"/view.js\"></script>";
            Assert.Matches("^" + CssHash + "\n" + CssHash + "\n" + scripts + "\n" + scripts + "$", markup);
        }

        [Fact]
        public void MissingFileFailsWithoutWritingOne()
        {
            var result = Site.Run(() =>
            {
                var html = Site.Html();
                html.CssAsset("~/missing.css");
                try
                {
                    return html.RenderCssAssets(true, false, null, "missing").ToHtmlString();
                }
                catch (FileNotFoundException)
                {
                    // File.Exists shows that the failed read left no cache file behind.
                    return "thrown, written: " + File.Exists(HostingEnvironment.MapPath("~/AssetCache/missing.css"));
                }
            });
            Assert.Equal("thrown, written: False", result);
        }
    }
}
