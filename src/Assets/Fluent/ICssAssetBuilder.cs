using System.Web;

namespace Lucky.AssetManager.Assets.Fluent
{
    /// <summary>
    /// A registered CSS asset; writes nothing where a view outputs it.
    /// </summary>
    public interface ICssAssetBuilder : IHtmlString
    {
    }
}
