/*
 * Lets the user pick one system template from a modal list and exposes the chosen template's file
 * name. The constructor loads the template dictionary and shows the dialog only when it holds at
 * least one entry. Selecting a list entry fills in the details, the preview and the pending file
 * name. After ShowDialog returns, the okClicked flag decides whether that file name is kept or
 * cleared. SelectedTemplateFile is empty whenever nothing was confirmed.
 */
using System;
using System.Collections.Generic;
using GalroRia.Common.Factory;
using GalroRia.Common;
using GalroRia.ResourceManager.Dialogs.en_US;
using GalroRia.ResourceManager;
using GalroRia.Data;
using GalroRia.ConfigurationManager;

namespace GalroRia.EventHandlers
{
    public class SystemTemplateEventHandler : IEventHandler
    {
        private DlgSystemTemplate SystemTemplateDlg;
        private Dictionary<string, SystemTemplate> listSystemTemplates;
        /// <summary>
        /// Updated on each list selection, so it holds a confirmed choice only once Init has
        /// checked okClicked.
        /// </summary>
        private string selectedTemplateFile = string.Empty;
        private bool okClicked = false;

        public string SelectedTemplateFile
        {
            get { return selectedTemplateFile; }
            set { selectedTemplateFile = value; }
        }

        public SystemTemplateEventHandler()
        {
            Init();
        }

        void Init()
        {
            listSystemTemplates = WCFManager.GetInstance().SystemTemplates;
            // With no templates, no dialog is created and SelectedTemplateFile stays empty.
            if (listSystemTemplates.Count > 0)
            {
                DialogFactory.Default.DialogType = WCFDialogs.SELECT_SYSTEM_TEMPLATE;
                SystemTemplateDlg = DialogFactory.Default.CreateMLDialog() as DlgSystemTemplate;

                if (SystemTemplateDlg != null)
                {
                    FillListBox();
                    SubscribeEvents();
                    MultiLanguage.Default.UpdateStrings(SystemTemplateDlg);
                    SystemTemplateDlg.pBoxWCFImage.Image = MultiLanguage.Default.GetMLImage("IMG_SYSTEMTEMPLATE_0");
                    SystemTemplateDlg.ShowDialog();
                    // The window's own close box also lands here without OK, so this discards a
                    // template that was only highlighted.
                    if (!okClicked)
                    {
                        selectedTemplateFile = string.Empty;
                    }
                }
            }
        }
        /// <summary>
        /// Entries show each template's TemplateName, in the dictionary's enumeration order.
        /// </summary>
        void FillListBox()
        {
            SystemTemplate systemTemplate;
            foreach (KeyValuePair<string, SystemTemplate> item in listSystemTemplates)
            {
                systemTemplate = item.Value;
                SystemTemplateDlg.lstTemplates.Items.Add(systemTemplate.TemplateName);
            }
        }

        void SubscribeEvents()
        {
            SystemTemplateDlg.btnOK.Click += new EventHandler(btnOK_Click);
            SystemTemplateDlg.btnCancel.Click += new EventHandler(btnCancel_Click);
            SystemTemplateDlg.btnManual.Click += new EventHandler(btnManual_Click);
            SystemTemplateDlg.lstTemplates.SelectedIndexChanged += new EventHandler(lstTemplates_SelectedIndexChanged);
        }

        void btnOK_Click(object sender, EventArgs e)
        {
            okClicked = true;
            SystemTemplateDlg.Close();
        }

        void lstTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reset first so that clearing the selection leaves OK disabled and the details empty.
            SystemTemplateDlg.txtDetails.Text = "";
            SystemTemplateDlg.btnOK.Enabled = false;
            SystemTemplate systemTemplate = new SystemTemplate();
            if (((System.Windows.Forms.ListBox)sender).SelectedIndex != -1)
            {
                SystemTemplateDlg.btnOK.Enabled = true;
                // The displayed name is used as the dictionary key, so a lookup succeeds only
                // where a template's key equals its TemplateName.
                listSystemTemplates.TryGetValue(((System.Windows.Forms.ListBox)sender).SelectedItem.ToString(), out systemTemplate);
                if (systemTemplate.FileName != string.Empty)
                {
                    SystemTemplateDlg.txtDetails.Text = systemTemplate.Detail;
                    selectedTemplateFile = systemTemplate.FileName;
                    // A preview that fails to load is only logged as a warning; the details and
                    // the pending file name set above are kept.
                    try
                    {
                        SystemTemplateDlg.Preview.Image = systemTemplate.Image;
                    }
                    catch (Exception ex)
                    {
                        Logger.Default.Log(WCFLogLevel.WARNING, ex.Message);
                    }
                }
            }
        }

        void btnManual_Click(object sender, EventArgs e)
        {
        }
        void btnCancel_Click(object sender, EventArgs e)
        {
            // Clearing here is redundant with the okClicked check in Init but makes the state
            // correct at once.
            selectedTemplateFile = string.Empty;
            SystemTemplateDlg.Close();
        }

        void btnReadOnly_Click(object sender, EventArgs e)
        {
            SystemTemplateDlg.Close();
        }

        /// <summary>
        /// Same path scheme as the component dialog: the startup folder, then ConfigurationData,
        /// then the configured background file name, stretched to fill the dialog.
        /// </summary>
        public void SetBackgroudImage()
        {
            System.Drawing.Image img = new System.Drawing.Bitmap(string.Format("{0}\\ConfigurationData\\{1}", System.Windows.Forms.Application.StartupPath, Configuration.Default.Profiles[ResourceManager.MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].GetValue("RESOURCE", "WINDOW_BACKGROUND_IMAGE", string.Empty)));
            SystemTemplateDlg.BackgroundImage = img;
            SystemTemplateDlg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        }
    }
}
