/*
 * Drives the main window through one print job and checks what reached the preview's report data.
 * PrintDrawing runs once through MainWindow.Run and packs five results into a '|'-joined string.
 * The lazy field splits that string so both tests read the same job by index, which depends on
 * tests not running in parallel.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GalroRia.Drawing;
using GalroRia.ResourceManager.Dialogs.en_US;
using GalroRia.ResourceManager.PrintReports;
using Xunit;

namespace GalroRia.Tests
{
    [Trait("Category", "Jobs")]
    public class PrintTests
    {
        /// <summary>
        /// Index 0 holds the drawn/blank state of each SysConfigImage column, 1 the component
        /// types, 2 the BOM row count, 3 the preview flags and font name, and 4 the count of image
        /// files left in the working folder.
        /// </summary>
        static readonly Lazy<string[]> printed = new Lazy<string[]>(() => MainWindow.Run(typeof(PrintTests), "PrintDrawing").Split('|'));

        /// <summary>
        /// A controller on the first diagram page, a display on the second and a cable, printed through File → Print
        /// with the component list and BOM ticked and the system properties unticked.
        /// </summary>
        static string PrintDrawing(frmWCFMain main)
        {
            Control site = MainWindow.Field<Control>(main, "drawPanelSystemConfiguration");
            MainWindow.Drop(main, "PLC", 100, 100);
            MainWindow.Drop(main, "Operator Interface", 900, 100);
            MainWindow.Drop(main, "Cable", 500, 100);
            // OnMouseUp is protected, so a left mouse-up at (10, 500) is raised on the drawing
            // panel through reflection.
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(site, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 500, 0) });
            // Polls up to 100 times with 20 ms sleeps, about two seconds, for the print menu
            // button to become enabled, and the click below happens whether or not it did.
            for (int i = 0; i < 100 && !main.mnuFileBtnPrint.Enabled; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            // The handler treats the form it receives as DlgPrint, sets the three checkboxes to
            // match the test's expectations and presses Print.
            MainWindow.Dialog = f =>
            {
                DlgPrint dialog = f as DlgPrint;
                dialog.cbComponentList.Checked = true;
                dialog.cbBOM.Checked = true;
                dialog.cbSystemConfigurationProperties.Checked = false;
                dialog.btnPrint.PerformClick();
                return true;
            };
            MainWindow.Click(main, "mnuFileBtnPrint");
            // Single throws unless exactly one PrintPreview is open after printing.
            PrintPreview preview = Application.OpenForms.OfType<PrintPreview>().Single();
            DataTable configuration = preview.dsPrintReport.Tables["SystemConfigurationTable"];
            // An image column counts as drawn when any byte after its first 100 differs from 255,
            // and component types are listed with standard components first and then cables.
            return string.Join("|", new[]
            {
                string.Join(",", configuration.Columns.Cast<DataColumn>().Where(c => c.ColumnName.StartsWith("SysConfigImage")).Select(c => ((byte[])configuration.Rows[0][c]).Skip(100).Any(b => b != 255) ? "drawn" : "blank")),
                string.Join(",", new[] { "StandardComponentTable", "CableComponentTable" }.SelectMany(t => preview.dsPrintReport.Tables[t].Rows.Cast<DataRow>().Select(r => r["ComponentType"]))),
                preview.dsPrintReport.Tables["BOMTable"].Rows.Count.ToString(),
                preview.ShowComponentList + "," + preview.ShowBOM + "," + preview.ShowSystemProperties + "," + preview.PrintingFont.Name,
                Directory.GetFiles(preview.WorkingFolderPath, "SysConfigImage*").Length.ToString(),
            });
        }

        [Fact]
        public void PrintWritesAnImagePerPageAndTheComponentsCableAndBomIntoTheReportData()
        {
            // the program's page handler ends the job after the last page that has components
            Assert.Equal("drawn,drawn", printed.Value[0]);
            // The display dropped as "Operator Interface" appears with component type "HG".
            Assert.Equal("PLC,HG,Cable", printed.Value[1]);
            Assert.Equal("2", printed.Value[2]);
            // Zero means no SysConfigImage files remain in the preview's working folder.
            Assert.Equal("0", printed.Value[4]);
        }

        [Fact]
        public void UntickedSectionIsLeftOutOfThePreview()
        {
            // The order is component list, BOM, system properties, then font name, matching how
            // index 3 was built.
            Assert.Equal("True,True,False,Verdana", printed.Value[3]);
        }
    }
}
