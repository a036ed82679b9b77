/*
 * Builds the options dialog's layout, then gives its General and Resources tabs "TXT=" tag keys.
 */
namespace GalroRia.ResourceManager.Dialogs.en_US
{
    public partial class DlgOptionsDialog : WCFBaseForm
    {
        public DlgOptionsDialog()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates these tabs but never sets their Tag.
            tabGeneral.Tag = "TXT=GENERAL_0";
            tabResources.Tag = "TXT=RESOURCES_0";
        }
    }
}
