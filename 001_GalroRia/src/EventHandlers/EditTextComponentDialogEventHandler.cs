/*
 * Edits a text component's name, text, font, colour and character set in a modal dialog. The
 * constructor stores the component and a clone, then Init builds the dialog. Init previews the
 * text with the font and colour that GetFont and GetColor resolve from the clone, falling back to
 * the TEXTCOMPONENT defaults in the configuration profile. The font button edits the clone and
 * also saves the choice as the new profile defaults. btnOK_Click validates the clone's name, then
 * copies the name, the text and the clone's font settings onto the component; Cancel only closes,
 * so the component keeps its values.
 */
using System;
using System.Windows.Forms;
using GalroRia.Common.Factory;
using GalroRia.ResourceManager.Dialogs.en_US;
using GalroRia.Data;
using GalroRia.Common;
using GalroRia.ResourceManager;
using System.Drawing;
using System.ComponentModel;
using GalroRia.ConfigurationManager;

namespace GalroRia.EventHandlers
{
    /// <summary>
    /// Description of DlgEditTextComponentDialogEventHandler.
    /// </summary>
    public class EditTextComponentDialogEventHandler : IEventHandler
    {
        #region
        private const string DLGCLASSNAME = "COMPONENT_PROPERTIES_FOR_5";

        /// <summary>
        /// TextComponentPropertiesDialog
        /// </summary>
        DlgEditTextComponent componentPropertiesDialog;
        private TextComponent selectedComponent;
        /// <summary>
        /// Clone that holds the working name, font, colour and script until OK copies them onto
        /// selectedComponent.
        /// </summary>
        private TextComponent ValidateSelectedComponent;
        /// <summary>
        /// Key of the configuration profile holding the TEXTCOMPONENT defaults, read once per
        /// handler from the multi-language strings.
        /// </summary>
        private string profileInfo = MultiLanguage.Default.GetMLString("GALRORIA_INI_0");
        /// <summary>
        /// 
        /// </summary>
        /// <param name="component"></param>
        public EditTextComponentDialogEventHandler(GalroRia.Common.IComponent component)
        {
            this.selectedComponent = (TextComponent)component;
            this.ValidateSelectedComponent = (TextComponent)component.Clone();
            Init();
        }

        public TextComponent SelectedComponent
        {
            get { return selectedComponent; }
            set { selectedComponent = value; }
        }

        private void Init()
        {
            try
            {
                DialogFactory.Default.DialogType = WCFDialogs.EditText;
                componentPropertiesDialog = DialogFactory.Default.CreateMLDialog() as DlgEditTextComponent;
                SubscribeEvents();

                // Update Labels with ML
                MultiLanguage.Default.UpdateStrings(componentPropertiesDialog);
                // Set Current AttributeValue
                componentPropertiesDialog.ComponentName.Text = this.selectedComponent.Name;
                componentPropertiesDialog.textBox.Text = this.selectedComponent.Text;
                // GetFont returns null when neither the component nor the profile names a font.
                componentPropertiesDialog.textBox.Font = this.GetFont();
                componentPropertiesDialog.textBox.ForeColor = this.GetColor();
                
                // Blocks the constructor until the dialog closes.
                componentPropertiesDialog.ShowDialog();
                
            }
            catch (DialogNotFoundException e)
            {
                // Only DialogNotFoundException is handled; it is logged at FATAL level and no
                // dialog is shown.
                Logger.Default.Log(WCFLogLevel.FATAL, e.ToString());
            }
        }
        #endregion

        #region 事件处理
        private void SubscribeEvents()
        {
            componentPropertiesDialog.btnCancel.Click += new EventHandler(btnCancel_Click);
            componentPropertiesDialog.btnOK.Click += new EventHandler(btnOK_Click);
            componentPropertiesDialog.btnFont.Click += new EventHandler(btnFont_Click);     

        }



        /// <summary>
        /// Resolves the colour in order: the clone's Color string, then the profile's
        /// DEFAULT_FONT_COLOR, then Color.Black. Strings go through the Color TypeConverter, e.g.
        /// "Red" becomes Color.Red.
        /// </summary>
        private System.Drawing.Color GetColor()
        {
            System.ComponentModel.TypeConverter tc = System.ComponentModel.TypeDescriptor.GetConverter(typeof(System.Drawing.Color));
            if (!string.IsNullOrEmpty(this.ValidateSelectedComponent.Color))
            {
                return (Color)tc.ConvertFromString(this.ValidateSelectedComponent.Color);
            }
            string theColor = Configuration.Default.Profiles[this.profileInfo].GetValue("TEXTCOMPONENT", "DEFAULT_FONT_COLOR", "");
            if (!string.IsNullOrEmpty(theColor))
            {
                return (Color)tc.ConvertFromString(theColor);
            }
            return Color.Black;
        }

        /// <summary>
        /// Takes the font from the clone's Font string or else the profile's DEFAULT_FONT, then
        /// applies a character set to it.
        /// </summary>
        private Font GetFont()
        {
            Font currentFont = null;
            System.ComponentModel.TypeConverter tcFont = System.ComponentModel.TypeDescriptor.GetConverter(typeof(System.Drawing.Font));
            if (!string.IsNullOrEmpty(this.ValidateSelectedComponent.Font))
            {
                currentFont = (Font)tcFont.ConvertFromString(this.ValidateSelectedComponent.Font);
            }
            else
            {
                string defaultFont = Configuration.Default.Profiles[this.profileInfo].GetValue("TEXTCOMPONENT", "DEFAULT_FONT", "");
                if (!string.IsNullOrEmpty(defaultFont))
                {
                    currentFont = (Font)tcFont.ConvertFromString(defaultFont);
                }
            }
            if (currentFont != null)
            {
                // A nonzero Script on the clone wins. A Script of 0 counts as unset and falls back
                // to the profile's DEFAULT_FONT_SCRIPT.
                if (this.ValidateSelectedComponent.Script != 0)
                {
                    // Font is immutable, so a new Font keeps family, size, style and unit and
                    // replaces only the GDI character set.
                    currentFont = new Font(currentFont.FontFamily, currentFont.Size, 
                        currentFont.Style, currentFont.Unit, this.ValidateSelectedComponent.Script);
                }
                else
                {
                    string script = Configuration.Default.Profiles[this.profileInfo].GetValue("TEXTCOMPONENT", "DEFAULT_FONT_SCRIPT", "");
                    if (!string.IsNullOrEmpty(script))
                    {
                        // byte.Parse takes the profile text as a number in 0 to 255, e.g. "1"
                        // gives gdiCharSet 1, and throws on anything else.
                        currentFont = new Font(currentFont.FontFamily, currentFont.Size,
                        currentFont.Style, currentFont.Unit, byte.Parse(script));
                    }
                }
            }
            return currentFont;
        }

        void btnFont_Click(object sender, EventArgs e)
        {
            System.ComponentModel.TypeConverter tcColor = System.ComponentModel.TypeDescriptor.GetConverter(typeof(System.Drawing.Color));
            System.ComponentModel.TypeConverter tcFont = System.ComponentModel.TypeDescriptor.GetConverter(typeof(System.Drawing.Font));
             
            FontDialog theFont = new FontDialog();
            theFont.ShowColor = true;
            // The dialog opens on the currently resolved colour and font, so cancelling it changes
            // nothing.
            theFont.Color = this.GetColor();
            theFont.Font = this.GetFont();
            
            if (theFont.ShowDialog() == DialogResult.OK)
            {
                // On OK the choice becomes the profile default for later text components. Write
                // saves it to disk at once, even if this properties dialog is then cancelled.
                Configuration.Default.Profiles[this.profileInfo].SetValue("TEXTCOMPONENT", "DEFAULT_FONT", tcFont.ConvertToString(theFont.Font));
                Configuration.Default.Profiles[this.profileInfo].SetValue("TEXTCOMPONENT", "DEFAULT_FONT_COLOR", tcColor.ConvertToString(theFont.Color));
                Configuration.Default.Profiles[this.profileInfo].SetValue("TEXTCOMPONENT", "DEFAULT_FONT_SCRIPT", theFont.Font.GdiCharSet);
                
                Configuration.Default.Profiles[this.profileInfo].Write();

                // The same values go onto the clone as converter strings, so btnOK_Click can copy
                // them to the component.
                this.ValidateSelectedComponent.Font = tcFont.ConvertToString(theFont.Font);
                this.ValidateSelectedComponent.Color = tcColor.ConvertToString(theFont.Color);
                this.ValidateSelectedComponent.Script = theFont.Font.GdiCharSet;
                
                // Updates only the preview; the component changes in btnOK_Click.
                this.componentPropertiesDialog.textBox.Font = theFont.Font;
                this.componentPropertiesDialog.textBox.ForeColor = theFont.Color;           
            }
            
        }

        void btnColor_Click(object sender, EventArgs e)
        {

        }


        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {                
                // Closing without copying leaves selectedComponent as it was, because all edits
                // went to the clone.
                componentPropertiesDialog.Close();
            }
            catch
            {
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {               
                ValidateSelectedComponent.Name = componentPropertiesDialog.ComponentName.Text;
                IError error = ValidateSelectedComponent.Validate();
                if (error != null)
                {
                    // Error number "2" moves focus to the name box. The first message is shown and
                    // the dialog stays open.
                    if (error.ErrorNo == "2")
                    {
                        componentPropertiesDialog.ComponentName.Focus();
                    }
                    WCFMessageBox.Show(error.ErrorList[0].ToString(), WCFMessageBox.BUTTON.OK);
                    return;
                }
                // Reached only after validation succeeds. The text comes straight from the text
                // box; font, colour and script come from the clone.
                selectedComponent.Name = componentPropertiesDialog.ComponentName.Text;
                selectedComponent.Text = this.componentPropertiesDialog.textBox.Text;
                selectedComponent.IsModified = true;
                selectedComponent.Font = ValidateSelectedComponent.Font;
                selectedComponent.Color = ValidateSelectedComponent.Color;
                selectedComponent.Script = ValidateSelectedComponent.Script;
                componentPropertiesDialog.Close();
                
            }
            catch
            {
            }
        }
        #endregion
        #region 设置窗体背景图片

        /// <summary>
        /// 设置窗体背景图片
        /// </summary>
        public void SetBackgroudImage()
        {
             // Same background rule: StartupPath\ConfigurationData plus the profile's
             // RESOURCE/WINDOW_BACKGROUND_IMAGE value, stretched over the dialog.
             Image img = new Bitmap(string.Format("{0}\\ConfigurationData\\{1}", Application.StartupPath,

            Configuration.Default.Profiles[MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].GetValue("RESOURCE", "WINDOW_BACKGROUND_IMAGE", string.Empty)));
            componentPropertiesDialog.BackgroundImage = img;
            componentPropertiesDialog.BackgroundImageLayout = ImageLayout.Stretch;

        }
        #endregion
    }
}
