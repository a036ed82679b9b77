/*
 * Shows a modal dialog for choosing how many of each hardware component type to place, then
 * creates those drawing components in a grid on OK. The constructor does all the work: it builds
 * the dialog from the factory, wires the buttons, fills in localized text, shows only the spinners
 * for types listed in the configuration profile, and blocks in ShowDialog. OK turns each nonzero
 * count into one row of components through createComponent, which moves the shared
 * ptDrawingLocation cursor across and then down. Result records whether OK or Cancel closed the
 * dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GalroRia.Common;
using GalroRia.Common.Factory;
using GalroRia.ResourceManager.Dialogs.en_US;
using System.Windows.Forms;
using GalroRia.Drawing.Interfaces;
using GalroRia.Drawing;
using System.Drawing;
using GalroRia.ResourceManager;
using GalroRia.ConfigurationManager;

namespace GalroRia.EventHandlers
{
    class SelectComponentEventHandler : IEventHandler
    {
        /// <summary>
        /// Null when the factory returns some other dialog type, in which case nothing is shown and
        /// Result keeps its default.
        /// </summary>
        private DlgSelectComponents SelectComponentsDlg;
        /// <summary>
        /// Stays DialogResult.None (the enum's default) if the dialog is closed by any means other
        /// than the OK or Cancel button.
        /// </summary>
        private DialogResult result;
        public DialogResult Result
        {
            get
            {
                return result;
            }
            set
            {
                result = value;
            }
        }

        /// <summary>
        /// Shared layout cursor for new components; createComponent keeps X at the left margin
        /// between rows and Y at the start of the next free row.
        /// </summary>
        private Point ptDrawingLocation = new Point(20, 20);
        public SelectComponentEventHandler()
        {
            Init();
        }
        /// <summary>
        /// The order matters: events and localized strings must be in place before ShowDialog,
        /// which does not return until the dialog closes.
        /// </summary>
        void Init()
        {
            DialogFactory.Default.DialogType = WCFDialogs.DLG_SELECT_COMPONENTS;
            SelectComponentsDlg = DialogFactory.Default.CreateMLDialog() as DlgSelectComponents;

            if (SelectComponentsDlg != null)
            {
                SubscribeEvents();
                MultiLanguage.Default.UpdateStrings(SelectComponentsDlg);
                SelectComponentsDlg.pBoxWCFImage.Image = MultiLanguage.Default.GetMLImage("IMG_INFO_0");

                updateView();
                SelectComponentsDlg.ShowDialog();
            }
        }

        void SubscribeEvents()
        {
            SelectComponentsDlg.btnOK.Click += new EventHandler(btnOK_Click);
            SelectComponentsDlg.btnCancel.Click += new EventHandler(btnCancel_Click);
        }

        /// <summary>
        /// The profile name comes from the localized string "COMPONENTE_0", and each value in its
        /// COMPONENTS section selects a spinner to show; values matching no case are ignored, and
        /// types not listed keep their hidden spinners.
        /// </summary>
        void updateView()
        {
            string key = MultiLanguage.Default.GetMLString("COMPONENTE_0");
            ArrayList ListComponents = new ArrayList();
            ListComponents.AddRange(Configuration.Default.Profiles[key].Sections["COMPONENTS"].KeyValueItem.Values);

            foreach (string component in ListComponents)
            {
                // Matching is case-sensitive, while the per-type section name is the upper-cased
                // type, so "Barcode" reads its default count from section "BARCODE".
                switch (component)
	            {
		            case "PLC":
                            SelectComponentsDlg.NoOfPLC.Visible = true;
                            SelectComponentsDlg.lblPLC.Visible = true;
                            SelectComponentsDlg.NoOfPLC.Value = Convert.ToInt32(Configuration.Default.Profiles[key].Sections["PLC".ToUpper()].KeyValueItem["SYSTEMASSISTANTDEFAULT"]);
                        break;
                    case "HG":
                            SelectComponentsDlg.NoOfHG.Visible = true;
                            SelectComponentsDlg.lblOperatorInterface.Visible = true;
                            SelectComponentsDlg.NoOfHG.Value = Convert.ToInt32(Configuration.Default.Profiles[key].Sections["HG".ToUpper()].KeyValueItem["SYSTEMASSISTANTDEFAULT"]);
                        break;
                     case "Barcode":
                            SelectComponentsDlg.NoOfBarcode.Visible = true;
                            SelectComponentsDlg.lblBarcode.Visible = true;
                            SelectComponentsDlg.NoOfBarcode.Value = Convert.ToInt32(Configuration.Default.Profiles[key].Sections["Barcode".ToUpper()].KeyValueItem["SYSTEMASSISTANTDEFAULT"]);
                        break;
                    case "RFID":
                            SelectComponentsDlg.NoOfRFID.Visible = true;
                            SelectComponentsDlg.lblRfid.Visible = true;
                            SelectComponentsDlg.NoOfRFID.Value = Convert.ToInt32(Configuration.Default.Profiles[key].Sections["RFID".ToUpper()].KeyValueItem["SYSTEMASSISTANTDEFAULT"]);
                        break;
                    case "Printer":
                         SelectComponentsDlg.NoOfPrinter.Visible = true;
                         SelectComponentsDlg.lblPrinter.Visible = true;
                         SelectComponentsDlg.NoOfPrinter.Value = Convert.ToInt32(Configuration.Default.Profiles[key].Sections["Printer".ToUpper()].KeyValueItem["SYSTEMASSISTANTDEFAULT"]);
                        break;
                     case "PC":
                         SelectComponentsDlg.NoOfPC.Visible = true;
                         SelectComponentsDlg.lblPC.Visible = true;
                         SelectComponentsDlg.NoOfPC.Value = Convert.ToInt32(Configuration.Default.Profiles[key].Sections["PC".ToUpper()].KeyValueItem["SYSTEMASSISTANTDEFAULT"]);
                        break;
	            }               
            }
        }

        /// <summary>
        /// Lays out one row: with width 100 and three components, X goes 20, 160, 300, then 440,
        /// then resets to 20 and Y moves down by the last component's height plus 40. A count of
        /// zero leaves Y unchanged.
        /// </summary>
        void createComponent(int noofComponents, string ComponentType)
        {
            IDrawComponent iDrawComponent=null;
            for (int i=0;i< noofComponents;i++ )
            {
                 iDrawComponent = WCFManager.GetInstance().CreateDrawComponent(ptDrawingLocation,ComponentType);
                ptDrawingLocation.X+= iDrawComponent.GetRect().Width +40;
            }
            ptDrawingLocation.X = 20;
            if (iDrawComponent != null)
            {
                ptDrawingLocation.Y += iDrawComponent.GetRect().Height + 40;
            }         
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            result = DialogResult.Cancel;
            SelectComponentsDlg.Close();
        }

        /// <summary>
        /// Rows are created in this fixed order, PLC, HG, RFID, Barcode, Printer, PC, which differs
        /// from the order in the configuration list; a zero count adds no row.
        /// </summary>
        void btnOK_Click(object sender, EventArgs e)
        {
            if (SelectComponentsDlg.NoOfPLC.Value > 0)
            {
                createComponent((int)SelectComponentsDlg.NoOfPLC.Value,"PLC");
            }
            if (SelectComponentsDlg.NoOfHG.Value > 0)
            {
                createComponent((int)SelectComponentsDlg.NoOfHG.Value, "HG");
            }
            if (SelectComponentsDlg.NoOfRFID.Value > 0)
            {
                createComponent((int)SelectComponentsDlg.NoOfRFID.Value, "RFID");
            }
            if (SelectComponentsDlg.NoOfBarcode.Value > 0)
            {
                createComponent((int)SelectComponentsDlg.NoOfBarcode.Value, "Barcode");
            }
            if (SelectComponentsDlg.NoOfPrinter.Value > 0)
            {
                createComponent((int)SelectComponentsDlg.NoOfPrinter.Value, "Printer");
            }
            if (SelectComponentsDlg.NoOfPC.Value > 0)
            {
                createComponent((int)SelectComponentsDlg.NoOfPC.Value, "PC");
            }
            result = DialogResult.OK;
            SelectComponentsDlg.Close();
        }

        /// <summary>
        /// The image path is the startup folder, then ConfigurationData, then the
        /// WINDOW_BACKGROUND_IMAGE value from the RESOURCE section of the profile named by
        /// "GALRORIA_INI_0". It needs the dialog created in Init.
        /// </summary>
        public void SetBackgroudImage()
        {
            Image img = new Bitmap(string.Format("{0}\\ConfigurationData\\{1}", Application.StartupPath, Configuration.Default.Profiles[MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].GetValue("RESOURCE", "WINDOW_BACKGROUND_IMAGE", string.Empty)));
            SelectComponentsDlg.BackgroundImage = img;
            SelectComponentsDlg.BackgroundImageLayout = ImageLayout.Stretch;
        }
    }
}
