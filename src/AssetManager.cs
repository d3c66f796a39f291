/*
 * Collects the assets registered during a request and turns those of one type and group into link
 * or script tags. Render selects and orders the assets. It then either points each tag at the
 * asset's own path or, when combining or minimizing, has Write read, join, optionally compress and
 * save them under ~/AssetCache, and points the tag there. Hash names cached files when no
 * alternate name is given, and Tag builds the markup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.Hosting;
using Lucky.AssetManager.Assets;
using Lucky.AssetManager.Compression;

namespace Lucky.AssetManager
{
    /// <summary>
    /// Keeps a request's registered assets and renders them, layout assets first.
    /// </summary>
    public class AssetManager : IAssetManager
    {
        /// <summary>
        /// Kept in registration order with no duplicate check, so an asset added twice renders
        /// twice.
        /// </summary>
        private readonly List<Asset> _assets = new List<Asset>();
        private readonly IAssetReader _assetReader;

        /// <summary>
        /// Static, so one settings object is shared by every manager in the application domain.
        /// </summary>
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
            // OrderByDescending puts OnLayoutPage true first and is stable, so registering
            // view.css then layout.css renders layout.css, view.css.
            var assets = _assets.Where(a => a.AssetType == assetType && a.Group == assetGroup)
                                .OrderByDescending(a => a.OnLayoutPage).ToList();
            // One list of assets per output file: all of them when combined, else one each.
            var files = combine ? new[] { assets }.Where(f => f.Any()) : assets.Select(a => new List<Asset> { a });
            // alternateName is passed only when combining, since one file per asset under a single
            // name would overwrite itself; with neither flag the tag keeps the asset's own path.
            return string.Join(Environment.NewLine, files.Select(f => Tag(assetType,
                combine || minimize ? Write(assetType, f, combine ? alternateName : null, minimize) : f[0].Path)));
        }

        /// <summary>
        /// Reads and joins the assets' files, compresses them when asked, and writes the result
        /// under ~/AssetCache, named by alternateName or by the hash of the assets' paths.
        /// </summary>
        private string Write(AssetType assetType, List<Asset> assets, string alternateName, bool minimize)
        {
            // All reads finish before the folder or file is touched, so a read that throws leaves
            // nothing written.
            var content = string.Join(Environment.NewLine, assets.Select(a => _assetReader.ReadToEnd(HostingEnvironment.MapPath(a.Path))));
            if (minimize)
            {
                var compressor = assetType == AssetType.Css ? (ICompressor)new CssCompressor() : new JavascriptCompressor();
                content = compressor.Compress(content);
            }
            // The same paths in the same order give the same name, so rendering again rewrites one
            // file.
            var name = string.IsNullOrEmpty(alternateName) ? Hash(string.Join("|", assets.Select(a => a.Path))) : alternateName;
            var path = "~/AssetCache/" + name + (assetType == AssetType.Css ? ".css" : ".js");
            Directory.CreateDirectory(HostingEnvironment.MapPath("~/AssetCache"));
            File.WriteAllText(HostingEnvironment.MapPath(path), content);
            return path;
        }

        private static string Hash(string text)
        {
            using (var md5 = MD5.Create())
            {
                // An MD5 digest is 16 bytes, so this yields 32 lowercase hex digits.
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "").ToLowerInvariant();
            }
        }

        private static string Tag(AssetType assetType, string path)
        {
            // With the application at /, ~/AssetCache/site.js becomes /AssetCache/site.js.
            var url = VirtualPathUtility.ToAbsolute(path);
            return assetType == AssetType.Css
                ? "<link rel=\"stylesheet\" type=\"text/css\" href=\"" + url + "\" />"
                : "<script type=\"text/javascript\" src=\"" + url + "\"></script>";
        }
    }
}
