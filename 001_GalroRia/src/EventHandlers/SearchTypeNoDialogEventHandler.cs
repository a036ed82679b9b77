/*
 * Shows a modal, searchable list of type numbers and keeps the one chosen. Init builds the dialog,
 * fills the list and blocks in ShowDialog. FillList rebuilds the rows each time the search text
 * changes, and btnOK_Click records the selected type number and closes. The first constructor can
 * restrict the list to allowed type numbers, hide property columns and hand the choice straight to
 * its owner; the second leaves the caller to read SelectedTypeNo.
 */
namespace GalroRia.EventHandlers
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using GalroRia.Common;
    using GalroRia.Common.Factory;
    using GalroRia.Common.Types;
    using GalroRia.ConfigurationManagement;
    using GalroRia.ConfigurationManager;
    using GalroRia.ResourceManager;
    using GalroRia.ResourceManager.Dialogs.en_US;

    /// <summary>
    /// Lists type numbers with their properties; typing in the search box narrows the list to the
    /// type numbers containing the text. The dialog is modal, and SelectedTypeNo stays empty when
    /// it is cancelled.
    /// </summary>
    public class SearchTypeNoDialogEventHandler : IEventHandler
    {
        private DlgSearchTypeNo searchTypeNoDialog;
        /// <summary>
        /// Type numbers mapped to their properties; the keys are what the list shows.
        /// </summary>
        private Dictionary<string, IProperty> items;
        /// <summary>
        /// Null lists every type number; otherwise only keys in this list are shown.
        /// </summary>
        private List<string> allowedTypeNos;
        /// <summary>
        /// Unit property names left out of the columns; empty unless dialog information supplies a
        /// list.
        /// </summary>
        private List<string> hideColumns = new List<string>();
        private string selectedTypeNo = string.Empty;

        /// <summary>
        /// Accessories or optional units of the unit being edited: only allowedTypeNos are listed,
        /// and the choice goes back to the owner through AddItemToList.
        /// </summary>
        public SearchTypeNoDialogEventHandler(string title, DialogInfo dialogInfo, Dictionary<string, IProperty> items, List<string> allowedTypeNos, SearchTypeNo searchType, string componentType, EditStandardComponentDialogEventHandler owner)
        {
            // Must be set before Init, because its first FillList already applies the filter.
            this.allowedTypeNos = allowedTypeNos;
            if (dialogInfo != null)
            {
                this.hideColumns = dialogInfo.HideColumns;
            }
            Init(title, title, items);
            // Init returns only after the dialog closes, so a non-empty value here means a type
            // number was chosen.
            if (selectedTypeNo != string.Empty)
            {
                // The owner is given this handler before AddItemToList runs.
                owner.SearchTypeNoDialog = this;
                owner.AddItemToList();
            }
        }

        /// <summary>
        /// Units of a component type; the caller reads SelectedTypeNo afterwards.
        /// </summary>
        public SearchTypeNoDialogEventHandler(string title, Dictionary<string, IProperty> units, string topic, string componentType, EditStandardComponentDialogEventHandler owner)
        {
            // allowedTypeNos stays null, so every unit is listed.
            Init(title, topic, units);
        }

        public string SelectedTypeNo
        {
            get { return selectedTypeNo; }
        }

        private void Init(string title, string topic, Dictionary<string, IProperty> items)
        {
            this.items = items;
            DialogFactory.Default.DialogType = WCFDialogs.Search_TypeNo;
            searchTypeNoDialog = (DlgSearchTypeNo)DialogFactory.Default.CreateMLDialog();
            MultiLanguage.Default.UpdateStrings(searchTypeNoDialog);
            searchTypeNoDialog.Text = title;
            searchTypeNoDialog.lblFromTopic.Text = topic;
            searchTypeNoDialog.txtTypeNo.TextChanged += new EventHandler(txtTypeNo_TextChanged);
            // Double-clicking a row selects it the same way as OK.
            searchTypeNoDialog.lstTypeNo.DoubleClick += new EventHandler(btnOK_Click);
            searchTypeNoDialog.btnOK.Click += new EventHandler(btnOK_Click);
            // Cancel closes without touching selectedTypeNo, so it stays empty.
            searchTypeNoDialog.btnCancel.Click += delegate { searchTypeNoDialog.Close(); };
            // Details view is needed for the columns built in FillList to appear.
            searchTypeNoDialog.lstTypeNo.View = View.Details;
            // Empty text matches every key, since IndexOf of an empty string returns 0.
            FillList(string.Empty);
            searchTypeNoDialog.ShowDialog();
        }

        /// <summary>
        /// The columns are the type number, the unit properties of the first listed item that the
        /// dialog information does not hide, and the comment.
        /// </summary>
        private void FillList(string text)
        {
            ListView list = searchTypeNoDialog.lstTypeNo;
            // BeginUpdate and EndUpdate keep the list from redrawing for each added row.
            list.BeginUpdate();
            // Only rows are cleared; the columns built on the first filled call stay for all later
            // searches.
            list.Items.Clear();
            foreach (KeyValuePair<string, IProperty> item in items)
            {
                // Matching ignores case, so "ab" finds "XAB-10".
                if ((allowedTypeNos != null && !allowedTypeNos.Contains(item.Key)) || item.Key.IndexOf(text, StringComparison.OrdinalIgnoreCase) < 0)
                {
                    continue;
                }
                // Columns come from the first item that passes the filter; items with other unit
                // properties fill only the columns that item had.
                if (list.Columns.Count == 0)
                {
                    list.Columns.Add(MultiLanguage.Default.GetMLString("TYPE_NO_3"), 150);
                    if (item.Value.UnitProperties != null)
                    {
                        foreach (string property in item.Value.UnitProperties.Keys)
                        {
                            if (!hideColumns.Contains(property))
                            {
                                list.Columns.Add(property, property, 120);
                            }
                        }
                    }
                    list.Columns.Add(MultiLanguage.Default.GetMLString("COMMENT_0"), 200);
                }
                ListViewItem row = list.Items.Add(item.Key);
                // Column 0 is the type number and the last column is the comment, so only the
                // property columns in between are filled; with two properties there are four
                // columns, and this runs for 1 and 2.
                for (int column = 1; column < list.Columns.Count - 1; column++)
                {
                    string value = string.Empty;
                    if (item.Value.UnitProperties != null)
                    {
                        // Columns are looked up by Name, which equals the property key; a missing
                        // property leaves value null, and the cell shows empty.
                        item.Value.UnitProperties.TryGetValue(list.Columns[column].Name, out value);
                    }
                    row.SubItems.Add(value);
                }
                row.SubItems.Add(item.Value.Comment);
            }
            list.EndUpdate();
            // OK is enabled only while some type number is listed.
            searchTypeNoDialog.btnOK.Enabled = list.Items.Count > 0;
        }

        private void txtTypeNo_TextChanged(object sender, EventArgs e)
        {
            // The text is trimmed, so surrounding spaces in the search box do not stop matches.
            FillList(searchTypeNoDialog.txtTypeNo.Text.Trim());
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With nothing selected, the click does nothing and the dialog stays open.
            if (searchTypeNoDialog.lstTypeNo.SelectedItems.Count > 0)
            {
                // Each row's text is its type number key.
                selectedTypeNo = searchTypeNoDialog.lstTypeNo.SelectedItems[0].Text;
                searchTypeNoDialog.Close();
            }
        }

        public void SetBackgroudImage()
        {
            // The image is named in the profile's RESOURCE section and read from ConfigurationData
            // under the startup folder.
            searchTypeNoDialog.BackgroundImage = new Bitmap(string.Format("{0}\\ConfigurationData\\{1}", Application.StartupPath, Configuration.Default.Profiles[MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].GetValue("RESOURCE", "WINDOW_BACKGROUND_IMAGE", string.Empty)));
            searchTypeNoDialog.BackgroundImageLayout = ImageLayout.Stretch;
        }
    }
}
