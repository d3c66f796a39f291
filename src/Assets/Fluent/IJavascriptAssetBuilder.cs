using System.Web;

namespace Lucky.AssetManager.Assets.Fluent
{
    /// <summary>
    /// A registered Javascript asset; writes nothing where a view outputs it.
    /// </summary>
    public interface IJavascriptAssetBuilder : IHtmlString
    {
    }
}
