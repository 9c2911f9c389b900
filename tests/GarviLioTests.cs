/*
 * Checks the GarviLio XPanel control in three ways. Some tests copy the example and control
 * assemblies into a site folder and render the example site's Default.aspx through Host. Others
 * render single panels with no page or HTTP context, as the designer does. The rest exercise the
 * design-time helpers and the About form. One test also runs the page's generated expandit script
 * under Node, against fake tables and images built from the rendered HTML, so it needs node on the
 * PATH.
 */
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Web.UI.WebControls;
using Forms = System.Windows.Forms;
using GarviLio.Controls.XPanel;
using GarviLio.Controls.XPanel.Design;
using GarviLioExample;
using Xunit;
using MenuItem = GarviLio.Controls.XPanel.MenuItem;

namespace Tests
{
    public class GarviLioTests
    {
        private static string RenderExamplePage()
        {
            string site = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "site");
            Directory.CreateDirectory(Path.Combine(site, "bin"));
            // Host.Render loads the page and control types from site/bin, so both assemblies are
            // copied there; passing true overwrites copies left from an earlier run.
            foreach (Assembly assembly in new[] { typeof(Host).Assembly, typeof(XPanel).Assembly })
                File.Copy(assembly.Location, Path.Combine(site, "bin", Path.GetFileName(assembly.Location)), true);
            return Host.Render(site, "Default.aspx");
        }

        /// <summary>Renders a panel as the designer does: with no page and no HTTP context.</summary>
        private static string RenderWithoutContext(XPanel panel)
        {
            using (StringWriter writer = new StringWriter())
            {
                panel.RenderControl(new HtmlTextWriter(writer));
                return writer.ToString();
            }
        }

        [Fact]
        public void PageRendersPanelsFromMarkup()
        {
            string html = RenderExamplePage();

            Assert.Contains("&nbsp;Navigation</a>", html);
            Assert.Contains("&nbsp;Help</a>", html);
            // Each menu item's target becomes the anchor's target attribute, so _self, _top and
            // _blank must all appear.
            Assert.Contains("<a href=\"Default.aspx\" target=\"_self\"", html);
            Assert.Contains("<a href=\"news.aspx\" target=\"_top\"", html);
            Assert.Contains("<a href=\"contact.aspx\" target=\"_blank\"", html);
            // The image appears exactly once, and the next check pins it right after the News
            // anchor, separated by &nbsp;, with the item's inline style written out in full.
            Assert.Single(Regex.Matches(html, "src=\"new.gif\""));
            Assert.Contains("news.aspx\" target=\"_top\" style=\"color:Black;font-weight:normal;font-style:normal;text-decoration:none;\">News</a>&nbsp;<img src=\"new.gif\"", html);
            // Two panels are on the page, yet expandit must be defined only once.
            Assert.Single(Regex.Matches(html, "function expandit"));

            foreach (string panel in new[] { "Nav", "Help" })
            {
                // The table id holds three semicolon-separated fields: the section id, main and
                // the arrow image. The onclick passes that whole id to expandit, with its quotes
                // encoded as &#39;.
                string tableId = Regex.Match(html, "<table id=\"(" + panel + "_SectionPanel[^\"]*)\"").Groups[1].Value;
                Assert.Equal(panel + "_SectionPanel;main;down.gif", tableId);
                Assert.Contains("onclick=\"expandit(&#39;" + tableId + "&#39;", html);
            }
        }

        [Fact]
        public void HeaderClickOpensItsPanelAndClosesTheOthersOfItsGroup()
        {
            string html = RenderExamplePage();
            // The page's script sits inside an HTML comment, and the first comment's contents are
            // taken as the script.
            string script = Regex.Match(html, "<!--(.*?)-->", RegexOptions.Singleline).Groups[1].Value;
            // The Help header's onclick call is HTML-decoded, so &#39; turns back into a quote and
            // the call can run as JavaScript.
            string click = WebUtility.HtmlDecode(Regex.Match(html, "onclick=\"(expandit\\(&#39;Help_[^\"]*)\"").Groups[1].Value);
            // Node runs the page's script over its tables and arrow images, and then the timer.
            string program = "function Image() {}\nvar timer, window = { setTimeout: function (code) { timer = code; } };\nvar all = {}, tables = [];\n"
                + string.Concat(Regex.Matches(html, "<table id=\"([^\"]*)\"[^>]*style=\"display:(\\w+)\"").Cast<Match>().Select(m =>
                    "tables.push(all['" + m.Groups[1].Value + "'] = { id: '" + m.Groups[1].Value + "', style: { display: '" + m.Groups[2].Value + "' } });\n"))
                + string.Concat(Regex.Matches(html, "<img id=\"([^\"]*)\" src=\"([^\"]*)\"").Cast<Match>().Select(m =>
                    "all['" + m.Groups[1].Value + "'] = { src: '" + m.Groups[2].Value + "' };\n"))
                + "var document = { getElementById: function (id) { return all[id] || null; }, getElementsByTagName: function () { return tables; } };\n"
                + script + "\n" + click + ";\neval(timer);\n"
                + "console.log(tables.map(function (t) { return t.style.display; }) + ' ' + all['Nav_ArrowImage'].src + ' ' + all['Help_ArrowImage'].src);\n";
            string path = Path.GetTempFileName();
            File.WriteAllText(path, program);
            // stdout and stderr are both read into the compared text, so a script error makes the
            // assertion fail with the error visible.
            var node = Process.Start(new ProcessStartInfo("node", path) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            string output = node.StandardOutput.ReadToEnd() + node.StandardError.ReadToEnd();
            node.WaitForExit();

            // After the Help click and the timer code it scheduled, the tables listed in page
            // order are Nav hidden and Help shown, with Nav's arrow down.gif and Help's up.gif.
            Assert.Equal("none,inline down.gif up.gif", output.Trim());
        }

        [Fact]
        public void WithoutContextShowsTheIdAndWritesNoScript()
        {
            string html = RenderWithoutContext(new XPanel { ID = "Side" });

            // With no HTTP context the header shows the control's ID in brackets.
            Assert.Contains("&nbsp;[Side]", html);
            Assert.DoesNotContain("<script", html);
        }

        [Fact]
        public void CollapsedStateAndBorderStyleRender()
        {
            XPanel panel = new XPanel
            {
                ID = "Side",
                State = State.Collapsed,
                HideImageUrl = "up.gif",
                ShowImageUrl = "down.gif",
                BorderStyle = BorderStyle.Solid,
                BorderWidth = 2,
            };

            string html = RenderWithoutContext(panel);

            // A collapsed panel renders its table with display:none and its arrow with
            // ShowImageUrl. The middle field of the table id is empty for this panel.
            Assert.Matches("<table id=\"[^\"]*SectionPanel;;down.gif\"[^>]*style=\"display:none\"", html);
            Assert.Matches("<img id=\"[^\"]*ArrowImage\" src=\"down.gif\"", html);
            // A solid border of width 2 becomes four upper-case BORDER- declarations of 2px Solid,
            // written in right, top, left, bottom order.
            Assert.Contains("style=\"BORDER-RIGHT: 2px Solid; BORDER-TOP: 2px Solid; BORDER-LEFT: 2px Solid; BORDER-BOTTOM: 2px Solid\"", html);

            panel.BorderStyle = BorderStyle.None;
            // BorderStyle.None writes no border declarations.
            Assert.DoesNotContain("BORDER-RIGHT", RenderWithoutContext(panel));
        }

        [Fact]
        public void MenuItemBuilderMapsOnlyMenuItemTags()
        {
            MenuItemBuilder builder = new MenuItemBuilder();

            // Both gl:MENUITEM and MenuItem map to MenuItem, so the tag prefix and letter case do
            // not matter; any other tag gives null.
            Assert.Equal(typeof(MenuItem), builder.GetChildControlType("gl:MENUITEM", null));
            Assert.Equal(typeof(MenuItem), builder.GetChildControlType("MenuItem", null));
            Assert.Null(builder.GetChildControlType("asp:Label", null));
        }

        [Fact]
        public void InstanceDescriptorRebuildsTheItem()
        {
            MenuItem item = new MenuItem("Home", "default.aspx", TargetType._parent);
            TypeConverter converter = TypeDescriptor.GetConverter(item);

            // The converter must yield an InstanceDescriptor for designer serialization. Invoking
            // it calls the member it names with the stored arguments, which must rebuild text, URL
            // and target.
            var descriptor = (InstanceDescriptor)converter.ConvertTo(item, typeof(InstanceDescriptor));
            var rebuilt = (MenuItem)descriptor.Invoke();

            Assert.Equal("Home", rebuilt.Text);
            Assert.Equal("default.aspx", rebuilt.NavigateUrl);
            Assert.Equal(TargetType._parent, rebuilt.Target);
        }

        [Fact]
        public void AboutFormShowsTheAssemblyVersion()
        {
            string version = typeof(About).Assembly.GetName().Version.ToString();
            using (About about = new About())
            {
                // A label may sit on the form itself or one level inside a container, so each
                // top-level control and its direct children are searched; deeper levels are not.
                var labels = about.Controls.Cast<Forms.Control>().SelectMany(c => c.Controls.Cast<Forms.Control>().Prepend(c));
                Assert.Contains(labels, c => c is Forms.Label && c.Text == version);
            }
        }
    }
}
