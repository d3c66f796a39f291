/*
 * Finds or creates the request's manager for a group in HttpContext.Current.Items, so all
 * registering and rendering calls for that group in one request reach the same list.
 */
using System.Web;

namespace Lucky.AssetManager.Web
{
    /// <summary>
    /// Shares the request's asset manager per group with the MVC helpers.
    /// </summary>
    public abstract class AssetBase
    {
        protected static IAssetManager GetAssetManager(string assetGroup)
        {
            var itemName = "AssetManagerInstance";
            // A null or blank group uses the plain key and shares the default manager.
            if (!string.IsNullOrWhiteSpace(assetGroup))
                itemName += assetGroup;

            var items = HttpContext.Current.Items;
            if (items[itemName] == null)
            {
                items[itemName] = new AssetManager();
            }
            return (IAssetManager)items[itemName];
        }

        protected static IHtmlString RenderAsset(AssetType assetType, bool combine, bool minimize, string assetGroup, string alternateName)
        {
            return new HtmlString(GetAssetManager(assetGroup).Render(assetType, assetGroup, alternateName, combine, minimize));
        }
    }
}
