// Stands in for IIS: hosts the site in-process with System.Web's own ApplicationHost and
// prints the page that each path on the command line renders.
using System;
using System.IO;
using System.Web;
using System.Web.Hosting;

namespace Host
{
    /// <summary>
    /// Copies its output into the site's bin/, hosts the site, and prints the requested pages.
    /// </summary>
    public class Program : MarshalByRefObject
    {
        public static void Main(string[] args)
        {
            var site = Path.GetFullPath(args[0]);
            var bin = Directory.CreateDirectory(Path.Combine(site, "bin")).FullName;
            foreach (var file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
                File.Copy(file, Path.Combine(bin, Path.GetFileName(file)), true);

            var host = (Program)ApplicationHost.CreateApplicationHost(typeof(Program), "/", site);
            for (var i = 1; i < args.Length; i++)
                Console.WriteLine(host.Process(args[i]));
        }

        public string Process(string page)
        {
            var writer = new StringWriter();
            HttpRuntime.ProcessRequest(new SimpleWorkerRequest(page, "", writer));
            return writer.ToString();
        }
    }
}
