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
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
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
            string ribbonTab = null, palette = null, drawing = null, tree = null, unexpected = null;
            int fileMenuItems = 0;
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
                ribbonTab = main.wcfRibbonBar.Visible ? Field<RibbonTabItem>(main, "ribbonTabItemHome").Text : null;
                fileMenuItems = Field<Office2007StartButton>(main, "office2007StartButton1").SubItems.Count;
                palette = string.Join(",", Field<SideBar>(main, "sideBarComponentList").Panels.Cast<BaseItem>().SelectMany(p => p.SubItems.Cast<BaseItem>()).Select(i => i.Text));
                Control panel = Field<Control>(main, "drawPanelSystemConfiguration");
                drawing = panel.Visible && WCFManager.GetInstance().DrawingManager != null ? panel.GetType().Name : null;
                tree = string.Join(",", Field<TreeView>(main, "trvProgramManager").Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                main.Close();
            };
            Application.Idle += idle;
            try
            {
                typeof(frmWCFMain).Assembly.GetType("GalroRia.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                if (provided)
                    Directory.Delete(data, true);
            }

            Assert.Null(unexpected);
            Assert.Equal("Home", ribbonTab);
            Assert.True(fileMenuItems > 0);
            Assert.Equal("PLC,Operator Interface,Barcode Reader,Cable", palette);
            Assert.Equal("DrawingPanel", drawing);
            Assert.Contains("System Configuration", tree);
        }
    }
}
