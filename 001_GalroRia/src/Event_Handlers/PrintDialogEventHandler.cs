/*
 * Shows a print dialog modally and, when Print is clicked, draws the drawing's components onto up
 * to four pages through a PrintDocument. It then builds a Crystal Reports configuration report
 * from the active document and shows it in a preview form. Each report section is built the same
 * way: a method writes an XML file into the document's working folder, reads it back into a
 * DataSet and merges the inferred table into the shared printReport dataset. The Print click fills
 * the four page lists first, then Print raises PrintPage once per page, and only afterwards does
 * PrintSystemConfiguration read the page images and XML back. When the dialog closes, control
 * returns to Init, which deletes the temporary XML and image files; most steps catch and log their
 * own exceptions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using GalroRia.Common;
using GalroRia.Common.Factory;
using GalroRia.ConfigurationManagement;
using GalroRia.ConfigurationManager;
using GalroRia.Drawing;
using GalroRia.Drawing.DrawObjects;
using GalroRia.Data;
using GalroRia.ResourceManager;
using GalroRia.ResourceManager.Dialogs.en_US;
using GalroRia.ResourceManager.PrintReports;

namespace GalroRia.Event_Handlers
{
    /// <summary>
    /// One instance serves one showing of the dialog: the constructor shows it, and the page lists,
    /// settings and report data live only for that showing.
    /// </summary>
    class PrintDialogEventHandler:PreviewPrintController
    {
        #region PRIVATE DATA
        /// <summary>
        /// Created in Init; every handler reads its check boxes or buttons, so the dialog must
        /// exist before any event is wired.
        /// </summary>
        private DlgPrint PrintDlg;
        /// <summary>
        /// Singleton holding the active document; its working folder is where every temporary XML
        /// and image file is written, read back and deleted.
        /// </summary>
        private DocumentManager document = DocumentManager.GetInstance();
        /// <summary>
        /// A port's MasterSlave text that trims to MASTER or SLAVE goes to the MasterSlave column,
        /// while any other text goes to DeviceNo.
        /// </summary>
        public const string MASTER = "Master";
        public const string SLAVE = "Slave";
        /// <summary>
        /// CABLE and MULTICABLE are written as the ComponentType of cable rows in
        /// PrintCableComponent.
        /// </summary>
        public const string CABLE = "Cable";
        public const string MULTICABLE = "Multicable";
        // A PrintDocument used to print control contents.
        private PrintDocument printDocument = new PrintDocument();
        /// <summary>
        /// Name of the configuration profile, taken from the localized strings, under which the
        /// print font, the margins and the connection image path are stored.
        /// </summary>
        private String profileInfo = MultiLanguage.Default.GetMLString("GALRORIA_INI_0");
        /// <summary>
        /// Font applied to report text and field objects; Init loads it from the profile and the
        /// font button replaces it.
        /// </summary>
        private Font printFont;
        /// <summary>
        /// Created anew on each Print click, so per-page printed flags set during an earlier print
        /// do not carry over.
        /// </summary>
        private WCFPrintSettings prntSettings;
        /// <summary>
        /// Typed report dataset created on each Print click; each Print* method merges its rows
        /// into one of its named tables.
        /// </summary>
        private System.Data.DataSet printReport;
        /// <summary>
        /// Second choice for a connection diagram image when a row's own ImagePath does not exist
        /// on disk.
        /// </summary>
        private string FilePathJpeg = string.Empty;
        // Used to set the scale to print the diagram to an image.
        private float scale = 1.0F;
        /// <summary>
        /// Passed together with scale and the BMP format to the file print controller in
        /// btnPrint_Click.
        /// </summary>
        private long quality = 100;
        /// <summary>
        /// Components to draw on each of the four diagram pages, filled in btnPrint_Click from
        /// GetPrintPage and consumed in page order by printDocument_PrintPage.
        /// </summary>
        List<DrawComponent> Page1ComponentList = new List<DrawComponent>();
        List<DrawComponent> Page2ComponentList = new List<DrawComponent>();
        List<DrawComponent> Page3ComponentList = new List<DrawComponent>();
        List<DrawComponent> Page4ComponentList = new List<DrawComponent>();
        /// <summary>
        /// Reset to zero in Init; the loop in btnPrint_Click declares its own PageNum, which hides
        /// this field.
        /// </summary>
        public int PageNum;
        /// <summary>
        /// Sorted names of the diagram image files found in the working folder; set by
        /// FetchSystemConfigurationImage and used to choose the Image0 to Image3 report parameters.
        /// </summary>
        String[] imageFiles;
        #endregion
        #region CONSTRUCTOR
        /// <summary>
        /// Print Event handler constructor
        /// </summary>
        public PrintDialogEventHandler()
        {
            // Init shows the dialog modally, so the constructor returns only after the dialog has
            // closed and the temporary files have been deleted.
            Init();
        }
        #endregion

        
        #region EVENT HANDLER IMPLEMENTATION
        /// <summary>
        /// Cancel button click event handler
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Closing ends the modal loop in Init, which deletes the temporary files again; the
            // second pass finds nothing, and File.Delete does not throw for missing files.
            PrintDlg.Close();
            DeleteTempData();
        }

		/// <summary>
		/// Select font button click event handler.
		/// </summary>
		private void btnFont_Click(object sender, System.EventArgs e)
		{
			// Create a new font dialog.
			FontDialog fontDialog = new FontDialog();
			// Check if the font dialog opens properly.
			if(fontDialog.ShowDialog() == DialogResult.OK)
			{
				// The font is saved in its TypeConverter string form, the same form Init parses
				// with ConvertFromString, so the choice is restored the next time the dialog
				// opens.
				printFont = fontDialog.Font;
                System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Font));
                Configuration.Default.Profiles[profileInfo].SetValue("PRINT","DEFAULT_FONT",converter.ConvertToString(fontDialog.Font));
                Configuration.Default.Profiles[profileInfo].Write(); 
			}
		}
        /// <summary>
        /// Component list check changed event handler
        /// </summary>
        private void cbComponentList_CheckedChanged(object sender, System.EventArgs e)
        {
            // The connection diagram can be chosen only while the component list is checked, and
            // unchecking the list also clears it, so ShowConnectionDiagram is never true without
            // ShowComponentList.
            if (PrintDlg.cbComponentList.Checked)
                PrintDlg.cbConnectionDiagram.Enabled = true;
            else
            {
                PrintDlg.cbConnectionDiagram.Enabled = false;
                PrintDlg.cbConnectionDiagram.Checked = false;
            }
        }
        /// <summary>
        /// System configuration diagram check changed event handler
        /// </summary>
        private void cbSystemConfigurationDiagram_CheckedChanged(object sender, System.EventArgs e)
        {
            // Zoom and the name, type number and program file options affect only the drawn
            // diagram, so they are enabled only while the diagram is selected; btnPrint_Click
            // still reads their values when they are disabled.
            if (PrintDlg.cbSystemConfigurationDiagram.Checked)
            {
                PrintDlg.zoomUpDown.Enabled = true;
                //Enable component options
                PrintDlg.cbShowComponentName.Enabled = true;
                PrintDlg.cbShowTypeNo.Enabled = true;
                PrintDlg.cbShowProgramFileName.Enabled = true;
            }
            else
            {
                PrintDlg.zoomUpDown.Enabled = false;
                //Disable component options
                PrintDlg.cbShowComponentName.Enabled = false;
                PrintDlg.cbShowTypeNo.Enabled = false;
                PrintDlg.cbShowProgramFileName.Enabled = false;
            }
        }
        /// <summary>
        /// Runs the whole print in a fixed order: apply defaults, collect the options, sort the
        /// components into page lists, print the pages, build and show the report, then close the
        /// dialog so that Init deletes the temporary files. The report step reads the page images
        /// from the working folder, so it must come after Print.
        /// </summary>
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            // Default ports and master/slave settings are applied before the components are
            // assigned to pages and drawn.
            WCFManager.GetInstance().SetDefaultPortForSelectedConnection();
            WCFManager.GetInstance().SetDefaultMasterSlave();
            
            DrawingManager drawingManager = WCFManager.GetInstance().DrawingManager;
            // A fresh PrintDocument is stored on the drawing manager each time, so PrintPage
            // handlers attached on an earlier click are not attached to this one.
            drawingManager.PrintDocument = new PrintDocument();
            PrintDocument printDocument = drawingManager.PrintDocument;
            // Print using our PrintPage event handler.
            printDocument.PrintPage += new PrintPageEventHandler(this.printDocument_PrintPage);
            // Set all print options.
            prntSettings = new WCFPrintSettings();
            printReport = new ConfigDataset();

            // Each option copies its check box state, whether or not the box is enabled.
            if (PrintDlg.cbShowComponentName.Checked)
                prntSettings.showComponentName = true;
            else
                prntSettings.showComponentName = false;
            if (PrintDlg.cbShowTypeNo.Checked)
                prntSettings.showTypeNo = true;
            else
                prntSettings.showTypeNo = false;
            if (PrintDlg.cbShowProgramFileName.Checked)
                prntSettings.showProgramFileName = true;
            else
                prntSettings.showProgramFileName = false;
            // The zoom control holds a percentage: a value of 150 gives a zoomScale of 1.5, which
            // printDocument_PrintPage applies to the Graphics.
            prntSettings.zoomScale = ((float)PrintDlg.zoomUpDown.Value) / 100.0f;
            // The file controller receives the BMP format, the scale and quality fields and the
            // working folder; FetchSystemConfigurationImage later reads the SysConfigImage files
            // from that folder.
            PrintController pc = new PrintControllerFile(ImageFormat.Bmp, scale, quality, document.ActiveDocument.GetWorkingFolder());
            // PrintControllerWithStatusDialog wraps the file controller and shows a progress
            // dialog titled Printing while the pages are produced.
            printDocument.PrintController = new System.Windows.Forms.PrintControllerWithStatusDialog(pc, "Printing");
            int TempPageNum = 0;
            foreach (DrawComponent component in drawingManager.Components.List)
            {
                
                // Each component is asked for a page four times, with PageNum 0 to 3. Each
                // returned value from 1 to 4 adds the component to that page's list, and any other
                // value adds nothing, so one component can appear on several pages.
                for (int PageNum = 0; PageNum < 4; PageNum++)
                {
                    TempPageNum = component.GetPrintPage(prntSettings, PageNum);
                    if (TempPageNum == 1)
                    {
                        Page1ComponentList.Add(component);
                    }
                    else if (TempPageNum == 2)
                    {
                        Page2ComponentList.Add(component);
                    }
                    else if (TempPageNum == 3)
                    {
                        Page3ComponentList.Add(component);
                    }
                    else if (TempPageNum == 4)
                    {
                        Page4ComponentList.Add(component);
                    }
                    
                }
            }
            
            
            // Print the diagram pages to image files
            printDocument.Print();    
            // Now that the form has been printed, close the form.
            PrintSystemConfiguration();
            // Closing the dialog lets ShowDialog in Init return, and Init then deletes the
            // temporary XML and image files; their contents were already read into printReport,
            // and the preview form was shown non-modally.
            PrintDlg.Close();

           
        }
        /// <summary>
        /// Draws every component of one diagram page. It returns true and sets HasMorePages only
        /// after the last component has been drawn, so an empty list draws nothing and returns
        /// false. HasMorePages is set true only when a later page still has components to draw.
        /// </summary>
        public bool PrintPages(List<DrawComponent> ComponentList, PrintPageEventArgs ppea,int PageNo)
        {
            // The page number is stored on the shared settings before drawing, so it reaches each
            // component's Print call.
            prntSettings.PageNum = PageNo;
            for (Int32 i = 0; i < ComponentList.Count; i++)
            {
                ComponentList[i].Print(ppea.Graphics, prntSettings);
                // HasMorePages requests another PrintPage event only if a later page list has
                // components. Example: on page 1, with page 2 empty and page 3 holding two
                // components, the middle test is true and another page follows; on page 3, with
                // page 4 empty, every test is false and printing stops.
                if (i == ComponentList.Count-1)
                {
                    ppea.HasMorePages = (PageNo < 2 && Page2ComponentList.Count > 0) || (PageNo < 3 && Page3ComponentList.Count > 0) || (PageNo < 4 && Page4ComponentList.Count > 0);
                    return true;
                }
            }
            // Reached only for an empty list; callers check Count first, so in practice the page
            // flag is always set through the true branch.
            return false;
        }
        /// <summary>
        ///  The document printing event handler
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs ppea)
        {
            // Sets the unit in which component coordinates are read, before the zoom transform is
            // applied on top of it.
            ppea.Graphics.PageUnit = GraphicsUnit.Display;
            // The print zoom multiplies any scale the print controller set on the page.
            ppea.Graphics.ScaleTransform(prntSettings.zoomScale, prntSettings.zoomScale);
            // Each event prints the first page that is unprinted and non-empty, in order 1 to 4,
            // and the flag set here makes the next event move on. Example: with only pages 1 and 3
            // filled, the first event prints page 1 and asks for more, the second skips the empty
            // page 2 and prints page 3, so two pages come out. With every list empty, a single
            // blank page ends the run.
            if (!(prntSettings.IsPage1Printed) && Page1ComponentList.Count > 0)
            {
                if(PrintPages(Page1ComponentList, ppea,1))
                    prntSettings.IsPage1Printed = true;
            }
            else if (!(prntSettings.IsPage2Printed) && Page2ComponentList.Count > 0)
            {
                if (PrintPages(Page2ComponentList, ppea,2))
                    prntSettings.IsPage2Printed = true;
            }
            else if (!(prntSettings.IsPage3Printed) && Page3ComponentList.Count > 0)
            {
                if (PrintPages(Page3ComponentList, ppea,3))
                    prntSettings.IsPage3Printed = true;
            }
            else if (!(prntSettings.IsPage4Printed) && Page4ComponentList.Count > 0)
            {
                if (PrintPages(Page4ComponentList, ppea,4))
                    prntSettings.IsPage4Printed = true;
            }
            else
                ppea.HasMorePages = false;
        }
        #endregion

        #region PRIVATE METHODS
        /// <summary>
        /// Initialize
        /// </summary>
        private void Init()
        {
            try
            {
                PageNum = 0;
                // The factory creates whichever dialog type is set on it, so the type is chosen
                // just before CreateMLDialog and the result is cast to DlgPrint.
                DialogFactory.Default.DialogType = WCFDialogs.PRINT_DIALOG;
                PrintDlg = DialogFactory.Default.CreateMLDialog() as DlgPrint;
                // Subscribing to the dialog events
                SubscribeEvents();
                // Localized texts are applied after the events are wired and before the dialog is
                // shown.
                MultiLanguage.Default.UpdateStrings(PrintDlg);
                System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Font));
                // An empty stored value, which is also the default when the key is missing,
                // selects SystemFonts.DefaultFont; otherwise the string saved by btnFont_Click is
                // parsed back into a Font.
                String strFont = Configuration.Default.Profiles[profileInfo].GetValue("PRINT", "DEFAULT_FONT", String.Empty);
                printFont = String.IsNullOrEmpty(strFont) ? SystemFonts.DefaultFont : (System.Drawing.Font)converter.ConvertFromString(strFont);
                //Show Print Dialog
                PrintDlg.ShowDialog();
                // Runs once the modal dialog closes, whether through Print, Cancel or the window's
                // close box, so the temporary files are removed in every case.
                DeleteTempData();
            }
            catch (Exception ex)
            {
                // A failure while creating the dialog or parsing the stored font is logged, and
                // the dialog is then not shown.
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }
        /// <summary>
        /// Subscribe the events
        /// </summary>
        private void SubscribeEvents()
        {
            // Every dialog handler in this class is attached here, and Init calls this before
            // ShowDialog so the controls respond from the first click.
            PrintDlg.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            PrintDlg.btnFont.Click += new System.EventHandler(this.btnFont_Click);
            PrintDlg.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            PrintDlg.cbSystemConfigurationDiagram.CheckedChanged += new System.EventHandler(this.cbSystemConfigurationDiagram_CheckedChanged);
            PrintDlg.cbComponentList.CheckedChanged += new System.EventHandler(this.cbComponentList_CheckedChanged);
        }
        /// <summary>
        /// Delete temporary data
        /// </summary>
        private void DeleteTempData()
        {
            try
            {
                // File.Delete does not throw when a file is missing, so files that were never
                // written are skipped; any other failure stops the remaining deletions and is
                // logged. The list includes every XML file that the Print* methods write.
                File.Delete(document.ActiveDocument.GetWorkingFolder() + "\\SysConfig.XML");
                File.Delete(document.ActiveDocument.GetWorkingFolder() + "\\RevHistory.XML");
                // This pattern matches only names that begin with SysConfigImage, whereas
                // FetchSystemConfigurationImage accepts that text anywhere in a name.
                string[] images = Directory.GetFiles(document.ActiveDocument.GetWorkingFolder(), "SysConfigImage*.*");
                foreach (string image in images)
                {
                    File.Delete(image);
                }
                File.Delete(document.ActiveDocument.GetWorkingFolder() + "\\StandardComponent.XML");
                File.Delete(document.ActiveDocument.GetWorkingFolder() + "\\OptionalUnit.xml");
                File.Delete(document.ActiveDocument.GetWorkingFolder() + "\\Accessory.xml");
                File.Delete(document.ActiveDocument.GetWorkingFolder() + "\\CableComponent.xml");
                File.Delete(document.ActiveDocument.GetWorkingFolder() + "\\BOM.xml");
                File.Delete(document.ActiveDocument.GetWorkingFolder() + "\\TCE.xml");
                File.Delete(document.ActiveDocument.GetWorkingFolder() + "\\Device.xml");
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }
        /// <summary>
        /// Prints the system configuration
        /// </summary>
        private void PrintSystemConfiguration()
        {
            try
            {
                // The preview form is created first; if that fails the user sees the message, and
                // no XML is written and no report is built.
                PrintPreview frmPrintPreview = null;
                try
                {
                    frmPrintPreview = new PrintPreview();
                }
                catch (Exception ex)
                {
                    Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
                    WCFMessageBox.Show(ex.Message.ToString());
                    return;
                }
                DataSet ds = new DataSet();
                // A single CD root with only text children is inferred by ReadXml as a one-row
                // table, which is why Tables[0].Rows[0] exists for the image columns added next.
                XmlTextWriter xmlWriter = new XmlTextWriter(document.ActiveDocument.GetWorkingFolder() + "\\SysConfig.XML", null);
                xmlWriter.Formatting = Formatting.Indented;
                xmlWriter.WriteStartDocument(false);
                xmlWriter.WriteStartElement("CD");
                // The report shows the configuration name without its extension.
                xmlWriter.WriteElementString("SystemConfigurationName", System.IO.Path.GetFileNameWithoutExtension(document.ActiveDocument.SystemConfigurationName));
                xmlWriter.WriteElementString("FileName", document.ActiveDocument.FileProperties.FileName);
                xmlWriter.WriteElementString("Location", document.ActiveDocument.FileProperties.FileLocation);
                xmlWriter.WriteElementString("FileSize", document.ActiveDocument.FileProperties.Size);
                xmlWriter.WriteElementString("Created", document.ActiveDocument.FileProperties.CreatedDateTime);
                xmlWriter.WriteElementString("Modified", document.ActiveDocument.FileProperties.ModifiedDateTime);
                xmlWriter.WriteElementString("Accessed", document.ActiveDocument.FileProperties.AccessedDateTime);
                xmlWriter.WriteElementString("User", document.ActiveDocument.FileProperties.UserName);
                xmlWriter.WriteElementString("Company", document.ActiveDocument.FileProperties.CompanyName);
                // Stored comments mark line breaks with a backslash followed by rr, and these are
                // turned into real newlines for the report.
                xmlWriter.WriteElementString("Comment", document.ActiveDocument.FileProperties.Comments.Replace("\\rr", "\n"));
                xmlWriter.WriteEndElement();
                xmlWriter.Flush();
                xmlWriter.Close();
                // The file was written as SysConfig.XML; Windows paths ignore case, so this reads
                // the same file.
                ds.ReadXml(document.ActiveDocument.GetWorkingFolder() + "\\SysConfig.xml");
                //Fetch System Configuration image
                FetchSystemConfigurationImage(ds);
                // Merge copies the row, including any image columns just added, into the typed
                // dataset's SystemConfigurationTable.
                printReport.Tables["SystemConfigurationTable"].Merge(ds.Tables[0]);
                // Each remaining section writes its own XML file and merges into its own table,
                // and each catches its own errors, so a failure in one is logged and the following
                // sections still run.
                PrintRevisionHistory();
                PrintStandardComponentDetails();
                PrintOptionalUnits();
                PrintCableComponent();
                PrintBOM();
                PrintTCE();

                // Create the report document
                ConfigurationReport rpt = new ConfigurationReport();
                // Fonts and localized texts are applied to the report definition, subreports
                // included, before the data is bound.
                UpdateReportStrings(rpt, printFont);
                rpt.SetDataSource(printReport);
                // The preview form receives the same dataset and the same option flags as the
                // report parameters below, plus the working folder path and the font.
                frmPrintPreview.dsPrintReport = printReport;
                frmPrintPreview.WorkingFolderPath = document.ActiveDocument.GetWorkingFolder();
                frmPrintPreview.ShowBOM = PrintDlg.cbBOM.Checked;
                frmPrintPreview.ShowTCE = PrintDlg.cbTagCommentList.Checked;
                frmPrintPreview.ShowConfigrationDiagram = PrintDlg.cbSystemConfigurationDiagram.Checked;
                frmPrintPreview.ShowConnectionDiagram = PrintDlg.cbConnectionDiagram.Checked;
                // The standard and general component list flags both follow the single component
                // list check box.
                frmPrintPreview.ShowStComponentList = PrintDlg.cbComponentList.Checked;
                frmPrintPreview.ShowComponentList = PrintDlg.cbComponentList.Checked;
                frmPrintPreview.ShowSystemProperties = PrintDlg.cbSystemConfigurationProperties.Checked;
                frmPrintPreview.PrintingFont = printFont;

                rpt.SetParameterValue("ShowBOM", PrintDlg.cbBOM.Checked);
                rpt.SetParameterValue("ShowConnectionDiagram", PrintDlg.cbConnectionDiagram.Checked);
                rpt.SetParameterValue("ShowStComponentList", PrintDlg.cbComponentList.Checked);
                rpt.SetParameterValue("ShowComponentList", PrintDlg.cbComponentList.Checked);
                rpt.SetParameterValue("ShowSystemProperties", PrintDlg.cbSystemConfigurationProperties.Checked);
                rpt.SetParameterValue("ShowTCE", PrintDlg.cbTagCommentList.Checked);
                // Image0 to Image3 receive true for each slot without an image file, and for all
                // four when the diagram is not selected. Example: with three image files and the
                // diagram checked, Image0 to Image2 get false and Image3 gets true. imageFiles is
                // set by FetchSystemConfigurationImage earlier in this method.
                for (int i = 0; i < 4; i++)
                {
                    if (PrintDlg.cbSystemConfigurationDiagram.Checked == true)
                    {
                        rpt.SetParameterValue("Image" + i, (i >= imageFiles.Length));
                    }
                    else
                    {
                        rpt.SetParameterValue("Image" + i, true);
                    }
                }
                // The report is fixed to A4 portrait; the four margins come from the PRINT profile
                // section, and each is 10 when its key is missing.
                rpt.PrintOptions.PaperSize = CrystalDecisions.Shared.PaperSize.PaperA4;
                rpt.PrintOptions.PaperOrientation = PaperOrientation.Portrait;
                PageMargins oratio = new PageMargins();
                oratio.leftMargin = Configuration.Default.Profiles[profileInfo].GetValue("PRINT", "LEFT_MARGIN", 10);
                oratio.rightMargin = Configuration.Default.Profiles[profileInfo].GetValue("PRINT", "RIGHT_MARGIN", 10);
                oratio.topMargin = Configuration.Default.Profiles[profileInfo].GetValue("PRINT", "TOP_MARGIN", 10);
                oratio.bottomMargin = Configuration.Default.Profiles[profileInfo].GetValue("PRINT", "BOTTOM_MARGIN", 10);
                rpt.PrintOptions.ApplyPageMargins(oratio);
                frmPrintPreview.crystalReportViewer1.DisplayGroupTree = false;
                // The viewer is bound to the report and the form is shown non-modally, so this
                // method returns and the caller can close the print dialog.
                frmPrintPreview.crystalReportViewer1.ReportSource = rpt;
                frmPrintPreview.crystalReportViewer1.DisplayGroupTree = false;
                frmPrintPreview.Show();
            }
            catch (Exception ex)
            {
                // Any failure from writing SysConfig.XML through to showing the preview is logged,
                // and the preview is then not shown.
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }
        /// <summary>
        /// Print Revision History
        /// </summary>
        private void PrintRevisionHistory()
        {
            try
            {                
                DataSet ds = new DataSet();
                XmlTextWriter xmlWriter = new XmlTextWriter(document.ActiveDocument.GetWorkingFolder() + "\\RevHistory.XML", null);
                xmlWriter.Formatting = Formatting.Indented;                
                xmlWriter.WriteStartDocument(false);
                // A CATALOG root with repeated CD elements makes ReadXml infer CD as the table
                // read below as Tables[0].
                xmlWriter.WriteStartElement("CATALOG");
                // Revisions are numbered from 1 in list order, and that number fills the
                // RevisionHistoryCounter column.
                int i = 1;
                foreach (RevisionHistory revision in document.ActiveDocument.FileProperties.RevisionList)
                {
                    xmlWriter.WriteStartElement("CD");
                    xmlWriter.WriteElementString("RevisionHistoryCounter", i.ToString());
                    xmlWriter.WriteElementString("StartTime", revision.StartTime);
                    xmlWriter.WriteElementString("EndTime", revision.EndTime);
                    xmlWriter.WriteElementString("Editor", revision.Editor);
                    xmlWriter.WriteElementString("ModifiedContents", revision.ModifiedContents.Replace("\\rr", "\n"));
                    xmlWriter.WriteElementString("SystemConfigurationName", document.ActiveDocument.SystemConfigurationName);
                    xmlWriter.WriteEndElement();
                    i++;
                }
                xmlWriter.WriteEndElement();
                xmlWriter.Flush();
                xmlWriter.Close();
                ds.ReadXml(document.ActiveDocument.GetWorkingFolder() + "\\RevHistory.xml");
                // Tables[0] exists only if at least one CD element was written; with no revisions,
                // an empty CATALOG yields no table, the lookup throws and the catch logs it, and
                // RevisionHistoryTable gets no rows.
                printReport.Tables["RevisionHistoryTable"].Merge(ds.Tables[0]);
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }
        /// <summary>
        /// Fetchs the System configuration diagram image
        /// </summary>
        private void FetchSystemConfigurationImage(DataSet SystemConfiguration)
        {
            try
            {
                String imageFolder = document.ActiveDocument.GetWorkingFolder();
                // Array.Sort gives a fixed order, so column SysConfigImage0 holds the first name
                // in sort order, SysConfigImage1 the next, and so on.
                imageFiles = Directory.GetFiles(imageFolder, "*SysConfigImage*.*");
                Array.Sort(imageFiles);
                int i = 0;
                foreach (string file in imageFiles)
                {
                    // Each file is read whole into a byte array sized by its length.
                    FileStream image = new FileStream(file, FileMode.Open);
                    byte[] imageBytes = new byte[image.Length];
                    image.Read(imageBytes, 0, (int)image.Length);

                    // One byte-array column per image is added to the single row read from
                    // SysConfig.XML; with three files the row gains SysConfigImage0,
                    // SysConfigImage1 and SysConfigImage2.
                    SystemConfiguration.Tables[0].Columns.Add("SysConfigImage" + i.ToString(), Type.GetType("System.Byte[]"));
                    SystemConfiguration.Tables[0].Rows[0]["SysConfigImage" + i.ToString()] = imageBytes;
                    image.Close();
                    i++;
                }
            }
            catch (Exception ex)
            {
                // After a failure, the image columns added so far stay in place, and imageFiles
                // keeps the listing if the listing itself succeeded.
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }
        /// <summary>
        /// Print Standard Component details
        /// </summary>
        private void PrintStandardComponentDetails()
        {
            try
            {
                DataSet ds = new DataSet();
                XmlTextWriter xmlWriter = new XmlTextWriter(document.ActiveDocument.GetWorkingFolder() + "\\StandardComponent.XML", null);
                xmlWriter.Formatting = Formatting.Indented;
                xmlWriter.WriteStartDocument(false);
                xmlWriter.WriteStartElement("CATALOG");
                // Only StandardComponent entries produce rows here; cable components are written
                // by PrintCableComponent.
                foreach (IComponent component in document.ActiveDocument.GetComponnetList())
                {
                    if (component is StandardComponent)
                    {
                        xmlWriter.WriteStartElement("CD");
                        xmlWriter.WriteElementString("ComponentName", ((Component)(StandardComponent)(component)).Name);
                        xmlWriter.WriteElementString("ComponentType", ((StandardComponent)(component)).ComponentType);
                        xmlWriter.WriteElementString("TypeNo", ((StandardComponent)(component)).TypeNo);
                        xmlWriter.WriteElementString("ProductName", ((StandardComponent)(component)).Property.ProductName);
                        xmlWriter.WriteElementString("ProgramFileName", ((Component)(StandardComponent)(component)).ProgramFileName);
                        string master = string.Empty;
                        string IPAddress = string.Empty;
                        // Port values are each followed by " ,", and the final comma is cut off
                        // below, which leaves a trailing space.
                        foreach (IPort port in (((Component)(StandardComponent)(component)).Ports))
                        {
                            if (port.MasterSlave != null)
                                master += port.MasterSlave + " ,";
                            if (port.IPAddress != null)
                                IPAddress += port.IPAddress + " ,";
                        }
                        if (!String.IsNullOrEmpty(master))
                            master = master.Remove(master.Length - 1);
                        if (!String.IsNullOrEmpty(IPAddress))
                            IPAddress = IPAddress.Remove(IPAddress.Length - 1);
                        // Example: a single port with MasterSlave Master gives "Master ", which
                        // trims to Master and goes to MasterSlave. Ports with Master and 1 give
                        // "Master ,1 ", which matches neither constant, so the joined text goes to
                        // DeviceNo. No values leave both columns empty.
                        if (master.Trim().Equals(MASTER) || master.Trim().Equals(SLAVE))
                        {
                            xmlWriter.WriteElementString("MasterSlave", master);
                            xmlWriter.WriteElementString("DeviceNo", String.Empty);
                        }
                        else if (master.Trim() != String.Empty)
                        {
                            xmlWriter.WriteElementString("MasterSlave", String.Empty);
                            xmlWriter.WriteElementString("DeviceNo", master);
                        }
                        else
                        {
                            xmlWriter.WriteElementString("MasterSlave", String.Empty);
                            xmlWriter.WriteElementString("DeviceNo", String.Empty);
                        }
                        if (IPAddress.Trim().Equals("0.0.0.0"))
                            xmlWriter.WriteElementString("IPAddress", String.Empty);
                        else
                            xmlWriter.WriteElementString("IPAddress", IPAddress);
                        xmlWriter.WriteElementString("SystemConfigurationName", document.ActiveDocument.SystemConfigurationName);
                        xmlWriter.WriteEndElement();
                    }
                }
                xmlWriter.WriteEndElement();
                xmlWriter.Flush();
                xmlWriter.Close();
                ds.ReadXml(document.ActiveDocument.GetWorkingFolder() + "\\StandardComponent.xml");
                printReport.Tables["StandardComponentTable"].Merge(ds.Tables[0]);
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }
        /// <summary>
        /// Print OptionalUnits
        /// </summary>
        private void PrintOptionalUnits()
        {
            try
            {
                DataSet ds = new DataSet();
                ComponentProperties compProps = new ComponentProperties();
                IProperty ouProperty;
                IProperty acceProperty;

                XmlTextWriter xmlWriter = new XmlTextWriter(document.ActiveDocument.GetWorkingFolder() + "\\OptionalUnit.xml", null);
                xmlWriter.Formatting = Formatting.Indented;
                xmlWriter.WriteStartDocument(false);
                xmlWriter.WriteStartElement("CATALOG");
                // Optional units and accessories share one CD table and are told apart by
                // Accessory_OU.
                foreach (IComponent component in document.ActiveDocument.GetComponnetList())
                {
                    if (component is StandardComponent)
                    {
                        StandardComponent Stdcomp = ((StandardComponent)component);
                        // Numbering restarts at 1 for each component and again for its
                        // accessories. Example: two optional units and one accessory give counters
                        // 1, 2 and 1.
                        int i = 1;
                        foreach (OptionalUnit ou in Stdcomp.OptionalUnits)
                        {
                            xmlWriter.WriteStartElement("CD");
                            xmlWriter.WriteElementString("OptionalUnitCounter", i.ToString());
                            xmlWriter.WriteElementString("OuTypeNo", ou.TypeNo);
                            // Product names come from the component type's configured properties,
                            // looked up by the unit's type number.
                            ConfigurationManagement.ConfigurationManager.Default.GetStandardComponentProperties(((StandardComponent)(component)).ComponentType, out compProps);
                            compProps.GetOptionalUnitProperty(ou.TypeNo, out ouProperty);
                            xmlWriter.WriteElementString("OuProductName", ouProperty.ProductName);
                            xmlWriter.WriteElementString("ComponentName", component.Name);
                            xmlWriter.WriteElementString("Accessory_OU", "OptionalUnit");
                            xmlWriter.WriteElementString("No", i.ToString());

                            xmlWriter.WriteEndElement();
                            i++;
                        }
                        i = 1;
                        foreach (Accessory acces in Stdcomp.Accessories)
                        {
                            xmlWriter.WriteStartElement("CD");
                            xmlWriter.WriteElementString("OptionalUnitCounter", i.ToString());
                            xmlWriter.WriteElementString("OuTypeNo", acces.TypeNo);
                            ConfigurationManagement.ConfigurationManager.Default.GetStandardComponentProperties(((StandardComponent)(component)).ComponentType, out compProps);
                            // Accessories are looked up by type number in the same component-type
                            // properties as the optional units.
                            compProps.GetAccessoryProperty(acces.TypeNo, out acceProperty);
                            xmlWriter.WriteElementString("OuProductName", acceProperty.ProductName);
                            xmlWriter.WriteElementString("ComponentName", component.Name);
                            xmlWriter.WriteElementString("Accessory_OU", "Accessory");
                            xmlWriter.WriteElementString("No", i.ToString());

                            xmlWriter.WriteEndElement();
                            i++;
                        }
                    }
                }
                xmlWriter.WriteEndElement();
                xmlWriter.Flush();
                xmlWriter.Close();
                ds.ReadXml(document.ActiveDocument.GetWorkingFolder() + "\\OptionalUnit.xml");
                // An empty CATALOG root gives ReadXml no table, so the merge is skipped instead of
                // throwing.
                if (ds.Tables.Count > 0)
                    printReport.Tables["OptionalUnitTable"].Merge(ds.Tables[0]);
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }
        /// <summary>
        /// Print Accessories
        /// </summary>
        private void PrintAccessories()
        {
            try
            {
                DataSet ds = new DataSet();
                ComponentProperties compProps = new ComponentProperties();
                IProperty acceProperty;

                // Writes to the same OptionalUnit.xml path as PrintOptionalUnits, so running
                // either replaces the other's file; its rows use Accessory-named columns and merge
                // into AccessoryTable.
                XmlTextWriter xmlWriter = new XmlTextWriter(document.ActiveDocument.GetWorkingFolder() + "\\OptionalUnit.xml", null);
                xmlWriter.Formatting = Formatting.Indented;
                xmlWriter.WriteStartDocument(false);
                xmlWriter.WriteStartElement("CATALOG");
                foreach (IComponent component in document.ActiveDocument.GetComponnetList())
                {
                    if (component is StandardComponent)
                    {                        
                        int i = 1;
                        foreach (Accessory acces in ((StandardComponent)(component)).Accessories)
                        {
                            xmlWriter.WriteStartElement("CD");
                            xmlWriter.WriteElementString("AccessoryCounter", i.ToString());
                            xmlWriter.WriteElementString("AccessoryTypeNo", acces.TypeNo);
                            ConfigurationManagement.ConfigurationManager.Default.GetStandardComponentProperties(((StandardComponent)(component)).ComponentType, out compProps);
                            compProps.GetAccessoryProperty(acces.TypeNo, out acceProperty);
                            xmlWriter.WriteElementString("AccessoryProductName", acceProperty.ProductName);
                            xmlWriter.WriteElementString("ComponentName", component.Name);
                            xmlWriter.WriteElementString("Accessory_OU", "Optional Unit");
                            xmlWriter.WriteElementString("No", i.ToString());
                            xmlWriter.WriteEndElement();
                            i++;
                        }
                    }
                }
                xmlWriter.WriteEndElement();
                xmlWriter.Flush();
                xmlWriter.Close();
                ds.ReadXml(document.ActiveDocument.GetWorkingFolder() + "\\OptionalUnit.xml");
                if (ds.Tables.Count > 0)
                printReport.Tables["AccessoryTable"].Merge(ds.Tables[0]);
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }
        /// <summary>
        /// Print Connection Diagram Details
        /// </summary>
        private void PrintCableComponent()
        {
            try
            {
                // Built from the startup folder and the RESOURCE profile's CONNECTION_IMAGE_PATH
                // value, and passed to GetImagePath as its second argument.
                string ConnectionDiagramDefaultPath = string.Format("{0}\\{1}", System.Windows.Forms.Application.StartupPath, Configuration.Default.Profiles[profileInfo].GetValue("RESOURCE", "CONNECTION_IMAGE_PATH", string.Empty));
                DataSet ds = new DataSet();
                XmlTextWriter xmlWriter = new XmlTextWriter(document.ActiveDocument.GetWorkingFolder() + "\\CableComponent.xml", null);
                xmlWriter.Formatting = Formatting.Indented;
                xmlWriter.WriteStartDocument(false);
                xmlWriter.WriteStartElement("CATALOG");
                foreach (IComponent component in document.ActiveDocument.GetComponnetList())
                {
                    // Plain cables and multi-cables get the same columns and differ only in
                    // ComponentType and the cast used.
                    if (component is CableComponent)
                    {
                        CableComponent cableComponent = (CableComponent)(component);
                        xmlWriter.WriteStartElement("CD");
                        xmlWriter.WriteElementString("ComponentName", cableComponent.Name);
                        xmlWriter.WriteElementString("ComponentType", CABLE);
                        string attchedComponents = "";
                        // Attached names are joined the same way as port values: A and B give "A
                        // ,B " once the final comma is removed.
                        foreach (string str in ((CableComponent)(component)).AttachedComponents)
                        {
                            attchedComponents = attchedComponents + str + " ,";
                        }
                        if (!String.IsNullOrEmpty(attchedComponents))
                            attchedComponents = attchedComponents.Remove(attchedComponents.Length - 1);
                        xmlWriter.WriteElementString("ConnectedComponents", attchedComponents);
                        xmlWriter.WriteElementString("Network", cableComponent.NetworkType);
                        xmlWriter.WriteElementString("BaudRate", cableComponent.CommunicationSettings.BaudRate.ToString());
                        xmlWriter.WriteElementString("StopBits", cableComponent.CommunicationSettings.StopBit.ToString());
                        xmlWriter.WriteElementString("Parity", cableComponent.CommunicationSettings.Parity.ToString());
                        xmlWriter.WriteElementString("DataBits", cableComponent.CommunicationSettings.DataBit.ToString());
                        xmlWriter.WriteElementString("FlowControl", cableComponent.CommunicationSettings.FlowControl);
                        xmlWriter.WriteElementString("SystemConfigurationName", document.ActiveDocument.SystemConfigurationName);
                        // The image path is resolved from the component's connection diagram file;
                        // when GetImagePath finds none, FetchConnectionDiagramImage falls back to
                        // another image.
                        xmlWriter.WriteElementString("ImagePath", GetImagePath(WCFManager.GetInstance().GetConnectionDiagramFile(component), ConnectionDiagramDefaultPath));
                        xmlWriter.WriteEndElement();
                    }
                    if (component is MultiCableComponent)
                    {
                        MultiCableComponent multiCableComponent = (MultiCableComponent)(component);
                        xmlWriter.WriteStartElement("CD");
                        xmlWriter.WriteElementString("ComponentName", multiCableComponent.Name);
                        xmlWriter.WriteElementString("ComponentType", MULTICABLE);
                        string attchedComponents = "";
                        foreach (string str in multiCableComponent.AttachedComponents)
                        {
                            attchedComponents = attchedComponents + str + " ,";
                        }
                        if (!String.IsNullOrEmpty(attchedComponents))
                            attchedComponents = attchedComponents.Remove(attchedComponents.Length - 1);
                        xmlWriter.WriteElementString("ConnectedComponents", attchedComponents);
                        xmlWriter.WriteElementString("Network", multiCableComponent.NetworkType);
                        xmlWriter.WriteElementString("BaudRate", multiCableComponent.CommunicationSettings.BaudRate.ToString());
                        xmlWriter.WriteElementString("StopBits", multiCableComponent.CommunicationSettings.StopBit.ToString());
                        xmlWriter.WriteElementString("Parity", multiCableComponent.CommunicationSettings.Parity.ToString());
                        xmlWriter.WriteElementString("DataBits", multiCableComponent.CommunicationSettings.DataBit.ToString());
                        xmlWriter.WriteElementString("FlowControl", multiCableComponent.CommunicationSettings.FlowControl);
                        xmlWriter.WriteElementString("SystemConfigurationName", document.ActiveDocument.SystemConfigurationName);
                        xmlWriter.WriteElementString("ImagePath", GetImagePath(WCFManager.GetInstance().GetConnectionDiagramFile(component), ConnectionDiagramDefaultPath));
                        xmlWriter.WriteEndElement();
                    }
                }
                xmlWriter.WriteEndElement();
                xmlWriter.Flush();
                xmlWriter.Close();
                // The file is read after the writer is closed, and FetchConnectionDiagramImage
                // adds the image bytes before the merge so they reach CableComponentTable.
                ds.ReadXml(document.ActiveDocument.GetWorkingFolder() + "\\CableComponent.XML");
                FetchConnectionDiagramImage(ds);
                printReport.Tables["CableComponentTable"].Merge(ds.Tables[0]);
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }
        /// <summary>
        /// Reads the connection diagram file line by line and uses the first line that contains
        /// Images. It takes the text between that line's first two double quotes, turns slashes
        /// into backslashes and prefixes StartupPath\ConfigurationData\ConnectionDiagram. Example:
        /// a line holding src="Images/a.jpg" gives
        /// StartupPath\ConfigurationData\ConnectionDiagram\Images\a.jpg. A missing file or no
        /// matching line returns an empty string, and so does a line without a quote, where
        /// GetValue throws and the catch logs it.
        /// </summary>
        private string GetImagePath(string ConnectionDiagramPath, string FilePath)
        {
            string ImagePath = string.Empty;
            try
            {
                if (File.Exists(ConnectionDiagramPath))
                {
                    using (StreamReader sReader = new StreamReader(ConnectionDiagramPath))
                    {
                        string ReadLine = string.Empty;

                        while ((ReadLine = sReader.ReadLine()) != null)
                        {
                            if (ReadLine.Contains("Images"))
                            {
                                ImagePath = ReadLine.Split('"').GetValue(1).ToString().Replace("/", "\\");
                                ImagePath = string.Format("{0}\\{1}", System.Windows.Forms.Application.StartupPath, "ConfigurationData\\ConnectionDiagram" + "\\" + ImagePath);
                                return ImagePath;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
            return string.Empty;
        }
        /// <summary>
        /// Fetch the Connection Diagram Image
        /// </summary>
        private void FetchConnectionDiagramImage(DataSet CableConnectionComponent)
        {
            try
            {
                // A byte-array column is added first, so every row gets an image cell before the
                // merge.
                CableConnectionComponent.Tables[0].Columns.Add("ConnectionDiagramImage", Type.GetType("System.Byte[]"));
                foreach (DataRow row in CableConnectionComponent.Tables[0].Rows)
                {
                    FileStream connDiagramImage;
                    // Each row uses its own ImagePath if that file exists, otherwise FilePathJpeg,
                    // otherwise ImageNotFound.jpg in the startup ConfigurationData folder.
                    if (File.Exists(row["ImagePath"].ToString()))
                    {
                        // The image is opened for reading only, so read-only files and
                        // write-protected folders can be read.
                        connDiagramImage = new FileStream(row["ImagePath"].ToString(), FileMode.Open, FileAccess.Read);
                    }
                    else if (File.Exists(FilePathJpeg))
                    {
                        connDiagramImage = new FileStream(FilePathJpeg, FileMode.Open, FileAccess.Read);
                    }
                    else
                    {
                        // If this fallback file is missing too, the FileStream constructor throws;
                        // the catch logs it and the remaining rows get no image.
                        connDiagramImage = new FileStream(Application.StartupPath + "\\ConfigurationData\\ImageNotFound.jpg", FileMode.Open, FileAccess.Read);
                    }
                    BinaryReader brConnDiagramImage = new BinaryReader(connDiagramImage);
                    Byte[] btConnDiagramImage = new Byte[connDiagramImage.Length];
                    // ReadBytes returns a new array, so the array allocated on the line above is
                    // replaced.
                    btConnDiagramImage = brConnDiagramImage.ReadBytes(Convert.ToInt32(connDiagramImage.Length));
                    row["ConnectionDiagramImage"] = btConnDiagramImage;
                    brConnDiagramImage.Close();
                    connDiagramImage.Close();


                }
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }
        /// <summary>
        ///  Print BOM Details
        /// </summary>
        private void PrintBOM()
        {
            try
            {
                
                DataSet ds = new DataSet();
                XmlTextWriter xmlWriter = new XmlTextWriter(document.ActiveDocument.GetWorkingFolder() + "\\BOM.xml", null);
                xmlWriter.Formatting = Formatting.Indented;
                xmlWriter.WriteStartDocument(false);
                xmlWriter.WriteStartElement("CATALOG");
                ArrayList arBOMList = new ArrayList();
                string bomsubset = string.Empty;
                // PrepareBOM fills the list through its out parameter; each entry must be a BOM,
                // because every column below casts to it.
                document.ActiveDocument.PrepareBOM(out arBOMList, out bomsubset, true);
                for (int i = 0; i < arBOMList.Count; i++)
                {
                    xmlWriter.WriteStartElement("CD");
                    xmlWriter.WriteElementString("BOMTypeNumber", ((BOM)(arBOMList[i])).TypeNo);
                    xmlWriter.WriteElementString("BOMProductName", ((BOM)(arBOMList[i])).ProductName);
                    xmlWriter.WriteElementString("BOMQuantity", ((BOM)(arBOMList[i])).Quantity.ToString());
                    xmlWriter.WriteElementString("BOMPrice", ((BOM)(arBOMList[i])).Price.ToString());
                    xmlWriter.WriteElementString("BOMComment", ((BOM)(arBOMList[i])).Comment);
                    xmlWriter.WriteElementString("BOMTotal", ((BOM)(arBOMList[i])).Total.ToString());
                    xmlWriter.WriteElementString("SystemConfigurationName", document.ActiveDocument.SystemConfigurationName);
                    xmlWriter.WriteEndElement();
                }
                xmlWriter.WriteEndElement();
                xmlWriter.Flush();
                xmlWriter.Close();
                ds.ReadXml(document.ActiveDocument.GetWorkingFolder() + "\\BOM.xml");
                printReport.Tables["BOMTable"].Merge(ds.Tables[0]);
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }
        /// <summary>
        ///  Print TCE Details
        /// </summary>
        private void PrintTCE()
        {
            try
            {
                DataSet ds = new DataSet();
                XmlTextWriter xmlWriter = new XmlTextWriter(document.ActiveDocument.GetWorkingFolder() + "\\TCE.xml", null);
                xmlWriter.Formatting = Formatting.Indented;
                xmlWriter.WriteStartDocument(false);
                xmlWriter.WriteStartElement("CATALOG");

                Dictionary<string, List<TCE.TCEManager.TCEPrintStruct>> printDict = new Dictionary<string, List<TCE.TCEManager.TCEPrintStruct>>();
                // The dictionary maps each program file name to its tag entries and is replaced
                // through the out parameter.
                TCE.TCEManager.Instance.GetTagInfoForPrinting(out printDict);
                // TCETable gets one row per program file name.
                foreach (KeyValuePair<string, List<TCE.TCEManager.TCEPrintStruct>> entry in printDict)
                {
                    xmlWriter.WriteStartElement("CD");
                    xmlWriter.WriteElementString("ProgramFileName", entry.Key);
                    xmlWriter.WriteElementString("SystemConfigurationName", document.ActiveDocument.SystemConfigurationName);
                    xmlWriter.WriteEndElement();
                }
                xmlWriter.WriteEndElement();
                xmlWriter.Flush();
                xmlWriter.Close();
                ds.ReadXml(document.ActiveDocument.GetWorkingFolder() + "\\TCE.xml");
                printReport.Tables["TCETable"].Merge(ds.Tables[0]);


                //Table for Device
                {
                    // The Device table is built inside the same try, so a failure while building
                    // TCETable skips it.
                    DataSet tempSet = new DataSet();
                    {
                        XmlTextWriter tempDoc = new XmlTextWriter(document.ActiveDocument.GetWorkingFolder() + "\\Device.xml", null);
                        tempDoc.Formatting = Formatting.Indented;
                        tempDoc.WriteStartDocument(false);
                        tempDoc.WriteStartElement("CATALOG");
                        foreach (KeyValuePair<string, List<TCE.TCEManager.TCEPrintStruct>> entry1 in printDict)
                        {
                            foreach (TCE.TCEManager.TCEPrintStruct tce in entry1.Value)
                            {
                                tempDoc.WriteStartElement("CD");
                                tempDoc.WriteElementString("ProgramFileName", entry1.Key);
                                tempDoc.WriteElementString("AllocationNo", tce.AllocationNumber);
                                tempDoc.WriteElementString("Tag", tce.Tag);
                                tempDoc.WriteElementString("Comment", tce.Comment);
                                tempDoc.WriteEndElement();
                            }
                            // A program file without tags still gets one blank row, so every file
                            // appears in DeviceTable. Example: A with two tags and B with none
                            // give the rows A, A and B.
                            if (entry1.Value.Count == 0)
                            {
                                tempDoc.WriteStartElement("CD");
                                tempDoc.WriteElementString("ProgramFileName", entry1.Key);
                                tempDoc.WriteElementString("AllocationNo", string.Empty);
                                tempDoc.WriteElementString("Tag", string.Empty);
                                tempDoc.WriteElementString("Comment", string.Empty);
                                tempDoc.WriteEndElement();
                            }
                        }
                        tempDoc.WriteEndElement();
                        tempDoc.Flush();
                        tempDoc.Close();
                        tempSet.ReadXml(document.ActiveDocument.GetWorkingFolder() + "\\Device.xml");
                        printReport.Tables["DeviceTable"].Merge(tempSet.Tables[0]);

                    }
                }


            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }
        /// <summary>
        /// Walks every report section that is not suppressed. Text objects get the font and the
        /// localized string keyed by the object's name, field objects get the font, and subreports
        /// are opened by name and processed the same way. Suppressed sections are skipped together
        /// with any subreports inside them. Each level has its own try, so an exception inside a
        /// subreport is logged there and the outer walk continues.
        /// </summary>
        private void UpdateReportStrings(CrystalDecisions.CrystalReports.Engine.ReportDocument rpt, Font font)
        {
            try
            {
                foreach (CrystalDecisions.CrystalReports.Engine.Section section in rpt.ReportDefinition.Sections)
                {
                    if (section.SectionFormat.EnableSuppress == false)
                    {
                        foreach (ReportObject obj in section.ReportObjects)
                        {
                            if (obj is TextObject)
                            {
                                ((TextObject)obj).ApplyFont(font);
                                ((TextObject)obj).Text = MultiLanguage.Default.GetMLString(((TextObject)obj).Name);
                            }
                            else if (obj is FieldObject)
                            {
                                ((FieldObject)obj).ApplyFont(font);
                            }
                            else if (obj is SubreportObject)
                            {
                                UpdateReportStrings(((SubreportObject)obj).OpenSubreport(((SubreportObject)obj).SubreportName), font);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }
        #endregion
    }
}
