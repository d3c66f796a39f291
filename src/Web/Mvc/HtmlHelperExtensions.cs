using System.Linq;
using System.Web;
using System.Web.Mvc;
using Lucky.AssetManager.Assets;
using Lucky.AssetManager.Assets.Fluent;

namespace Lucky.AssetManager.Web.Mvc
{
    /// <summary>
    /// Provides Extensions to the HtmlHelper class for the AssetManager Framework
    /// </summary>
    public static class HtmlHelperExtensions
    {
        
        /// <summary>
        /// Register CSS asset for the layout. This asset is guaranteed to load first
        /// </summary>
        /// <param name="helper"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public static ICssAssetBuilder MasterCssAsset(this HtmlHelper helper, string path, string assetGroup = null)
        {
            // Passing true for onLayoutPage is what marks the asset to load before those
            // registered by views.
            return helper.CssAsset(path, assetGroup, true);
        }

        /// <summary>
        /// Register a CSS asset given the rooted path.
        /// </summary>
        /// <param name="helper"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public static ICssAssetBuilder CssAsset(this HtmlHelper helper, string path, string assetGroup = null, bool onLayoutPage = false)
        {
            // The builder gets the group's manager from this request, so registration goes into
            // the same manager that the render call for that group reads.
            return new CssAssetBuilder(path, helper.GetAssetManager(assetGroup), assetGroup, onLayoutPage);
        }

        /// <summary>
        /// Renders CSS assets based on the settings. This method
        /// may be called multiple times without affecting the outputted assets
        /// </summary>
        /// <param name="helper"></param>
        /// <returns></returns>
        public static IHtmlString RenderCssAssets(this HtmlHelper helper, string assetGroup = null, string alternateName = null)
        {
            // Reads the CSS settings on every call, so a change to AssetManager.Settings takes
            // effect on the next render.
            return helper.RenderCssAssets(AssetManager.Settings.Css.Combine, AssetManager.Settings.Css.Minimize, assetGroup, alternateName);
        }

        /// <summary>
        /// Renders CSS assets overriding the settings. This method
        /// may be called multiple times without affecting the outputted assets
        /// </summary>
        /// <param name="helper"></param>
        /// <param name="combine"></param>
        /// <param name="minimize"></param>
        /// <param name="assetGroup"></param>
        /// <param name="alternateName"></param>
        /// <returns></returns>
        public static IHtmlString RenderCssAssets(this HtmlHelper helper, bool combine, bool minimize, string assetGroup = null, string alternateName = null)
        {
            // The group is used twice: once to pick the per-request manager and again passed to
            // Render, so both must match the group used at registration.
            return new HtmlString(helper.GetAssetManager(assetGroup).Render(AssetType.Css, assetGroup, alternateName, combine, minimize));
        }

        /// <summary>
        /// Register a Javascript asset the layout. This asset is guaranteed to load first
        /// </summary>
        /// <param name="helper"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public static IJavascriptAssetBuilder MasterJavascriptAsset(this HtmlHelper helper, string path, string assetGroup = null)
        {
            return helper.JavascriptAsset(path, assetGroup, true);
        }

        /// <summary>
        /// Register a Javascript asset given the rooted path
        /// </summary>
        /// <param name="helper"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public static IJavascriptAssetBuilder JavascriptAsset(this HtmlHelper helper, string path, string assetGroup = null, bool onLayoutPage = false)
        {
            return new JavascriptAssetBuilder(path, helper.GetAssetManager(assetGroup), assetGroup, onLayoutPage);
        }

        /// <summary>
        /// Renders Javascript assets based on the settings. This method
        /// may be called multiple times without affecting the outputted assets
        /// </summary>
        /// <param name="helper"></param>
        /// <returns></returns>
        public static IHtmlString RenderJavascriptAssets(this HtmlHelper helper, string assetGroup = null, string alternateName = null)
        {
            // Uses the Javascript settings, which are separate from the CSS ones, so the two asset
            // types can be combined or minified independently.
            return helper.RenderJavascriptAssets(AssetManager.Settings.Javascript.Combine, AssetManager.Settings.Javascript.Minimize, assetGroup, alternateName);
        }

        /// <summary>
        /// Renders Javascript assets overriding the settings. This method
        /// may be called multiple times without affecting the outputted assets
        /// </summary>
        /// <param name="helper"></param>
        /// <param name="combine"></param>
        /// <param name="minimize"></param>
        /// <param name="assetGroup"></param>
        /// <param name="alternateName"></param>
        /// <returns></returns>
        public static IHtmlString RenderJavascriptAssets(this HtmlHelper helper, bool combine, bool minimize, string assetGroup = null, string alternateName = null)
        {
            // Same rule as for CSS: combine and minimize come from the caller here, and settings
            // are not consulted.
            return new HtmlString(helper.GetAssetManager(assetGroup).Render(AssetType.Javascript, assetGroup, alternateName, combine, minimize));
        }

        /// <summary>
        /// Get the asset manager from HttpContext.Items. If it's
        /// not there, store it.
        /// </summary>
        /// <param name="helper"></param>
        /// <returns></returns>
        private static IAssetManager GetAssetManager(this HtmlHelper helper, string assetGroup)
        {
            // see if we need to store the asset manager
            var itemName = "AssetManagerInstance";
            // Each non-blank group gets its own manager under "AssetManagerInstance" plus the
            // group name, so assets registered in one group are not rendered by another. A null,
            // empty or whitespace group all map to the same default manager.
            if (!string.IsNullOrWhiteSpace(assetGroup))
                itemName += assetGroup;

            // The first call for a key in a request creates the manager; later calls reuse it.
            // Registering with one group and rendering with another therefore finds none of the
            // registered assets.
            if (helper.ViewContext.HttpContext.Items[itemName] == null)
            {
                helper.ViewContext.HttpContext.Items[itemName] = new AssetManager();
            }

            // The manager lives in HttpContext.Items, so it is shared by every helper call in the
            // same request and discarded at its end; registrations never carry over to another
            // request.
            return (IAssetManager)helper.ViewContext.HttpContext.Items[itemName];
        }
    }
}
