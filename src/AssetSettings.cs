namespace Lucky.AssetManager
{
    /// <summary>
    /// Whether assets of one type are combined into one file and minimized when rendered.
    /// </summary>
    public class AssetSettings
    {
        public bool Combine { get; set; }
        public bool Minimize { get; set; }
    }
}
