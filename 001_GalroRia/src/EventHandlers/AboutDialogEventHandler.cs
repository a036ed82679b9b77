/*
 * Builds and shows a modal about box as soon as the object is constructed. It asks the shared
 * dialog factory for the about dialog, wires OK to close it, applies localized strings, fills the
 * version, product, user and company labels from the configuration profile named by the
 * constructor argument, and then blocks on ShowDialog. Any exception in that sequence is logged at
 * fatal level and swallowed, so the caller gets an object whether or not the dialog appeared.
 */
using System;
using GalroRia.Common;
using GalroRia.ResourceManager;
using GalroRia.ResourceManager.Dialogs;
using GalroRia.ResourceManager.Dialogs.en_US;
using GalroRia.ConfigurationManager;
using System.Drawing;
using System.Windows.Forms;
using GalroRia.Common.Factory;

namespace GalroRia.EventHandlers
{
    internal class AboutDialogEventHandler : IEventHandler
    {
        /// <summary>
        /// Created in Init; it stays null if the factory call throws, and SetBackgroudImage
        /// dereferences it without a check.
        /// </summary>
        DlgAbout About;
        string ProfileInfo
        {
            get { return profileInfo; }
        }
        string profileInfo = string.Empty;

        public AboutDialogEventHandler(string ProfileInfo)
        {
            this.profileInfo = ProfileInfo;
            Init();
        }

        private void Init()
        {
            try
            {
                // The factory is a shared default instance, so DialogType has to be set
                // immediately before CreateMLDialog. The cast expects the factory to return a
                // DlgAbout for ABOUT.
                DialogFactory.Default.DialogType = WCFDialogs.ABOUT;
                About = (DlgAbout)DialogFactory.Default.CreateMLDialog();
                SubscribeEvents();

                // Localized strings are applied before the labels below are filled, so the
                // configuration values are not overwritten by UpdateStrings.
                MultiLanguage.Default.UpdateStrings(About);
                
                About.lblVersionNo.Text = Configuration.Default.Profiles[ProfileInfo].GetValue("VERSION_NUMBER", "VERSION", string.Empty);
                About.lblProductName.Text = WCFManager.GetInstance().ProductName;
                About.lblUserName.Text = Configuration.Default.Profiles[ProfileInfo].GetValue("USER_INFORMATION", "NAME", string.Empty);
                About.lblCompanyName.Text = Configuration.Default.Profiles[ProfileInfo].GetValue("COMPANY_INFORMATION", "NAME", string.Empty);
                
                About.pBoxWCFImage.Image = MultiLanguage.Default.GetMLImage("IMG_FILE_PROPERTIES_0");


                // Blocks until btnOK_Click closes the dialog, so the constructor does not return
                // until the user dismisses it.
                About.ShowDialog();
               
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.FATAL, ex.Message);           
            }
        }

        private void SubscribeEvents()
        {
            About.btnOK.Click += new EventHandler(btnOK_Click);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            About.Close();
        }

        /// <summary>
        /// Loads the file named under RESOURCE/WINDOW_BACKGROUND_IMAGE in the same profile from the
        /// ConfigurationData folder beside the executable. It stretches that image over the dialog.
        /// </summary>
        public void SetBackgroudImage()
        {
            
            Image image = new Bitmap(string.Format("{0}\\ConfigurationData\\{1}", Application.StartupPath, Configuration.Default.Profiles[ProfileInfo].GetValue("RESOURCE", "WINDOW_BACKGROUND_IMAGE", string.Empty)));
            About.BackgroundImage = image;
            About.BackgroundImageLayout = ImageLayout.Stretch;
        }	
    }
}
