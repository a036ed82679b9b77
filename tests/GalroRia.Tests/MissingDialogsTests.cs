/*
 * Loads every form type in the assembly that derives from WCFBaseForm and builds each one with its
 * parameterless constructor. It then walks the form's control tree and asserts that each text key
 * named in a Tag resolves through MultiLanguage.Default.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GalroRia.ResourceManager;
using GalroRia.ResourceManager.Dialogs;
using Xunit;

namespace GalroRia.Tests
{
    public class MissingDialogsTests
    {
        [Fact]
        public void EveryDialogBuildsAndEveryCaptionKeyHasText()
        {
            foreach (Type type in typeof(WCFBaseForm).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(WCFBaseForm))))
            {
                using (Form dialog = (Form)Activator.CreateInstance(type))
                {
                    CheckKeys(dialog, type.Name);
                }
            }
        }

        /// <summary>
        /// Recurses through Controls, and a failed assertion names the form, the control and the
        /// offending tag part.
        /// </summary>
        private static void CheckKeys(Control control, string dialog)
        {
            ListView list = control as ListView;
            // ListView column headers are not in Controls, so their Tags are checked along with
            // the list's own Tag, while any other control checks only its Tag.
            foreach (object tag in new[] { control.Tag }.Concat(list == null ? new object[0] : list.Columns.Cast<ColumnHeader>().Select(c => c.Tag)))
            {
                // Tags are split on ';', so for "TXT=OK;W=2" only "OK" is looked up, while a bare
                // "TXT=", other parts and non-string tags are skipped.
                foreach (string part in (tag as string ?? "").Split(';').Where(p => p.StartsWith("TXT=") && p.Length > 4))
                {
                    Assert.True(MultiLanguage.Default.GetMLString(part.Substring(4)) != null, dialog + " " + control.Name + " " + part);
                }
            }
            foreach (Control child in control.Controls)
            {
                CheckKeys(child, dialog);
            }
        }
    }
}
