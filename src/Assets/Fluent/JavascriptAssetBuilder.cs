/*
 * Registers a Javascript asset with the given manager on construction; the base class does the
 * adding and renders empty markup.
 */
namespace Lucky.AssetManager.Assets.Fluent
{
    /// <summary>
    /// Registers a Javascript asset.
    /// </summary>
    internal class JavascriptAssetBuilder : AssetBuilder, IJavascriptAssetBuilder
    {
        public JavascriptAssetBuilder(string path, IAssetManager assetManager, string assetGroup, bool onLayoutPage)
            : base(path, AssetType.Javascript, assetManager, assetGroup, onLayoutPage)
        {
        }
    }
}
