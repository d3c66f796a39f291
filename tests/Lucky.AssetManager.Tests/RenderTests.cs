/*
 * Checks the plain rendering of registered assets through the MVC helpers and the static Css and
 * Javascript API, each test in its own request of the hosted site.
 */
using Lucky.AssetManager.Web;
using Lucky.AssetManager.Web.Mvc;
using Xunit;

namespace Lucky.AssetManager.Tests
{
    public class RenderTests
    {
        /// <summary>
        /// Without combining or minimizing, each tag points at the asset's own path made absolute
        /// from the application root.
        /// </summary>
        private const string LayoutCss = "<link rel=\"stylesheet\" type=\"text/css\" href=\"/Content/layout.css\" />";
        private const string ViewCss = "<link rel=\"stylesheet\" type=\"text/css\" href=\"/Content/view.css\" />";
        private const string LayoutJs = "<script type=\"text/javascript\" src=\"/Scripts/layout.js\"></script>";
        private const string ViewJs = "<script type=\"text/javascript\" src=\"/Scripts/view.js\"></script>";

        [Fact]
        public void MvcHelpersRenderLayoutAssetsFirstAndAgainTheSame()
        {
            var markup = Site.Run(() =>
            {
                var html = Site.Html();
                // Each registering helper writes an empty string, so written adds nothing before
                // the tags.
                var written = html.CssAsset("~/Content/view.css").ToHtmlString()
                              + html.JavascriptAsset("~/Scripts/view.js").ToHtmlString()
                              + html.MasterCssAsset("~/Content/layout.css").ToHtmlString()
                              + html.MasterJavascriptAsset("~/Scripts/layout.js").ToHtmlString();
                var first = html.RenderCssAssets() + "\n" + html.RenderJavascriptAssets();
                // Rendering does not remove registrations, so a second render gives the same
                // markup.
                var second = html.RenderCssAssets() + "\n" + html.RenderJavascriptAssets();
                return written + first + "\n" + (second == first);
            });
            Assert.Equal(string.Join("\n", LayoutCss, ViewCss, LayoutJs, ViewJs, "True"), markup);
        }

        [Fact]
        public void GroupsRenderOnlyTheirOwnAssets()
        {
            var markup = Site.Run(() =>
            {
                var html = Site.Html();
                html.CssAsset("~/Content/view.css", "admin");
                // The default group renders nothing, since the asset went to the admin group's
                // manager.
                return html.RenderCssAssets() + "|" + html.RenderCssAssets("admin");
            });
            Assert.Equal("|" + ViewCss, markup);
        }

        [Fact]
        public void StaticApiSharesTheRequestsManagerWithTheHelpers()
        {
            var markup = Site.Run(() =>
            {
                // The static calls and the helper reach the same manager: helper.css renders after
                // view.css in registration order, while layout.css moves ahead of both.
                Css.Asset("~/Content/view.css");
                Site.Html().CssAsset("~/Content/helper.css");
                Css.MasterAsset("~/Content/layout.css");
                Javascript.Asset("~/Scripts/view.js");
                Javascript.MasterAsset("~/Scripts/layout.js");
                return Css.Render() + "\n" + Javascript.Render();
            });
            var helperCss = ViewCss.Replace("view", "helper");
            Assert.Equal(string.Join("\n", LayoutCss, ViewCss, helperCss, LayoutJs, ViewJs), markup);
        }

        [Fact]
        public void NothingRegisteredRendersEmpty()
        {
            // With nothing registered, both renders produce an empty string.
            Assert.Equal("", Site.Run(() => Css.Render().ToHtmlString() + Site.Html().RenderJavascriptAssets()));
        }
    }
}
