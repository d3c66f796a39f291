using Lucky.AssetManager.Assets.Fluent;

namespace Lucky.AssetManager.Web
{
    public class Javascript : AssetBase
    {
        private Javascript()
        {
        }
        /// <summary>
        /// Creates a Javascript asset for the master page, where you don't have a separator component in
        /// your master page and the asset is immediately displayed in the rendered view.
        /// </summary>
        /// <param name="path">Path of js file relative to the application root</param>
        /// <param name="assetGroup">Name of the asset. Default usage does NOT need this parameter.</param>
        public static IJavascriptAssetBuilder MasterAsset( string path, string assetGroup = null)
        {
            // Layout-page scripts are rendered first, before the scripts registered by views.
            return Asset(path, assetGroup, true);
        }

        public static IJavascriptAssetBuilder Asset(string path, string assetGroup = null, bool onLayoutPage=false)
        {
            // Each builder is tied to the asset manager for its group, so assets in different
            // groups are rendered separately.
            return new JavascriptAssetBuilder(path, GetAssetManager(assetGroup), assetGroup,onLayoutPage);
        }

        public static System.Web.IHtmlString Render(string assetGroup = null, string alternateName = null)
        {
            return RenderAsset(AssetType.Javascript,
                               AssetManager.Settings.Javascript.Combine, AssetManager.Settings.Javascript.Minimize,
                               assetGroup, alternateName);
        }
        
        public static System.Web.IHtmlString Render(bool combine, bool minimize, string assetGroup = null, string alternateName = null)
        {
            return RenderAsset(AssetType.Javascript, combine, minimize, assetGroup, alternateName);
        }
    }
}
