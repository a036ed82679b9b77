using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace GalroRia.ResourceManager.PrintReports
{
    /// <summary>
    /// The tables the print handler fills, one per section of the report, with the columns of
    /// the XML files it writes. Page and connection-diagram images arrive as extra byte columns
    /// when the handler merges its tables in.
    /// </summary>
    public class ConfigDataset : DataSet
    {
        public ConfigDataset()
        {
            DataSetName = "ConfigDataset";
            AddTable("SystemConfigurationTable", "SystemConfigurationName FileName Location FileSize Created Modified Accessed User Company Comment");
            AddTable("RevisionHistoryTable", "RevisionHistoryCounter StartTime EndTime Editor ModifiedContents SystemConfigurationName");
            AddTable("StandardComponentTable", "ComponentName ComponentType TypeNo ProductName ProgramFileName MasterSlave DeviceNo IPAddress SystemConfigurationName");
            AddTable("OptionalUnitTable", "OptionalUnitCounter OuTypeNo OuProductName ComponentName Accessory_OU No");
            AddTable("AccessoryTable", "AccessoryCounter AccessoryTypeNo AccessoryProductName ComponentName Accessory_OU No");
            AddTable("CableComponentTable", "ComponentName ComponentType ConnectedComponents Network BaudRate StopBits Parity DataBits FlowControl SystemConfigurationName ImagePath");
            AddTable("BOMTable", "BOMTypeNumber BOMProductName BOMQuantity BOMPrice BOMComment BOMTotal SystemConfigurationName");
            AddTable("TCETable", "ProgramFileName SystemConfigurationName");
            AddTable("DeviceTable", "ProgramFileName AllocationNo Tag Comment");
        }

        private void AddTable(string name, string columns)
        {
            DataTable table = Tables.Add(name);
            foreach (string column in columns.Split(' '))
            {
                table.Columns.Add(column);
            }
        }
    }

    /// <summary>
    /// The system configuration report; the print handler gives it the data set, the section
    /// switches (ShowBOM, ShowTCE, ..., Image0 to Image3) and the page options.
    /// </summary>
    public class ConfigurationReport : ReportDocument
    {
    }

    /// <summary>
    /// Window showing the report; the print handler fills it and shows it modeless.
    /// </summary>
    public class PrintPreview : Form
    {
        public CrystalReportViewer crystalReportViewer1 = new CrystalReportViewer();
        public DataSet dsPrintReport;
        public string WorkingFolderPath;
        public bool ShowBOM;
        public bool ShowTCE;
        public bool ShowConfigrationDiagram;
        public bool ShowConnectionDiagram;
        public bool ShowStComponentList;
        public bool ShowComponentList;
        public bool ShowSystemProperties;
        public Font PrintingFont;

        public PrintPreview()
        {
            Text = MultiLanguage.Default.GetMLString("PREVIEW_0");
            ClientSize = new Size(800, 600);
            crystalReportViewer1.Dock = DockStyle.Fill;
            Controls.Add(crystalReportViewer1);
        }
    }
}
