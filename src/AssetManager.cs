using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Lucky.AssetManager.Assets;

namespace Lucky.AssetManager
{
    /// <summary>
    /// Keeps a request's registered assets and renders them, layout assets first.
    /// </summary>
    public class AssetManager : IAssetManager
    {
        private readonly List<Asset> _assets = new List<Asset>();
        private readonly IAssetReader _assetReader;

        public static AssetManagerSettings Settings { get; } = new AssetManagerSettings();

        public AssetManager() : this(new AssetReader())
        {
        }

        public AssetManager(IAssetReader assetReader)
        {
            _assetReader = assetReader;
        }

        public void Add(Asset asset)
        {
            _assets.Add(asset);
        }

        public string Render(AssetType assetType, string assetGroup, string alternateName, bool combine, bool minimize)
        {
            var assets = _assets.Where(a => a.AssetType == assetType && a.Group == assetGroup)
                                .OrderByDescending(a => a.OnLayoutPage);
            return string.Join(Environment.NewLine, assets.Select(a => Tag(assetType, VirtualPathUtility.ToAbsolute(a.Path))));
        }

        private static string Tag(AssetType assetType, string url)
        {
            return assetType == AssetType.Css
                ? "<link rel=\"stylesheet\" type=\"text/css\" href=\"" + url + "\" />"
                : "<script type=\"text/javascript\" src=\"" + url + "\"></script>";
        }
    }
}
