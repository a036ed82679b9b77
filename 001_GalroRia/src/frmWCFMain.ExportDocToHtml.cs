using System;
using System.Windows.Forms;
using System.ComponentModel;

using GalroRia.Common;
using GalroRia.Data;

namespace GalroRia
{
    /// <summary>
    /// frmWCFMain.ExportDocToHtml.cs
    /// </summary>
    /// <remarks>
    /// Created Date  : 2013-03-02<br/>
    /// Description   : Form for showing the main menus <br/>
    /// </remarks>
    public partial class frmWCFMain : DevComponents.DotNetBar.Office2007RibbonForm, IDisposable, IObserver, IMRUObserver
    {
    }
}
