/*
 * Constructs a WCFBaseForm dialog with a message label and two buttons.
 */
namespace GalroRia.ResourceManager.Dialogs.en_US
{
    public partial class DlgCompletingSystemAssistant : WCFBaseForm
    {
        public DlgCompletingSystemAssistant()
        {
            // Completed closes with DialogResult.Cancel.
            InitializeComponent();
        }
    }
}
