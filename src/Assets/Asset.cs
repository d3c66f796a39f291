namespace Lucky.AssetManager.Assets
{
    /// <summary>
    /// A file registered with an asset manager.
    /// </summary>
    public class Asset
    {
        public string Path { get; set; }
        public AssetType AssetType { get; set; }
        public string Group { get; set; }
        public bool OnLayoutPage { get; set; }
    }
}
