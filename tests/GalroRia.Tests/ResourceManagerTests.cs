/*
 * Checks that the options dialog opens and is disposed on close. Also checks that MultiLanguage
 * returns text, null or an empty string for known, unknown and empty keys, including when a
 * separate instance switches culture.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using GalroRia.ResourceManager;
using GalroRia.ResourceManager.Dialogs.en_US;
using Xunit;

namespace GalroRia.Tests
{
    public class ResourceManagerTests
    {
        [Fact]
        public void OptionsDialogShowsAndCloses()
        {
            DlgOptionsDialog dialog = new DlgOptionsDialog();
            dialog.Show();
            // DoEvents lets the shown form handle its pending messages before Visible and the
            // image are checked.
            Application.DoEvents();
            Assert.True(dialog.Visible);
            Assert.NotNull(dialog.pBoxWCFImage.Image);
            dialog.Close();
            // A form shown modelessly with Show is disposed by Close.
            Assert.True(dialog.IsDisposed);
        }

        [Fact]
        public void LookupGivesTextForKnownKeyNullForUnknownAndEmptyForEmpty()
        {
            Assert.Equal("GalroRia.ini", MultiLanguage.Default.GetMLString("GALRORIA_INI_0"));
            Assert.Null(MultiLanguage.Default.GetMLString("NO_SUCH_KEY"));
            Assert.Equal("", MultiLanguage.Default.GetMLString(""));
        }

        [Fact]
        public void CultureChangeSetsThreadCultureAndFallsBackToNeutralTable()
        {
            // The non-public constructor gives a fresh instance apart from Default, and until
            // ActiveCulture is set, reading it throws NullReferenceException.
            MultiLanguage ml = (MultiLanguage)Activator.CreateInstance(typeof(MultiLanguage), true);
            CultureInfo before = Thread.CurrentThread.CurrentCulture;
            try
            {
                Assert.Throws<NullReferenceException>(() => ml.ActiveCulture);
                ml.ActiveCulture = "ja-JP";
                Assert.Equal("ja-JP", ml.ActiveCulture);
                // Setting ActiveCulture also changes the thread's culture, which is why finally
                // restores the previous one for later tests.
                Assert.Equal("ja-JP", Thread.CurrentThread.CurrentCulture.Name);
                Assert.Equal("GalroRia.ini", ml.GetMLString("GALRORIA_INI_0"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = before;
            }
        }
    }
}
