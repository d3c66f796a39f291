namespace Lucky.AssetManager
{
    /// <summary>
    /// The render settings for each asset type.
    /// </summary>
    public class AssetManagerSettings
    {
        public AssetSettings Css { get; } = new AssetSettings();
        public AssetSettings Javascript { get; } = new AssetSettings();
    }
}
