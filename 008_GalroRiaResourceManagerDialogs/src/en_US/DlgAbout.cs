/*
 * Constructs a WCFBaseForm dialog whose layout comes from InitializeComponent.
 */
namespace GalroRia.ResourceManager.Dialogs.en_US
{
    public partial class DlgAbout : WCFBaseForm
    {
        public DlgAbout()
        {
            // Builds the info labels and OK button.
            InitializeComponent();
        }
    }
}
