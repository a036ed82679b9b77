using System.Drawing;
using System.Windows.Forms;

namespace GalroRia
{
    /// <summary>
    /// Shown on its own thread while the main window starts; the main window closes it.
    /// </summary>
    public class SplashForm : Form
    {
        public SplashForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 120);
            Label title = new Label();
            title.Dock = DockStyle.Fill;
            title.TextAlign = ContentAlignment.MiddleCenter;
            title.Font = new Font(FontFamily.GenericSansSerif, 20F);
            title.Text = Application.ProductName;
            Controls.Add(title);
        }

        /// <summary>
        /// The main window aborts the splash thread before closing the form; the form is disposed
        /// as the thread unwinds, so its window goes with the thread.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            try
            {
                return base.ShowDialog();
            }
            finally
            {
                Dispose();
            }
        }
    }
}
