using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Xunit;

namespace GalroRia.Tests
{
    public class MainProgramTests
    {
        /// <summary>
        /// Runs Program.Main in its own application domain, so the program's singletons are its
        /// own, and reports what the main window holds once it has loaded.
        /// </summary>
        public class MainProgramRun : MarshalByRefObject
        {
            private static T Field<T>(object owner, string name)
            {
                return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
            }

            public string[] Run()
            {
                string[] parts = null;
                string unexpected = null;
                EventHandler idle = null;
                idle = delegate
                {
                    Form message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal && !(f is SplashForm));
                    if (message != null)
                    {
                        unexpected = message.Text;
                        message.Close();
                    }
                    frmWCFMain main = Application.OpenForms.OfType<frmWCFMain>().FirstOrDefault(f => f.Visible);
                    if (main == null || main.zoomSlider.Command == null)
                        return;
                    Application.Idle -= idle;
                    Control panel = Field<Control>(main, "drawPanelSystemConfiguration");
                    parts = new[]
                    {
                        main.wcfRibbonBar.Visible ? Field<RibbonTabItem>(main, "ribbonTabItemHome").Text : null,
                        Field<Office2007StartButton>(main, "office2007StartButton1").SubItems.Count.ToString(),
                        string.Join(",", Field<SideBar>(main, "sideBarComponentList").Panels.Cast<BaseItem>().SelectMany(p => p.SubItems.Cast<BaseItem>()).Select(i => i.Text)),
                        panel.Visible && WCFManager.GetInstance().DrawingManager != null ? panel.GetType().Name : null,
                        string.Join(",", Field<TreeView>(main, "trvProgramManager").Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text)),
                    };
                    main.Close();
                };
                Application.Idle += idle;
                typeof(frmWCFMain).Assembly.GetType("GalroRia.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new string[0] });
                return unexpected == null ? parts : new[] { unexpected };
            }
        }

        /// <summary>
        /// The program reads its data beside the running executable, which under the test runner
        /// is the test host's folder; the shipped data is put there for the run.
        /// </summary>
        [Fact]
        public void ProgramMainShowsRibbonFileMenuPaletteDrawingAreaAndSystemTree()
        {
            string data = Path.Combine(Application.StartupPath, "ConfigurationData");
            bool provided = !Directory.Exists(data);
            if (provided)
            {
                string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConfigurationData");
                foreach (string file in Directory.GetFiles(shipped, "*", SearchOption.AllDirectories))
                {
                    string target = data + file.Substring(shipped.Length);
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.Copy(file, target);
                }
            }
            AppDomain domain = AppDomain.CreateDomain("GalroRia", null, AppDomain.CurrentDomain.SetupInformation);
            string[] parts;
            try
            {
                parts = ((MainProgramRun)domain.CreateInstanceAndUnwrap(typeof(MainProgramRun).Assembly.FullName, typeof(MainProgramRun).FullName)).Run();
            }
            finally
            {
                AppDomain.Unload(domain);
                if (provided)
                    Directory.Delete(data, true);
            }

            Assert.Equal("Home", parts[0]);
            Assert.NotEqual("0", parts[1]);
            Assert.Equal("PLC,Operator Interface,Barcode Reader,Cable", parts[2]);
            Assert.Equal("DrawingPanel", parts[3]);
            Assert.Contains("System Configuration", parts[4]);
        }
    }
}
