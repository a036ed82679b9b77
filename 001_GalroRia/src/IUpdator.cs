using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using DevComponents.DotNetBar;
using GalroRia.Common;

namespace GalroRia
{
    /// <summary>
    /// This interface is primarily defined for updating the UI according to the application state.
    /// If the state changes, this interface is used to update the associate UI items.
    /// </summary>
    public interface IUpdator
    {
        /// <summary>
        /// This function must be implemented by all the classes which require the UI to get updated according to
        /// the application state change.
        /// </summary>
        /// <param name="applicationState">Enumeration which represents the application state.</param>
        void UpdateUI(RibbonControl ribbonControl, Bar statusBar, Application_State applicationState);
    }
}
