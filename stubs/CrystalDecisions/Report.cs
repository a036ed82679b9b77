// Stand-in for the CrystalDecisions report engine and viewer (outside code, not served by any registry):
// a report keeps what it is given (data set, parameters, print options) and the viewer shows the data-source
// tables in grids; only the members this program uses.
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Shared
{
    public enum PaperSize { PaperA4 }

    public enum PaperOrientation { Portrait }

    public struct PageMargins
    {
        public int leftMargin;
        public int rightMargin;
        public int topMargin;
        public int bottomMargin;
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : System.ComponentModel.Component
    {
        internal DataSet DataSource;
        internal readonly Dictionary<string, object> Parameters = new Dictionary<string, object>();

        public ReportDefinition ReportDefinition { get; } = new ReportDefinition();

        public PrintOptions PrintOptions { get; } = new PrintOptions();

        public void SetDataSource(DataSet dataSet)
        {
            DataSource = dataSet;
        }

        public void SetParameterValue(string name, object value)
        {
            Parameters[name] = value;
        }
    }

    public class PrintOptions
    {
        public PaperSize PaperSize { get; set; }

        public PaperOrientation PaperOrientation { get; set; }

        internal PageMargins PageMargins;

        public void ApplyPageMargins(PageMargins margins)
        {
            PageMargins = margins;
        }
    }

    public class ReportDefinition
    {
        /// <summary>
        /// This stays an empty list in this stub, whereas in Crystal Reports it holds the sections
        /// of the loaded report.
        /// </summary>
        public List<Section> Sections { get; } = new List<Section>();
    }

    public class Section
    {
        public SectionFormat SectionFormat { get; } = new SectionFormat();

        public List<ReportObject> ReportObjects { get; } = new List<ReportObject>();
    }

    public class SectionFormat
    {
        public bool EnableSuppress { get; set; }
    }

    public abstract class ReportObject
    {
        public string Name { get; set; }

        internal Font Font;

        public void ApplyFont(Font font)
        {
            Font = font;
        }
    }

    public class TextObject : ReportObject
    {
        public string Text { get; set; }
    }

    public class FieldObject : ReportObject
    {
    }

    public class SubreportObject : ReportObject
    {
        private readonly ReportDocument subreport = new ReportDocument();

        public string SubreportName { get; set; }

        /// <summary>
        /// The name is ignored: every call returns the same empty document, while Crystal Reports
        /// opens the subreport with that name.
        /// </summary>
        public ReportDocument OpenSubreport(string name)
        {
            return subreport;
        }
    }
}

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        private readonly TabControl tables = new TabControl { Dock = DockStyle.Fill };
        private object reportSource;

        public CrystalReportViewer()
        {
            Controls.Add(tables);
        }

        /// <summary>
        /// Stored only; the real viewer shows or hides its group tree with this flag.
        /// </summary>
        public bool DisplayGroupTree { get; set; }

        /// <summary>
        /// Shows one tab per table of the report's data source, and one with its parameter values.
        /// </summary>
        public object ReportSource
        {
            get { return reportSource; }
            // This fills grids with the raw tables, where the real viewer renders the formatted
            // report pages.
            set
            {
                reportSource = value;
                tables.TabPages.Clear();
                ReportDocument report = value as ReportDocument;
                if (report == null)
                    return;
                if (report.DataSource != null)
                {
                    foreach (DataTable table in report.DataSource.Tables)
                        AddPage(table.TableName, table);
                }
                DataTable parameters = new DataTable("Parameters");
                parameters.Columns.Add("Name");
                parameters.Columns.Add("Value");
                foreach (KeyValuePair<string, object> parameter in report.Parameters)
                    parameters.Rows.Add(parameter.Key, parameter.Value);
                AddPage(parameters.TableName, parameters);
            }
        }

        private void AddPage(string name, DataTable table)
        {
            TabPage page = new TabPage(name) { Name = name };
            page.Controls.Add(new DataGridView { Dock = DockStyle.Fill, DataSource = table, ReadOnly = true, AllowUserToAddRows = false });
            tables.TabPages.Add(page);
        }
    }
}
