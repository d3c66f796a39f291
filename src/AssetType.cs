namespace Lucky.AssetManager
{
    /// <summary>
    /// The kinds of asset the manager registers and renders.
    /// </summary>
    public enum AssetType
    {
        Css,
        Javascript
    }
}
