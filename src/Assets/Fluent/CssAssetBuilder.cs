/*
 * Registers a CSS asset with the given manager as soon as it is constructed, for a view to output
 * as empty markup.
 */
namespace Lucky.AssetManager.Assets.Fluent
{
    /// <summary>
    /// Registers a CSS asset.
    /// </summary>
    internal class CssAssetBuilder : AssetBuilder, ICssAssetBuilder
    {
        public CssAssetBuilder(string path, IAssetManager assetManager, string assetGroup, bool onLayoutPage)
            : base(path, AssetType.Css, assetManager, assetGroup, onLayoutPage)
        {
        }
    }
}
