/*
 * Starts the program through MainWindow.Run and checks its main window's parts. The Parts job
 * joins with '|' the ribbon's Home tab text, the number of items in the start menu, every palette
 * item text, the drawing panel's type name and the first-level nodes of the system tree.
 */
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Xunit;

namespace GalroRia.Tests
{
    public class MainProgramTests
    {
        static string Parts(frmWCFMain main)
        {
            Control panel = MainWindow.Field<Control>(main, "drawPanelSystemConfiguration");
            return string.Join("|", new[]
            {
                main.wcfRibbonBar.Visible ? MainWindow.Field<RibbonTabItem>(main, "ribbonTabItemHome").Text : null,
                MainWindow.Field<Office2007StartButton>(main, "office2007StartButton1").SubItems.Count.ToString(),
                string.Join(",", MainWindow.Field<SideBar>(main, "sideBarComponentList").Panels.Cast<BaseItem>().SelectMany(p => p.SubItems.Cast<BaseItem>()).Select(i => i.Text)),
                panel.Visible && WCFManager.GetInstance().DrawingManager != null ? panel.GetType().Name : null,
                string.Join(",", MainWindow.Field<TreeView>(main, "trvProgramManager").Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text)),
            });
        }

        [Fact]
        public void ProgramMainShowsRibbonFileMenuPaletteDrawingAreaAndSystemTree()
        {
            string[] parts = MainWindow.Run(typeof(MainProgramTests), "Parts").Split('|');
            Assert.Equal("Home", parts[0]);
            Assert.NotEqual("0", parts[1]);
            Assert.Equal("PLC,Operator Interface,Barcode Reader,Power Supply,Cable,Text,Picture", parts[2]);
            Assert.Equal("DrawingPanel", parts[3]);
            Assert.Contains("System Configuration", parts[4]);
        }
    }
}
