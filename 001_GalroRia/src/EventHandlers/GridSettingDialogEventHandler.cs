/*
 * Edits the drawing grid's color, spacing, style and snap option through a modal dialog. The
 * constructor stores the caller's GridSettings object, and Init creates the dialog, wires OK and
 * Cancel, copies the settings in and blocks in ShowDialog. On OK, the two intervals are
 * range-checked first. Only then are the values copied back into the same GridSettings object,
 * pushed to the live drawing manager and written to the profile. Cancel closes without touching
 * anything.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GalroRia.Common.Factory;
using GalroRia.Common;
using GalroRia.Common.Enums;
using GalroRia.ResourceManager.Dialogs.en_US;
using GalroRia.ConfigurationManager;
using GalroRia.ResourceManager;
using System.Drawing;
using GalroRia.ConfigurationManagement;

namespace GalroRia.EventHandlers
{
    ///<summary>
    /// It is a GridSettingDialogEventHandler class that normally
    /// Handler's Event for GridSettingDialog
    ///</summary>
    public class GridSettingDialogEventHandler : IEventHandler
    {
        #region Constants

        /// <summary>
        /// Neither GRID_SETTINGS_DIALOG_NAME nor any other member of this class reads this
        /// constant.
        /// </summary>
        private const string GRID_SETTINGS_DIALOG_NAME = "GRID_SETTINGS_1";
        private const string PLEASE_ENTER_A_VALUE = "PLEASE_ENTER_A_VALUE_BETW_0";
        /// <summary>
        /// The section and key names below address the grid interval entries in the configuration
        /// profile.
        /// </summary>
        private const string GRID = "GRID";
        private const string VERTICAL_INTERVAL = "VERT_INTERVAL";
        private const string HORIZANTAL_INTERVAL = "HORZ_INTERVAL";
       
        #endregion

        #region Class Members

        private DlgGridSettings dlgGridSettings;
        private GalroRia.ConfigurationManagement.GridSettings gridSetting;

        /// <summary>
        /// Gets or sets the Grid Settings Dialog instance
        /// </summary>
        public DlgGridSettings GridSettingsDialog
        {
            get { return dlgGridSettings; }
            set { dlgGridSettings = value; }
        }

        /// <summary>
        /// Gets or Sets the Grid Setting Object instance       
        /// </summary>
        public GalroRia.ConfigurationManagement.GridSettings GridSetting
        {
            get { return gridSetting; }
            set { gridSetting = value; }
        }

        #endregion

        /// <summary>
        ///  Default Constructer Overloaded
        /// </summary>
        /// <param name="gridSettings">GalroRia.ConfigurationManagement.GridSettings object</param>
        public GridSettingDialogEventHandler(GalroRia.ConfigurationManagement.GridSettings gridSettings)
        {
            gridSetting = gridSettings;
            Init();
        }

        /// <summary>
        /// Loads the configured Grid Settings values to Dialog
        /// </summary>
        private void LoadGridSettings()
        {
            GridSettingsDialog.cpbtnColor.SelectedColor = GridSetting.GridColor;
            // A NumericUpDown throws ArgumentOutOfRangeException if the stored interval lies
            // outside the control's Minimum and Maximum. That would happen here, before
            // ShowDialog.
            GridSettingsDialog.nudHorizontal.Value = Convert.ToDecimal(GridSetting.HorizontalInterval);
            GridSettingsDialog.nudVertical.Value = Convert.ToDecimal(GridSetting.VerticalInterval);
            GridSettingsDialog.cbSnapToGrid.Checked = GridSetting.SnapToGrid;

            // Any style other than Dot, including values added later, is shown as Line.
            if (gridSetting.GridStyle == GridStyle.Dot)
            {
                GridSettingsDialog.rbtnDot.Checked = true;
                GridSettingsDialog.rbtnLine.Checked = false;
            }
            else
            {
                GridSettingsDialog.rbtnDot.Checked = false;
                GridSettingsDialog.rbtnLine.Checked = true;
            }
        }

        /// <summary>
        /// Initializes Grid Settings Dialog and calls Subscribe Events
        /// Loads Grid Settings
        /// </summary>
        private void Init()
        {
            // Only DialogNotFoundException is caught and logged. Any other exception from
            // creating, loading or showing the dialog reaches the caller of the constructor.
            try
            {
                DialogFactory.Default.DialogType = Common.Factory.WCFDialogs.dlgGridSettings;
                GridSettingsDialog = (DlgGridSettings)DialogFactory.Default.CreateMLDialog();

                if (GridSettingsDialog != null)
                {
                    this.SubscribeEvents();
                    MultiLanguage.Default.UpdateStrings(GridSettingsDialog);
                    // Loading happens after the localized strings are applied and before the modal
                    // ShowDialog call.
                    LoadGridSettings();
                    GridSettingsDialog.pBoxWCFImage.Image = (Image)MultiLanguage.Default.GetMLImage("IMG_GRIDSETTINGS_1");
                    GridSettingsDialog.ShowDialog();
                }
            }
            catch (DialogNotFoundException dnfe)
            {
                Logger.Default.Log(WCFLogLevel.CRITICAL, dnfe.ToString());
            }
        }

        /// <summary>
        /// Subscribes the events.
        /// </summary>
        private void SubscribeEvents()
        {
            GridSettingsDialog.btnOK.Click += new EventHandler(btnOK_Click);
            GridSettingsDialog.btnCancel.Click += new EventHandler(btnCancel_Click);            
        }

        /// <summary>
        /// To Validate Horizontal and Vertical values enter from Settings Dialog
        /// </summary>
        private  bool ValidateGridSettings()
        {
            // Horizontal is checked first, so at most one error message appears per OK press, and
            // focus moves to the field that failed.
            if (GridSettingsDialog.nudHorizontal.Value < GridSettings.HORIZONTAL_MIN || GridSettingsDialog.nudHorizontal.Value > GridSettings.HORIZONTAL_MAX)
            {
                WCFMessageBox.Show(MultiLanguage.Default.GetMLString(PLEASE_ENTER_A_VALUE), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.ERROR);
                GridSettingsDialog.nudHorizontal.Focus();
                return false;
            }
            // Both failures use the same localized message, so the focus change is what tells the
            // user which field is wrong.
            if (GridSettingsDialog.nudVertical.Value < GridSettings.VERTICAL_MIN || GridSettingsDialog.nudVertical.Value > GridSettings.VERTICAL_MAX)
            {
                WCFMessageBox.Show(MultiLanguage.Default.GetMLString(PLEASE_ENTER_A_VALUE), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.ERROR);
                GridSettingsDialog.nudVertical.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Updates Grid Settings
        /// </summary>
        private void UpdateGridSettings()
        {
            GridSetting.GridColor = GridSettingsDialog.cpbtnColor.SelectedColor;
            // Convert.ToInt32 on a decimal rounds half to even, so a control value of 10.5 becomes
            // 10 and 11.5 becomes 12.
            GridSetting.HorizontalInterval = Convert.ToInt32(GridSettingsDialog.nudHorizontal.Value);
            GridSetting.VerticalInterval = Convert.ToInt32(GridSettingsDialog.nudVertical.Value);
            GridSetting.GridStyle = (GridSettingsDialog.rbtnDot.Checked) ? GridStyle.Dot : GridStyle.Line;
            // Nothing above is persisted by itself; the steps below apply the values to the
            // drawing surface and the profile.
            GridSetting.SnapToGrid =(bool)GridSettingsDialog.cbSnapToGrid.Checked;

            // This profile key differs from the GALRORIA_INI_0 key used by SetBackgroudImage, so
            // the profile written below is the one this string resolves to.
            string configurationFileName = MultiLanguage.Default.GetMLString("GalroRia.ini");

            //To Set/Unset The SnapToGrid
            WCFManager.GetInstance().DrawingManager.SnapToGrid = GridSetting.SnapToGrid;
            // Width carries the horizontal interval and Height the vertical one. For example,
            // intervals of 20 and 10 give a grid size of 20×10.
            Size gridInternalSize = new Size(GridSetting.HorizontalInterval, GridSetting.VerticalInterval);

            //For setting grid interval in the grid area( Vertical & Horizontal)
            WCFManager.GetInstance().DrawingManager.DrawSite.GridSize = gridInternalSize;

            //Sets Horizontal & Vertical Intervals
            GalroRia.ConfigurationManager.Configuration.Default.Profiles[configurationFileName].SetValue(GRID, HORIZANTAL_INTERVAL, GridSetting.HorizontalInterval);
            // Only the two intervals are stored in the profile here. Color, style and snap remain
            // only in GridSetting and the drawing manager.
            GalroRia.ConfigurationManager.Configuration.Default.Profiles[configurationFileName].SetValue(GRID, VERTICAL_INTERVAL, GridSetting.VerticalInterval);
            // SetValue only changes the in-memory profile, and Write is what persists both
            // intervals.
            GalroRia.ConfigurationManager.Configuration.Default.Profiles[configurationFileName].Write();
        }

        #region Event Handlers

        /// <summary>
        /// Handles btnOk Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // On a failed check, the dialog stays open and neither GridSetting nor the drawing
            // surface is changed.
            if (ValidateGridSettings())
            {
                UpdateGridSettings();
                GridSettingsDialog.Close();
            }
        }

        /// <summary>
        /// Handles btnCancel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Edits exist only in the dialog's controls until UpdateGridSettings runs, so closing
            // here discards them.
            GridSettingsDialog.Close();
        }

        #endregion Event Handlers

        public void SetBackgroudImage()
        {
            IConfigurationManager configuration = Configuration.Default;
            IProfile profilehandler = configuration.Profiles[MultiLanguage.Default.GetMLString("GALRORIA_INI_0")];
            string filename = profilehandler.GetValue("RESOURCE", "WINDOW_BACKGROUND_IMAGE", string.Empty);

            // The file name is resolved against the ConfigurationData folder under the
            // application's startup path.
            Image bg = new Bitmap(string.Format("{0}\\ConfigurationData\\{1}", System.Windows.Forms.Application.StartupPath, filename));
            GridSettingsDialog.BackgroundImage = bg;
            GridSettingsDialog.BackgroundImageLayout = ImageLayout.Stretch;
        }
    }
}
