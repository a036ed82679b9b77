/*
 * Fills a DotNetBar SideBar with component buttons grouped into category panels, driven by an INI
 * profile. The ComponentList constructor locates and reads that profile, then UpdateListView
 * clears the sidebar and builds a ListViewComponents, which reads the CATEGORIES section and each
 * category's section. One panel is added per category in configuration order, then one button per
 * component whose large and small images are both configured. The two classes share the profile
 * only through its key string, looked up in Configuration.Default.Profiles on each access.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GalroRia.Common;
using GalroRia.ConfigurationManager;
using GalroRia.ResourceManager;

namespace GalroRia.Windows
{
    internal class ComponentList
    {
        #region Constants


        const string COMPONENTPANELNAME = "sideBarComponentListPanel";
        const string CABLEPANELNAME = "sideBarCableListPanel";
        const string COMPONENTS = "COMPONENTS";
        const string OTHERS = "OTHERS";

        #endregion


        #region Public Property

        private SideBar components;

        private SideBar Components
        {
            get { return components; }
            set { components = value; }
        }


        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Key of the component profile in Configuration.Default.Profiles, taken from a localized
        /// string; if the lookup returns empty, the profile is never created.
        /// </summary>
        private string ProfileInfo = string.Empty;

        public ComponentList(SideBar componentList, string ProfileName)
        {
            try
            {
                Components = componentList;

                ProfileInfo = MultiLanguage.Default.GetMLString("COMPONENTE_0");
                //Create the profile on the local profile collections
                if (ProfileInfo != string.Empty && ProfileName != string.Empty)
                {
                    // The profile's file path combines StartupPath, ConfigurationData and the
                    // COMPONENT_INI_PATH value from the INI_BOM_DESCRIPTOR section of the caller's
                    // profile, so a value of Comp.ini gives
                    // StartupPath\ConfigurationData\Comp.ini.
                    if (Configuration.Default.SetProfileInfo(ConfigType.INI, ProfileInfo))
                    {
                        // 获取元件配置信息
                        Configuration.Default.Profiles[ProfileInfo].Name = string.Format("{0}\\ConfigurationData\\{1}", Application.StartupPath, Configuration.Default.Profiles[ProfileName].GetValue("INI_BOM_DESCRIPTOR", "COMPONENT_INI_PATH", string.Empty));

                        // A missing file only shows an error box; the list is still built
                        // afterwards from whatever the profile holds.
                        if (File.Exists(Configuration.Default.Profiles[ProfileInfo].Name))
                        {
                            //Read the file
                            Configuration.Default.Profiles[ProfileInfo].Read();
                        }
                        else
                        {
                            WCFMessageBox.Show(MultiLanguage.Default.GetMLString("COMPONENTINI_DOES_NOT_EX_0"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.ERROR, WCFMessageBox.DEFAULTBUTTON.DEFAULT);
                        }
                    }
                }

                // Runs whether or not the profile was created and read; an exception reaching this
                // point is dropped by the empty catch, leaving the sidebar as far as it got.
                InitializeComponent();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 初始化组件列表
        /// </summary>
        private void InitializeComponent()
        {
            UpdateListView();
        }

        /// <summary>
        /// Update the component list
        /// </summary>
        private void UpdateListView()
        {
            try
            {
                // The image lists and panels are cleared together, so image indexes assigned later
                // start from zero and follow the order in which buttons are added.
                Components.ImagesMedium.Images.Clear();
                Components.Images.Images.Clear();
                Components.Panels.Clear();

                // Categories and components are read in this constructor, so a malformed profile,
                // such as a category section with no values, throws here and is reported by the
                // error box below.
                ListViewComponents listViewComponents = new ListViewComponents(ProfileInfo);
                // Panels must exist before the button pass, which finds them by category key.
                addItemPanels(listViewComponents);
                UpdateListView(listViewComponents);
            }
            catch (Exception)
            {
                WCFMessageBox.Show(MultiLanguage.Default.GetMLString("INVALID_CONFIGURATION_FOU_1"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.ERROR, WCFMessageBox.DEFAULTBUTTON.DEFAULT);

            }
        }

        /// <summary>
        /// Adds one bold, medium-image panel per category in CategoryOrder, named by the category
        /// key and titled with the first value of that category's section.
        /// </summary>
        private void addItemPanels(ListViewComponents listViewComponents)
        {
            foreach (string key in listViewComponents.CategoryOrder)
            {
                SideBarPanelItem sideBarPanelItem = new SideBarPanelItem();
                sideBarPanelItem.FontBold = true;
                sideBarPanelItem.ItemImageSize = eBarImageSize.Medium;
                sideBarPanelItem.Name = key;
                sideBarPanelItem.Tag = null;
                sideBarPanelItem.Text = listViewComponents.ComponentCategories[key].ToString();
                components.Panels.Add(sideBarPanelItem);
            }
        }

        /// <summary>
        /// Hashtable key order is unspecified, but each button still lands in its own panel because
        /// the panel is looked up by category name rather than by position.
        /// </summary>
        private void UpdateListView(ListViewComponents listViewComponents)
        {
            string imageLarge = string.Empty;
            string imageSmall = string.Empty;
            string name = string.Empty;
            string text = string.Empty;
            foreach (string categoryKey in listViewComponents.Components.Keys)
            {
                // Each key here has a matching panel because both tables are built from the same
                // CATEGORIES values.
                ArrayList component = (ArrayList)listViewComponents.Components[categoryKey.ToString()];
                if (component != null && component.Count > 0)
                {
                    for (int i = 0; i < component.Count; i++)
                    {
                        //获取组件图片大小及相关属性
                        imageLarge = Configuration.Default.Profiles[ProfileInfo].GetValue(component[i].ToString(), "IMAGELARGE", string.Empty);
                        imageSmall = Configuration.Default.Profiles[ProfileInfo].GetValue(component[i].ToString(), "IMAGESMALL", string.Empty);
                        name = Configuration.Default.Profiles[ProfileInfo].GetValue(component[i].ToString(), "NAME", string.Empty);
                        text = Configuration.Default.Profiles[ProfileInfo].GetValue(component[i].ToString(), "TEXT", string.Empty);
                        // TEXT falls back to NAME, so a component with only NAME set is captioned
                        // by its NAME.
                        if (string.IsNullOrEmpty(text))
                            text = name;

                        string key = categoryKey.ToString();

                        // An entry is shown only when both its large and small images are set.
                        if (imageLarge != string.Empty && imageSmall != string.Empty)
                        {
                            // Both images are read from ConfigurationData\Component under
                            // StartupPath and appended in lockstep, so the last index of either
                            // list belongs to this component.
                            Components.ImagesMedium.Images.Add(new Bitmap(File.OpenRead(string.Format(@"{0}\ConfigurationData\Component\{1}", Application.StartupPath, imageLarge))));
                            Components.Images.Images.Add(new Bitmap(File.OpenRead(string.Format(@"{0}\ConfigurationData\Component\{1}", Application.StartupPath, imageSmall))));

                            Components.Panels[key].SubItems.Add(new ButtonItem());
                            // The new button is the last sub-item, hence Count - 1; its ImageIndex
                            // is the last medium image across all panels, so the third component
                            // shown overall gets ImageIndex 2, whichever panel it is in.
                            int index = Components.Panels[key].SubItems.Count - 1;
                            ((ButtonItem)Components.Panels[key].SubItems[index]).Text = text;
                            ((ButtonItem)Components.Panels[key].SubItems[index]).Tag = name;
                            ((ButtonItem)Components.Panels[key].SubItems[index]).ImageIndex = Components.ImagesMedium.Images.Count - 1;
                            ((ButtonItem)Components.Panels[key].SubItems[index]).ButtonStyle = eButtonStyle.ImageAndText;
                            ((ButtonItem)Components.Panels[key].SubItems[index]).ImagePosition = eImagePosition.Top;
                            // The medium image is also keyed by NAME, the same value stored in the
                            // button's Tag.
                            Components.ImagesMedium.Images.SetKeyName(Components.ImagesMedium.Images.Count - 1, name);
                        }
                    }
                }
            }
        }
        #endregion
    }

    ///<summary>
    ///Read components information from BOM file
    ///</summary>
    internal class ListViewComponents
    {
        /// <summary>
        /// Store all the categories of components: C : <"COMPONENTS"){ S  : <"99999", "COMPONENTS">} 
        /// </summary>
        private Hashtable componentCategories;

        /// <summary>
        /// 将所有的同一category类型的元件(创建时顺序：放入components)
        /// </summary>
        private Hashtable components;

        /// <summary>
        /// 将category类型按放入顺序放入ArrayList
        /// </summary>
        private ArrayList categoryOrder;

        /// <summary>
        /// Maps each category key to its display text, which is the first value in that category's
        /// section.
        /// </summary>
        public Hashtable ComponentCategories
        {
            get { return componentCategories; }
            set { componentCategories = value; }
        }

        /// <summary>
        /// Category keys in the order the CATEGORIES section yields them; set as a side effect of
        /// readCategories and used as the panel order.
        /// </summary>
        public ArrayList CategoryOrder
        {
            get { return categoryOrder; }
            set { categoryOrder = value; }
        }

        /// <summary>
        /// 从配置文件中按顺序读取元件
        /// </summary>
        public Hashtable Components
        {
            get { return components; }
            set { components = value; }
        }


        private string ProfileInfo = string.Empty;

        /// <summary>
        /// 从configure的BOM文件中读取两部分内容：一，Category种类存入componentCategories，二，Category对应的组件读入components
        /// </summary>
        /// <param name="profileInfo"></param>
        public ListViewComponents(string profileInfo)
        {
            // ProfileInfo must be set before both reads, which look up the profile by it;
            // readCategories runs first because it also fills CategoryOrder.
            ProfileInfo = profileInfo;
            componentCategories = readCategories();
            components = readComponents();
        }

        /// <summary>
        /// 从ini文件的CATEGORIES中读取Category
        /// </summary>
        /// <returns></returns>
        private Hashtable readCategories()
        {
            componentCategories = new Hashtable();

            //获取components的类型, categories -> <"COMPONENTS", "OTHERS">
            ArrayList categories = new ArrayList();
            // Only the values of CATEGORIES are used; each value names both a category and its own
            // section.
            categories.AddRange(Configuration.Default.Profiles[ProfileInfo].Sections["CATEGORIES"].KeyValueItem.Values);

            CategoryOrder = categories;
            //[Category]->Key.Text = category
            foreach (object category in categories)
            {
                ArrayList categoryText = new ArrayList();
                // An empty category section throws on categoryText[0], and a repeated category
                // value throws in Hashtable.Add.
                categoryText.AddRange(Configuration.Default.Profiles[ProfileInfo].Sections[category.ToString()].KeyValueItem.Values);

                //Key,Text
                componentCategories.Add(category.ToString(), categoryText[0].ToString());
            }

            return componentCategories;
        }

        private Hashtable readComponents()
        {
            components = new Hashtable();

            ArrayList categories = new ArrayList();
            // CATEGORIES is read again here, from the same section, so both tables cover the same
            // categories.
            categories.AddRange(Configuration.Default.Profiles[ProfileInfo].Sections["CATEGORIES"].KeyValueItem.Values);

            foreach (object category in categories)
            {
                ArrayList componentList = new ArrayList();
                componentList.AddRange(Configuration.Default.Profiles[ProfileInfo].Sections[category.ToString()].KeyValueItem.Values);
                // Dropping the first value, the display text already used by readCategories,
                // leaves only component section names; for example values [Text, R1, C1] become
                // [R1, C1].
                componentList.RemoveAt(0);
                //每种元件类别
                components.Add(category.ToString(), componentList);
            }
            return components;
        }

    }
}
