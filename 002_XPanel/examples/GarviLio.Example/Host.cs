using System;
using System.IO;
using System.Web;
using System.Web.Hosting;

namespace GarviLioExample
{
    /// <summary>
    /// Runs an ASP.NET page in-process and gives back the HTML it renders. The site folder must
    /// hold this assembly and GarviLio.dll in its bin folder.
    /// </summary>
    public class Host : MarshalByRefObject
    {
        public static string Render(string siteFolder, string page)
        {
            var host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", Path.GetFullPath(siteFolder));
            return host.Process(page);
        }

        public string Process(string page)
        {
            using (var writer = new StringWriter())
            {
                HttpRuntime.ProcessRequest(new SimpleWorkerRequest(page, "", writer));
                return writer.ToString();
            }
        }

        public static void Main(string[] args)
        {
            string site = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            Console.Write(Render(site, args.Length > 0 ? args[0] : "Default.aspx"));
        }
    }
}
