namespace Lucky.AssetManager.Assets.Fluent
{
    /// <summary>
    /// Registers one asset with the manager on construction and renders as empty markup.
    /// </summary>
    internal abstract class AssetBuilder
    {
        protected AssetBuilder(string path, AssetType assetType, IAssetManager assetManager, string assetGroup, bool onLayoutPage)
        {
            assetManager.Add(new Asset { Path = path, AssetType = assetType, Group = assetGroup, OnLayoutPage = onLayoutPage });
        }

        public string ToHtmlString()
        {
            return string.Empty;
        }
    }
}
