using Lucky.AssetManager.Assets;

namespace Lucky.AssetManager
{
    /// <summary>
    /// Holds the assets registered in a request and renders them as tags.
    /// </summary>
    public interface IAssetManager
    {
        void Add(Asset asset);
        string Render(AssetType assetType, string assetGroup, string alternateName, bool combine, bool minimize);
    }
}
