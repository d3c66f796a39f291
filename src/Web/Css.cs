using Lucky.AssetManager.Assets.Fluent;

namespace Lucky.AssetManager.Web
{
    public class Css : AssetBase
    {
        private Css()
        {}

        /// <summary>
        /// Creates a CSS asset for the master page, where you don't have a separator component in
        /// your master page and the asset is immediately displayed in the rendered view.
        /// </summary>
        /// <param name="path">Path of css file relative to the application root</param>
        /// <param name="assetGroup">Name of the asset. Default usage does NOT need this parameter.</param>
        public static ICssAssetBuilder MasterAsset( string path, string assetGroup = null)
        {
            // Layout-page assets are rendered first, before the assets registered by views.
            return Asset(path, assetGroup, true);
        }

        public static ICssAssetBuilder Asset(string path, string assetGroup = null, bool onLayoutPage = false)
        {
            // Each builder is tied to the asset manager for its group, so a null group and a named
            // group keep separate asset lists.
            return new CssAssetBuilder(path, GetAssetManager(assetGroup), assetGroup, onLayoutPage);
        }

        /// <summary>
        /// Uses the configured CSS combine and minimize settings; pass them explicitly through the
        /// other overload to override per call.
        /// </summary>
        public static System.Web.IHtmlString Render(string assetGroup = null, string alternateName = null)
        {
            return RenderAsset(AssetType.Css,
                               AssetManager.Settings.Css.Combine, AssetManager.Settings.Css.Minimize,
                               assetGroup, alternateName);
        }
        public static System.Web.IHtmlString Render(bool combine, bool minimize, string assetGroup = null, string alternateName = null)
        {
            return RenderAsset(AssetType.Css, combine, minimize, assetGroup, alternateName);
        }
    }
}
