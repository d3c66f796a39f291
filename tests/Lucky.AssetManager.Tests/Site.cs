using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Lucky.AssetManager.Tests
{
    /// <summary>
    /// Hosts ASP.NET in-process on a temporary site folder, as a site would run the library,
    /// and runs test code inside that domain within a request.
    /// </summary>
    public class Site : MarshalByRefObject
    {
        private static Site _host;

        private static Site Create()
        {
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            var bin = Directory.CreateDirectory(Path.Combine(folder, "bin")).FullName;
            foreach (var file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
                File.Copy(file, Path.Combine(bin, Path.GetFileName(file)));
            return (Site)ApplicationHost.CreateApplicationHost(typeof(Site), "/", folder);
        }

        /// <summary>
        /// Runs code inside the site's domain in a new request and returns its result.
        /// </summary>
        public static string Run(Func<string> code)
        {
            _host = _host ?? Create();
            return _host.RunInRequest(code);
        }

        public string RunInRequest(Func<string> code)
        {
            HttpContext.Current = new HttpContext(new SimpleWorkerRequest("", "", new StringWriter()));
            try
            {
                return code();
            }
            finally
            {
                HttpContext.Current = null;
            }
        }

        /// <summary>
        /// An HtmlHelper over the current request, as a view has.
        /// </summary>
        public static HtmlHelper Html()
        {
            return new HtmlHelper(new ViewContext { HttpContext = new HttpContextWrapper(HttpContext.Current) }, new ViewPage());
        }

        /// <summary>
        /// Writes a file into the site at a virtual path.
        /// </summary>
        public static void Write(string virtualPath, string content)
        {
            File.WriteAllText(HostingEnvironment.MapPath(virtualPath), content);
        }

        /// <summary>
        /// The content of each file that the markup's tags point to, one a line.
        /// </summary>
        public static string Cached(string markup)
        {
            return string.Join("\n", Regex.Matches(markup, "(?:href|src)=\"([^\"]+)\"").Cast<Match>()
                .Select(m => File.ReadAllText(HostingEnvironment.MapPath(m.Groups[1].Value))));
        }
    }
}
