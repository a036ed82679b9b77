/*
 * Drives a modal dialog for editing one standard component: its name, comment, type number, other
 * type number, program file, optional units and accessories. Constructing the handler fills the
 * dialog from the component and its configured properties, then shows it and blocks until it
 * closes, leaving the outcome in RESULT. Edits stay in the dialog controls until OK. EditComponent
 * then copies them onto a clone, validates the clone, runs the program-file checks and copying,
 * and only after that writes the same data onto the real component. List rows carry the component
 * name in Tag for existing units and no Tag for new ones, and names of deleted rows are collected
 * in two removal lists that the copy step consults.
 */
namespace GalroRia.EventHandlers
{
    using System;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using GalroRia.Common;
    using GalroRia.Common.Factory;
    using GalroRia.Common.Types;
    using GalroRia.ConfigurationManagement;
    using GalroRia.ConfigurationManager;
    using GalroRia.ResourceManager;
    using GalroRia.ResourceManager.Dialogs.en_US;
    using GalroRia.Data;
    using GalroRia.CommunicationManager;
	using GalroRia.Windows;

    /// <summary>
    /// Handles the input the user has given in Edit Component Dialog
    /// </summary>
    public class EditStandardComponentDialogEventHandler : IEventHandler
    {   
          #region private variables
        
        /// <summary>
        /// component name for hgroot
        /// </summary>
        private const string HGTYPE = "HG";
        /// <summary>
        /// component name for plcroot
        /// </summary>
        private const string PLCTYPE = "PLC";
        /// <summary>
        /// component name for other plc root
        /// </summary>
        private const string OTHER_PLC = "OTHER_PLC";
        ///
		/// Index of property minimum value in property string
		/// 
		private const int MINVAL = 0;
		
		///
		/// Index of property maximum value in property string
		/// 
		private const int MAXVEL = 1;
		
		///
		/// Special value for SelectedIndex in OtherUnitTypeNo combobox
		/// 
		private const string OTHERS = "OTHERS";
		
        ///
        /// property suffix for visible
        /// 
        private const string VISIBLE = "VISIBLE";
            
        ///
        ///Dialog name to edit the component
        /// 
        private const string DLGCLASSNAME = "COMPONENT_PROPERTIES_FOR_5";
        
        /// <summary>
        /// Accessoey constant
        /// </summary>
        private const string ACCESSORY = "ACCESSORY";

        /// <summary>
        /// optional unit constant
        /// </summary>
        private const string OPTIONALUNIT = "OPTIONALUNIT";

        /// <summary>
        /// flag to signal if launched by system assistant
        /// </summary>
        private bool isSystemAssistantEdit;

        /// <summary>
        /// flag inphase when user clicks on "Previous" button
        /// </summary>
        private bool isPreviousVisible;
        /// <summary>
        /// instance of SearchTypeNoDialogeEventHandler class
        /// </summary>
        private SearchTypeNoDialogEventHandler searchTypeNoDialog;
        #endregion

        #region public variables

        /// <summary>
        /// Dialog that edits the component properties
        /// </summary>
        public DlgEditStandardComponent componentPropertiesDialog;
        /// <summary>
        /// Selected Component is currently passed here so as to provide the default selection 
        /// of TypeValue,OtherValue etc.
        /// </summary>
        private StandardComponent selectedComponent;

        /// <summary>
        /// Standard Component right now created and not yet added to the Document, so we need to validate its attributes
        /// for uniqueness,Client and Server name uniqueness and if "OTHERS" in the TypeAndOtherTypeNo then it will check for the corresponding
        /// ProgramFile also
        /// </summary>
        private StandardComponent ValidateStandardComponent;

        /// <summary>
        /// Outcome read by the caller once the constructor returns. It stays "NONE" unless Cancel,
        /// Previous or a successful OK sets one of the STATECODE values.
        /// </summary>
        public string RESULT = "NONE";
        /// <summary>
        /// These counters are static, so numbering of generated optional unit and accessory names
        /// continues across every handler instance in the process. The plain counters serve the
        /// validation pass in EditComponent and the Clone counters serve the commit pass, so the
        /// two passes number independently of each other.
        /// </summary>
        private static int ouCounter;
        private static int accCounter;
        private static int ouCounterClone;
        private static int accCounterClone;
        /// <summary>
        /// Replaced in Init by the properties configured for the component's type; the empty
        /// instance only covers the time before that call.
        /// </summary>
        private ComponentProperties standardComponentProperties = new ComponentProperties();
        /// <summary>
        /// Upper limits taken from the dialog configuration. The Add buttons are disabled once a
        /// list holds this many rows.
        /// </summary>
        private int maxOptionalUnits;
        private int maxAccessory;
        /// <summary>
        /// Accessory(s) that has been removed
        /// </summary>
        private List<string> AccessoriesRemoved = new List<string>();
        /// <summary>
        /// Optional Unit(s) that has been removed
        /// </summary>
        private List<string> OptionalUnitRemoved = new List<string>();
        /// <summary>
        /// to valiadet the  component
        /// </summary>
        private bool ValidateComponent = false;
        /// <summary>
        /// dictionary type that is used to keep the  application types.
        /// </summary>
        private Dictionary<string, ApplicationTypes> applicationTypesNos = new Dictionary<string, ApplicationTypes>();
        /// <summary>
        /// to use the program file name
        /// </summary> 
        private string ProgramFileName = string.Empty;
        /// <summary>
        /// to use the program file path
        /// </summary>
        private string ProgramFilePath = string.Empty;
        #endregion
        
        #region Constructor
        /// <summary>
        /// Use this constructor when the edit dialogue is being called from Configuration tree.
        /// </summary>
        public EditStandardComponentDialogEventHandler(IComponent component)
        {
            // Init shows the dialog modally, so this constructor only returns after the user has
            // closed it.
            this.isSystemAssistantEdit = false;
            this.selectedComponent = (StandardComponent)component;
            // The clone gives validation a copy to work on. EditComponent takes a fresh clone on
            // each OK and stores it here, replacing this one.
            this.ValidateStandardComponent = (StandardComponent)((ICloneable)component).Clone();
            Init();
        }

        /// <summary>
        /// Use this method when the Edit Dialog is being called from System Assistant
        /// </summary>
        /// <param name="component">current selected standard component</param>
        /// <param name="issysteAssitantEdit">flag signaling if system asstant is being run</param>
        /// <param name="ispreviousvisible">flage injdicating if system asstant is on pre or not</param>
        public EditStandardComponentDialogEventHandler(IComponent component, bool issysteAssitantEdit, bool ispreviousvisible)
        {
            // Wizard mode: OK is relabeled as Next, and the Previous button is shown when
            // ispreviousvisible is true. RESULT then tells the wizard which way to go.
            this.isSystemAssistantEdit = issysteAssitantEdit;
            this.selectedComponent = (StandardComponent)component;
            this.ValidateStandardComponent = (StandardComponent)((ICloneable)component).Clone();
            this.isPreviousVisible = ispreviousvisible;
            Init();
        }
        #endregion Constructor

        #region Properties

        /// <summary>
        /// Gets or sets an object of searchTypeNo dialog class.
        /// </summary>
        public SearchTypeNoDialogEventHandler SearchTypeNoDialog
        {
            get
            {
                return this.searchTypeNoDialog;
            }
            set
            {
                this.searchTypeNoDialog = value;
            }
        }

        /// <summary>
        /// Gets or sets an object of selected standard component.
        /// </summary>
        public StandardComponent SelectedComponent
        {
            get
            {
                return this.selectedComponent;
            }
            set
            {
                this.selectedComponent = value;
            }
        }
        /// <summary>
        /// Property to get the application types
        /// </summary>
        public Dictionary<string, ApplicationTypes> ApplicationTypesNos
        {
            get
            {
                return this.applicationTypesNos;
            }
            set
            {
                this.applicationTypesNos = value;
            }
        }
        #endregion Properties
                
        #region Private Methods

        /// <summary>
        /// Initiates the Edit Standard Component dialog and also subscribes to different controls events..
        /// </summary>
        private void Init()
        {
            try
            {
                string ml = string.Empty;
                // The factory type has to be set before CreateMLDialog, whose result is cast to
                // DlgEditStandardComponent. A dialog that cannot be found raises
                // DialogNotFoundException, which is handled at the end of this method.
                DialogFactory.Default.DialogType = WCFDialogs.WCF;
                this.componentPropertiesDialog = (DlgEditStandardComponent)DialogFactory.Default.CreateMLDialog();
                
                // Handlers are attached before any control is filled, so change events raised
                // while the controls are being populated already reach this class.
                SubscribeEvents();

                if (this.isSystemAssistantEdit)
                {
                    // Button text and tag are replaced before UpdateStrings walks the dialog.
                    // Outside wizard mode ml stays empty, so the titles below get no prefix.
                    this.componentPropertiesDialog.btnOK.Text = "NEXT_0";
                    this.componentPropertiesDialog.btnOK.Tag = "TXT=NEXT_0";
                    ml = MultiLanguage.Default.GetMLString("SYSTEM_ASSISTANT_WIZARD_1");
                    componentPropertiesDialog.btnPrevious.Visible = isPreviousVisible;
                }
                MultiLanguage.Default.UpdateStrings(this.componentPropertiesDialog);

                PopulateProgramFiles();

                // Everything below depends on these properties: the dialog flags, the TypeNo and
                // OtherTypeNo entries and the two list limits.
                ConfigurationManager.Default.GetStandardComponentProperties(this.selectedComponent.ComponentType, out standardComponentProperties);
                this.maxOptionalUnits = this.standardComponentProperties.ComponentDialogInfo.MaxOptionalUnits;
                this.maxAccessory = this.standardComponentProperties.ComponentDialogInfo.MaxAccessories;

                // Name and comment start from the stored component. The window title and the topic
                // label both show the configured dialog title behind the wizard prefix.
                componentPropertiesDialog.ComponentName.Text = this.SelectedComponent.Name;
                this.componentPropertiesDialog.Text = ml + this.standardComponentProperties.ComponentDialogInfo.Title;
                this.componentPropertiesDialog.lblFromTopic.Text = ml + this.standardComponentProperties.ComponentDialogInfo.Title;
                // Each control is shown only when its configuration flag equals "VISIBLE" in any
                // letter case and the stored TypeNo is not the web server unit type.
                // UpdateDisplaySettings applies the same rule later against the TypeNo currently
                // shown in the combo.
                componentPropertiesDialog.ProgramFileName.Visible = this.standardComponentProperties.ComponentDialogInfo.ShowProgramFile.ToUpper() == VISIBLE && selectedComponent.TypeNo != "Web Server Unit(FC3A/FC4A/FC5A)" ? true : false;
                componentPropertiesDialog.lblProgramFileName.Visible = this.standardComponentProperties.ComponentDialogInfo.ShowProgramFile.ToUpper() == VISIBLE && selectedComponent.TypeNo != "Web Server Unit(FC3A/FC4A/FC5A)" ? true : false;
                componentPropertiesDialog.btnBrowseProgramFile.Visible = this.standardComponentProperties.ComponentDialogInfo.ShowProgramFile.ToUpper() == VISIBLE && selectedComponent.TypeNo != "Web Server Unit(FC3A/FC4A/FC5A)" ? true : false;
                componentPropertiesDialog.OptionalUnitTab.Visible = this.standardComponentProperties.ComponentDialogInfo.ShowOptionalUnit.ToUpper() == VISIBLE && selectedComponent.TypeNo != "Web Server Unit(FC3A/FC4A/FC5A)" ? true : false;
                componentPropertiesDialog.AccessoryTab.Visible = this.standardComponentProperties.ComponentDialogInfo.ShowAccessory.ToUpper() == VISIBLE && selectedComponent.TypeNo != "Web Server Unit(FC3A/FC4A/FC5A)" ? true : false;
                componentPropertiesDialog.btnDown.Visible = this.standardComponentProperties.ComponentDialogInfo.ShowUpDownButtons.ToUpper() == VISIBLE && selectedComponent.TypeNo != "Web Server Unit(FC3A/FC4A/FC5A)" ? true : false;
                componentPropertiesDialog.btnUp.Visible = this.standardComponentProperties.ComponentDialogInfo.ShowUpDownButtons.ToUpper() == VISIBLE && selectedComponent.TypeNo != "Web Server Unit(FC3A/FC4A/FC5A)" ? true : false;
                // Whatever the line above decided, the browse button starts hidden. A TypeNo
                // change to OTHERS makes it visible again.
                componentPropertiesDialog.btnBrowseProgramFile.Visible = false;

                this.componentPropertiesDialog.txtComment.Text = this.SelectedComponent.Comment;

                if (!string.IsNullOrEmpty(this.SelectedComponent.ProgramFileName))
                {
                    componentPropertiesDialog.ProgramFileName.Text = this.SelectedComponent.ProgramFileName;
                }

                // TypeNo offers every configured unit key, so a stored TypeNo can be put into the
                // combo as text below.
                foreach (KeyValuePair<string, IProperty> keyValue in this.standardComponentProperties.Units)
                {
                    this.componentPropertiesDialog.TypeNo.Items.Add(keyValue.Key);
                }

                // OtherTypeNo offers every configured other-unit key; it is only shown when TypeNo
                // is OTHERS.
                foreach (KeyValuePair<string, IProperty> keyValue in this.standardComponentProperties.OtherUnits)
                {
                    this.componentPropertiesDialog.OtherTypeNo.Items.Add(keyValue.Key);
                }

                IProperty property;
                if (!string.IsNullOrEmpty(this.SelectedComponent.TypeNo))
                {
                    this.componentPropertiesDialog.TypeNo.Text = this.SelectedComponent.TypeNo;
                    // The helper returns its argument, so OtherTypeNo is filled only when the
                    // stored TypeNo is OTHERS, while the call also shows or hides the related
                    // controls.
                    if (enableDisableOtherTypeNoCtrls(this.SelectedComponent.TypeNo.ToUpper() == OTHERS))
                    {
                        this.componentPropertiesDialog.OtherTypeNo.Text = this.SelectedComponent.OtherTypeNo;
                    }
                    foreach (IComponent ou in this.SelectedComponent.OptionalUnits)
                    {
                        // Existing optional units get their component name in Tag.
                        // GetStandardComponentData and UpdateOuAnAccListSequence use that Tag to
                        // tell existing rows from new ones and to map rows back to components. The
                        // comment column is added only when the type number has configured
                        // properties.
                        property = new OptionalUnitProperty();
                        System.Windows.Forms.ListViewItem litem = new System.Windows.Forms.ListViewItem(((OptionalUnit)ou).TypeNo);

                        // Optional unit lookups use the trimmed type number; the accessory lookup
                        // below passes it untrimmed.
                        this.standardComponentProperties.GetOptionalUnitProperty(((OptionalUnit)ou).TypeNo.Trim(), out property);
                        if (property != null)
                        {
                            litem.SubItems.Add(property.Comment);
                        }

                        litem.Tag = ((OptionalUnit)ou).Name;
                        this.componentPropertiesDialog.lstOptionalUnit.Items.Add(litem);
                    }

                    foreach (IComponent acc in this.SelectedComponent.Accessories)
                    {
                        property = new AccessoryProperty();
                        System.Windows.Forms.ListViewItem litem = new System.Windows.Forms.ListViewItem(((Accessory)acc).TypeNo);

                        // Accessory rows get the accessory name from UnitProperties under the
                        // localized "NAME_1" key, plus the comment. An accessory with no
                        // configured properties shows only its type number.
                        this.standardComponentProperties.GetAccessoryProperty(((Accessory)acc).TypeNo, out property);
                        litem.Tag = ((Accessory)acc).Name;
                        if (property != null)
                        {
                            litem.SubItems.Add(property.UnitProperties[MultiLanguage.Default.GetMLString("NAME_1")].ToString());
                            litem.SubItems.Add(property.Comment);
                        }

                        this.componentPropertiesDialog.lstAccessory.Items.Add(litem);
                    }
                }
                else
                {
                    // With no stored TypeNo the other-type controls are hidden and both lists stay
                    // empty.
                    this.enableDisableOtherTypeNoCtrls(false);
                }

                // Computed after the fields are filled, so a component that already has a name and
                // a listed type number opens with OK enabled.
                EnableDisableOKButton();

                string programFileName = string.Empty;
                if (!string.IsNullOrEmpty(this.SelectedComponent.ProgramFileName))
                {
                    programFileName = this.SelectedComponent.ProgramFileName;
                    // Preselects the stored program file only if it appears exactly among the
                    // project's program entries. Otherwise the text set earlier stays with no
                    // selection, which EditComponent reads as a file from outside the project
                    // list.
                    for (int i = 0; i < this.componentPropertiesDialog.ProgramFileName.Items.Count; i++)
                    {
                        if (this.componentPropertiesDialog.ProgramFileName.Items[i].ToString() == programFileName)
                        {
                            this.componentPropertiesDialog.ProgramFileName.SelectedItem = programFileName;
                            break;
                        }
                    }
                }

                // Must run only once per instance, since the dictionary Add calls throw on a key
                // that is already present.
                InitilizeTypeNos();
                this.componentPropertiesDialog.pBoxWCFImage.Image = MultiLanguage.Default.GetMLImage("IMG_EDIT_0");
                this.componentPropertiesDialog.tabControl2.SelectedTabIndex = 0;
                // Editing the program file is offered only for HG and PLC components that already
                // have one; other component types lose the button entirely.
                if (this.SelectedComponent.ComponentType == HGTYPE || this.SelectedComponent.ComponentType == PLCTYPE)
                {
                    if (!string.IsNullOrEmpty(this.SelectedComponent.ProgramFileName))
                    {
                        this.componentPropertiesDialog.btnEditProgramFile.Enabled = true;
                    }
                }
                else
                {
                    this.componentPropertiesDialog.btnEditProgramFile.Visible = false;
                }
                if ((this.SelectedComponent.ComponentType != PLCTYPE.ToUpper()) && (this.SelectedComponent.ComponentType != HGTYPE.ToUpper()))
                {
                    this.componentPropertiesDialog.lblFormDescription.Text = GalroRia.ResourceManager.MultiLanguage.Default.GetMLString("YOU_CAN_USE_THIS_DIALOG_TO_POWERSUPPLY"); 
                }
                // Blocks here until the dialog closes; all further work happens in the event
                // handlers.
                this.componentPropertiesDialog.ShowDialog();
            }

            catch (DialogNotFoundException ex)
            {
                // The dialog could not be created, so nothing is shown and RESULT stays "NONE".
                // Other exceptions leave the constructor.
                Logger.Default.Log(WCFLogLevel.ERROR, ex.ToString());
                return;
            }
        }

        private void UpdateDisplaySettings()
        {
            // Same visibility rule as in Init, but tested against the TypeNo now shown in the
            // combo. The browse button here depends on TypeNo being OTHERS rather than on the web
            // server unit type. This runs last after a TypeNo change, so the values set here are
            // the ones that remain.
            componentPropertiesDialog.ProgramFileName.Visible = standardComponentProperties.ComponentDialogInfo.ShowProgramFile.ToUpper() == VISIBLE && (componentPropertiesDialog.TypeNo.Text != "Web Server Unit(FC3A/FC4A/FC5A)") ? true : false;
            componentPropertiesDialog.lblProgramFileName.Visible = standardComponentProperties.ComponentDialogInfo.ShowProgramFile.ToUpper() == VISIBLE && (componentPropertiesDialog.TypeNo.Text != "Web Server Unit(FC3A/FC4A/FC5A)") ? true : false;
            componentPropertiesDialog.btnBrowseProgramFile.Visible = standardComponentProperties.ComponentDialogInfo.ShowProgramFile.ToUpper() == VISIBLE && (componentPropertiesDialog.TypeNo.Text.ToUpper() == ApplicationConstant.OTHERS) ? true : false;
            componentPropertiesDialog.OptionalUnitTab.Visible = standardComponentProperties.ComponentDialogInfo.ShowOptionalUnit.ToUpper() == VISIBLE && componentPropertiesDialog.TypeNo.Text != "Web Server Unit(FC3A/FC4A/FC5A)" ? true : false;
            componentPropertiesDialog.AccessoryTab.Visible = standardComponentProperties.ComponentDialogInfo.ShowAccessory.ToUpper() == VISIBLE && componentPropertiesDialog.TypeNo.Text != "Web Server Unit(FC3A/FC4A/FC5A)" ? true : false;
            componentPropertiesDialog.btnDown.Visible = standardComponentProperties.ComponentDialogInfo.ShowUpDownButtons.ToUpper() == VISIBLE && componentPropertiesDialog.TypeNo.Text != "Web Server Unit(FC3A/FC4A/FC5A)" ? true : false;
            componentPropertiesDialog.btnUp.Visible = standardComponentProperties.ComponentDialogInfo.ShowUpDownButtons.ToUpper() == VISIBLE && componentPropertiesDialog.TypeNo.Text != "Web Server Unit(FC3A/FC4A/FC5A)" ? true : false;
        }

        private void UpdateDefaultSettings()
        {
            // Spaces are removed and letters upper-cased, so a type "Main Unit" would be stored as
            // "MAINUNIT". TypeNo_SelectedIndexChanged builds the same key to read the OTHERS
            // default back.
            string type = this.selectedComponent.ComponentType.Replace(" ", "").ToUpper();
            string galroRiaKey = MultiLanguage.Default.GetMLString("GalroRia.ini");
            GalroRia.ConfigurationManager.Configuration.Default.Profiles[galroRiaKey].SetValue("COMPONENT_DEFUALT_TYPE_NO", type, this.componentPropertiesDialog.TypeNo.Text);
            // The other type number default is saved only when OTHERS is chosen, so an earlier
            // default survives edits that pick a regular type number.
            if (this.componentPropertiesDialog.TypeNo.Text.ToUpper() == OTHERS)
            {
                GalroRia.ConfigurationManager.Configuration.Default.Profiles[galroRiaKey].SetValue("COMPONENT_DEFUALT_OTHER_TYPE_NO", type, this.componentPropertiesDialog.OtherTypeNo.Text);
            }
            // Resetting the attributes to Normal clears a read-only flag on the profile file so
            // that Write can replace it.
            System.IO.File.SetAttributes(GalroRia.ConfigurationManager.Configuration.Default.Profiles[galroRiaKey].Name, System.IO.FileAttributes.Normal);
            GalroRia.ConfigurationManager.Configuration.Default.Profiles[galroRiaKey].Write();
        }

        private bool enableDisableOtherTypeNoCtrls(bool enable)
        {
            // Returns enable so callers can use the call as an if condition. OTHERS shows the
            // other-type controls and hides both unit tabs; any other choice hides those controls
            // and shows the tabs by the configuration flags and the stored TypeNo.
            this.componentPropertiesDialog.OtherTypeNo.Visible = enable;
            this.componentPropertiesDialog.btnOtherTypeNoSearch.Visible = enable;
            this.componentPropertiesDialog.OptionalUnitTab.Visible = enable == true ? false : this.standardComponentProperties.ComponentDialogInfo.ShowOptionalUnit.ToUpper() == VISIBLE && selectedComponent.TypeNo != "Web Server Unit(FC3A/FC4A/FC5A)" ? true : false;
            this.componentPropertiesDialog.AccessoryTab.Visible = enable == true ? false : this.standardComponentProperties.ComponentDialogInfo.ShowAccessory.ToUpper() == VISIBLE && selectedComponent.TypeNo != "Web Server Unit(FC3A/FC4A/FC5A)" ? true : false;

            return enable;
        }

        private void enableDisableOptionalUnitCtrls(int crntIndex)
        {
            try
            {
                // A position of 0 or less, including -1 from a failed move, is treated as the
                // first row: Up off, Down on. The last row turns Down off, and rows in between
                // enable both. The parameterless overload then applies its count rules, which can
                // switch these off again, for example both Up and Down for a single row.
                if (crntIndex <= 0)
                {
                    this.componentPropertiesDialog.btnUp.Enabled = false;
                    this.componentPropertiesDialog.btnDown.Enabled = true;
                }
                else if (crntIndex == this.componentPropertiesDialog.lstOptionalUnit.Items.Count - 1)
                {
                    this.componentPropertiesDialog.btnDown.Enabled = false;
                    this.componentPropertiesDialog.btnUp.Enabled = true;
                }
                else
                {
                    this.componentPropertiesDialog.btnDown.Enabled = true;
                    this.componentPropertiesDialog.btnUp.Enabled = true;
                }

                enableDisableOptionalUnitCtrls();
            }

            catch
            { }

            finally
            { }
        }

        private void enableDisableOptionalUnitCtrls()
        {
            try
            {
                // With one row or none there is nothing to move, so Up, Down and Delete go off
                // here; a selected row turns Delete back on just below.
                if (this.componentPropertiesDialog.lstOptionalUnit.Items.Count <= 1)
                {
                    this.componentPropertiesDialog.btnUp.Enabled = false;
                    this.componentPropertiesDialog.btnDown.Enabled = false;
                    this.componentPropertiesDialog.btnDelete.Enabled = false;
                }

                // Delete needs a selection. Without one, Up and Down are turned off as well.
                if (this.componentPropertiesDialog.lstOptionalUnit.Items.Count > 0 && this.componentPropertiesDialog.lstOptionalUnit.SelectedItems.Count >= 1)
                {
                    this.componentPropertiesDialog.btnDelete.Enabled = true;
                }
                else
                {
                    this.componentPropertiesDialog.btnUp.Enabled = false;
                    this.componentPropertiesDialog.btnDown.Enabled = false;
                }

                // Example: with MaxOptionalUnits of 4, a list of 4 rows disables Add, and deleting
                // one row enables it again.
                if (this.componentPropertiesDialog.lstOptionalUnit.Items.Count >= this.maxOptionalUnits)
                {
                    this.componentPropertiesDialog.btnAdd.Enabled = false;
                }
                else
                {
                    this.componentPropertiesDialog.btnAdd.Enabled = true;
                }
            }

            catch
            {
            }
        }

        private void enableDisableAccessoryCtrls()
        {
            try
            {
                // Same rules as for optional units, applied to the accessory buttons and limited
                // by maxAccessory.
                if (this.componentPropertiesDialog.lstAccessory.Items.Count <= 1)
                {
                    this.componentPropertiesDialog.btnUpAccessory.Enabled = false;
                    this.componentPropertiesDialog.btnDownAccessory.Enabled = false;
                    this.componentPropertiesDialog.btnDeleteAccessory.Enabled = false;
                }

                if (this.componentPropertiesDialog.lstAccessory.Items.Count > 0 && this.componentPropertiesDialog.lstAccessory.SelectedItems.Count >= 1)
                {
                    this.componentPropertiesDialog.btnDeleteAccessory.Enabled = true;
                }
                else
                {
                    this.componentPropertiesDialog.btnUpAccessory.Enabled = false;
                    this.componentPropertiesDialog.btnDownAccessory.Enabled = false;
                }

                if (this.componentPropertiesDialog.lstAccessory.Items.Count >= this.maxAccessory)
                {
                    this.componentPropertiesDialog.btnAddAccessory.Enabled = false;
                }
                else
                {
                    this.componentPropertiesDialog.btnAddAccessory.Enabled = true;
                }
            }
            catch
            {
            }
        }

        private void enableDisableAccessoryCtrls(int crntIndex)
        {
            try
            {
                // Same position rules as enableDisableOptionalUnitCtrls(int), for the accessory
                // buttons, followed by the count rules of the parameterless overload.
                if (crntIndex <= 0)
                {
                    this.componentPropertiesDialog.btnUpAccessory.Enabled = false;
                    this.componentPropertiesDialog.btnDownAccessory.Enabled = true;
                }
                else if (crntIndex == this.componentPropertiesDialog.lstAccessory.Items.Count - 1)
                {
                    this.componentPropertiesDialog.btnDownAccessory.Enabled = false;
                    this.componentPropertiesDialog.btnUpAccessory.Enabled = true;
                }
                else
                {
                    this.componentPropertiesDialog.btnDownAccessory.Enabled = true;
                    this.componentPropertiesDialog.btnUpAccessory.Enabled = true;
                }

                enableDisableAccessoryCtrls();
            }

            catch
            {
            }
        }
        /// <summary>
        /// Method to Subscribe the Events
        /// </summary>
        private void SubscribeEvents()
        {
            // Every user action reaches this class through these subscriptions. OK and Next share
            // btnOK_Click, and ProgramFileName.Validated snaps typed text to a matching list
            // entry.
            this.componentPropertiesDialog.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.componentPropertiesDialog.btnTypeNoSearch.Click += new EventHandler(this.btnTypeNoSearch_Click);
            this.componentPropertiesDialog.btnOtherTypeNoSearch.Click += new EventHandler(this.btnSearchOtherTypeNo_Click);
            this.componentPropertiesDialog.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.componentPropertiesDialog.TypeNo.SelectedIndexChanged += new EventHandler(this.TypeNo_SelectedIndexChanged);
            this.componentPropertiesDialog.btnAdd.Click += new EventHandler(btnAdd_Click);
            this.componentPropertiesDialog.btnDelete.Click += new EventHandler(btnDelete_Click);
            this.componentPropertiesDialog.btnUp.Click += new EventHandler(btnUp_Click);
            this.componentPropertiesDialog.btnDown.Click += new EventHandler(btnDown_Click);
            this.componentPropertiesDialog.OptionalUnitTab.Click += new EventHandler(this.OptionalUnitTab_Click);
            this.componentPropertiesDialog.AccessoryTab.Click += new EventHandler(AccessoryTab_Click);
            this.componentPropertiesDialog.lstOptionalUnit.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(lstOptionalUnit_ItemSelectionChanged);
            this.componentPropertiesDialog.lstAccessory.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(lstAccessory_ItemSelectionChanged);
            this.componentPropertiesDialog.ComponentsTab.Click += new EventHandler(ComponentsTab_Click);
            this.componentPropertiesDialog.ComponentName.TextChanged += new EventHandler(ComponentName_TextChanged);
            this.componentPropertiesDialog.OtherTypeNo.SelectedIndexChanged += new EventHandler(OtherTypeNo_SelectedIndexChanged);
            componentPropertiesDialog.btnBrowseProgramFile.Click += new EventHandler(btnBrowseProgramFile_Click);
            this.componentPropertiesDialog.tabControlPanel1.Click += new EventHandler(OptionalunitPanel_Click);
            this.componentPropertiesDialog.btnAddAccessory.Click += new EventHandler(btnAddAccessory_Click);
            this.componentPropertiesDialog.btnDeleteAccessory.Click += new EventHandler(btnDeleteAccessory_Click);
            this.componentPropertiesDialog.btnDownAccessory.Click += new EventHandler(btnDownAccessory_Click);
            this.componentPropertiesDialog.btnUpAccessory.Click += new EventHandler(btnUpAccessory_Click);
            this.componentPropertiesDialog.btnPrevious.Click += new EventHandler(btnPrevious_Click);
            this.componentPropertiesDialog.ProgramFileName.Validated += new EventHandler(ProgramFileName_Validated);
            this.componentPropertiesDialog.btnEditProgramFile.Click += new EventHandler(btnEditProgramFile_Click);
        }

        private void btnEditProgramFile_Click(object sender, EventArgs e)
        {
            // When TypeNo differs from the stored one, the edit is committed first so the program
            // file is opened for the updated component. EditComponent may stop early on a message,
            // and closes the dialog when it succeeds.
            if (this.ValidateComponent)
            {
                this.EditComponent();
            }
            // Uses the selected list entry when there is one, otherwise whatever text the combo
            // holds.
            WCFManager.GetInstance().EditProgramFile(this.componentPropertiesDialog.ProgramFileName.SelectedItem != null ? this.componentPropertiesDialog.ProgramFileName.SelectedItem.ToString() : this.componentPropertiesDialog.ProgramFileName.Text);
        }


        private void ProgramFileName_Validated(object sender, EventArgs e)
        {
            ValidatedProgramComboBox();
        }

        /// <summary>
        /// Methode to validate the  program combobox
        /// </summary>
        private void ValidatedProgramComboBox()
        {
            // Compares the typed text with each entry's file name without extension, ignoring
            // case, and selects the first match. Example: entries "Main.abc" and "Sub.abc" with
            // text "sub" select index 1. Text that already includes an extension does not match
            // this way, and no match leaves the selection as it was.
            int index = -1;
            foreach (object item in this.componentPropertiesDialog.ProgramFileName.Items)
            {
                index++;
                if (System.IO.Path.GetFileNameWithoutExtension(item.ToString()).ToLower() == this.componentPropertiesDialog.ProgramFileName.Text.ToLower())
                {
                    this.componentPropertiesDialog.ProgramFileName.SelectedIndex = index;
                    return;
                }
            }
        }

        /// <summary>
        /// Method to proceed to previous dialog
        /// </summary>
        /// <param name="sender">Object that generated the event</param>
        /// <param name="e">Arguments of the event.</param>
        private void btnPrevious_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Previous closes the dialog without copying anything onto the component.
                RESULT = "PREVIOUS";
                this.componentPropertiesDialog.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Eventhandler to monitor the selection change in the list of accessory.
        /// </summary>
        /// <param name="sender">Object that generated the event</param>
        /// <param name="e">Arguments of the event.</param>
        private void lstAccessory_ItemSelectionChanged(object sender, System.Windows.Forms.ListViewItemSelectionChangedEventArgs e)
        {
            try
            {
                // Deselect events are ignored; only the newly selected row's index drives the
                // button state.
                if (!e.IsSelected)
                {
                    return;
                }
                enableDisableAccessoryCtrls(e.ItemIndex);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Eventhandler to monitor the accessory tab click event.
        /// </summary>
        /// <param name="sender">Object that generated the event</param>
        /// <param name="e">Arguments of the event.</param>
        private void AccessoryTab_Click(object sender, EventArgs e)
        {
            enableDisableAccessoryCtrls();
        }

        /// <summary>
        /// Eventhandler to move up the item in the list
        /// </summary>
        /// <param name="sender">Object that generated the event</param>
        /// <param name="e">Arguments of the event.</param>
        private void btnUpAccessory_Click(object sender, EventArgs e)
        {
            // The move returns the row's new index, or -1 when it could not move, and the button
            // state is computed from that value.
            enableDisableAccessoryCtrls(UpDownListViewItemPosition(UpDownAction.UP, this.componentPropertiesDialog.lstAccessory, ACCESSORY));
        }
        /// <summary>
        /// Eventhandler to move Down the item in the list.
        /// </summary>
        /// <param name="sender">Object that generated the event</param>
        /// <param name="e">Arguments of the event.</param>
        private void btnDownAccessory_Click(object sender, EventArgs e)
        {
            enableDisableAccessoryCtrls(UpDownListViewItemPosition(UpDownAction.DOWN, this.componentPropertiesDialog.lstAccessory, ACCESSORY));
        }

        /// <summary>
        /// Eventhandler to delete the accessory.
        /// </summary>
        /// <param name="sender">Object that generated the event</param>
        /// <param name="e">Arguments of the event.</param>
        private void btnDeleteAccessory_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected row is preferred; the focused row is used only when nothing is
                // selected.
                if (this.componentPropertiesDialog.lstAccessory.SelectedItems.Count > 0 || this.componentPropertiesDialog.lstAccessory.FocusedItem != null)
                {
                    int index;
                    if (this.componentPropertiesDialog.lstAccessory.SelectedItems.Count > 0)
                    {
                        // Only rows with a Tag are recorded, because only those stand for
                        // accessories already on the component. Rows added in this session are
                        // simply dropped.
                        index = this.componentPropertiesDialog.lstAccessory.SelectedItems[0].Index;
                        if (this.componentPropertiesDialog.lstAccessory.SelectedItems[0].Tag != null)
                        {
                            AccessoriesRemoved.Add(this.componentPropertiesDialog.lstAccessory.SelectedItems[0].Tag.ToString());
                        }
                        this.componentPropertiesDialog.lstAccessory.Items[index].Remove();
                    }
                    else
                    {
                        index = this.componentPropertiesDialog.lstAccessory.FocusedItem.Index;
                        // The fallback records the row's text rather than a Tag.
                        AccessoriesRemoved.Add(this.componentPropertiesDialog.lstAccessory.FocusedItem.Text);
                        this.componentPropertiesDialog.lstAccessory.Items[index].Remove();
                    }
                    // Keeps a row selected at the same position, or at the new last row if the
                    // last one was removed. Example: three rows, deleting index 2 leaves two rows
                    // and selects index 1. If the list is now empty, the selection step fails
                    // inside the try and the button refresh below still runs.
                    if (index >= this.componentPropertiesDialog.lstAccessory.Items.Count && this.componentPropertiesDialog.lstAccessory.Items.Count > 0)
                    {
                        index--;
                    }

                    this.componentPropertiesDialog.lstAccessory.Items[index].Selected = true;
                    this.componentPropertiesDialog.lstAccessory.Focus();
                }
            }
            catch
            {
            }

            // Runs whether the removal succeeded or not, so the buttons match the list afterwards.
            enableDisableAccessoryCtrls();
        }

        /// <summary>
        /// Eventhandler to add the acccessory in the list.
        /// </summary>
        /// <param name="sender">Object that generated the event</param>
        /// <param name="e">Arguments of the event.</param>
        private void btnAddAccessory_Click(object sender, EventArgs e)
        {
            try
            {
                // Collects the accessory keys allowed for the current TypeNo and hands them to the
                // search dialog together with the full accessory catalogue. A TypeNo without unit
                // properties ends in the catch and no dialog opens.
                IProperty property = new ComponentProperty();
                this.standardComponentProperties.GetUnitProperty(this.componentPropertiesDialog.TypeNo.Text, out property);
                List<string> acessoriesPresent = new List<string>();
                foreach (string accessory in ((ComponentProperty)property).AccessoryProperty.Keys)
                {
                    acessoriesPresent.Add(accessory);
                }

                new SearchTypeNoDialogEventHandler(this.standardComponentProperties.AccessorySearchTitle, this.standardComponentProperties.ComponentDialogInfo, this.standardComponentProperties.Accessories, acessoriesPresent, SearchTypeNo.ACCESSORIES, this.SelectedComponent.ComponentType, this);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Method to browse the program file
        /// </summary>
        /// <param name="sender">Object that generated the event</param>
        /// <param name="e">Arguments of the event.</param>
        private void btnBrowseProgramFile_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Browsing needs a selected TypeNo; without one nothing opens.
                if (this.componentPropertiesDialog.TypeNo.SelectedIndex != -1)
                {
                    System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();
                    IProperty property = new ComponentProperty();
                    this.standardComponentProperties.GetUnitProperty(this.componentPropertiesDialog.TypeNo.Text, out property);
                    if (property != null)
                    {
                        ofd.Title = MultiLanguage.Default.GetMLString("SELECT_PROGRAM_FILE_0");
                        List<AppConfiguration> appConfiguration = ConfigurationManager.Default.GetAppConfiguration();
                        // The default filter lists all files. The first configuration whose TypeNo
                        // is a prefix of the current TypeNo may replace it with an extension
                        // filter for HG or PLC components and stop the search. For any other
                        // component type the all-files filter is kept and later entries are still
                        // checked.
                        ofd.Filter = MultiLanguage.Default.GetMLString("ALL_FILES_0") + " (*.*)|*.*";
                        if (appConfiguration != null && appConfiguration.Count != 0)
                        {
                            for (int i = 0; i < appConfiguration.Count; i++)
                            {
                                if (this.componentPropertiesDialog.TypeNo.Text.StartsWith(appConfiguration[i].TypeNo))
                                {
                                    if (this.selectedComponent.ComponentType == HGTYPE)
                                    {
                                        ofd.Filter = MultiLanguage.Default.GetMLString("PROJECT_0") 
                                            + " (* " 
                                            + appConfiguration[i].Extention 
                                            + " )|* " 
                                            + appConfiguration[i].Extention 
                                            + "|" 
                                            + MultiLanguage.Default.GetMLString("ALL_FILES_0") + " (*.*)|*.*";
                                        break;
                                    }
                                    else if (this.selectedComponent.ComponentType == PLCTYPE)
                                    {
                                        ofd.Filter = MultiLanguage.Default.GetMLString("WINDLDR_0") 
                                            + " (* " 
                                            + appConfiguration[i].Extention 
                                            + " )|* " 
                                            + appConfiguration[i].Extention 
                                            + "|" 
                                            + MultiLanguage.Default.GetMLString("ALL_FILES_0") + " (*.*)|*.*";
                                        break;
                                    }
                                    else
                                    {
                                        ofd.Filter = MultiLanguage.Default.GetMLString("ALL_FILES_0") + " (*.*)|*.*";
                                    }  
                                }
                            }
                        }
                    }

                    if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // The full path goes into the combo with the selection cleared, so
                        // EditComponent sees SelectedIndex -1 and treats the file as coming from
                        // outside the project list.
                        ProgramFileName = System.IO.Path.GetFileName(ofd.FileName);
                        ProgramFilePath = ofd.FileName;
                        this.componentPropertiesDialog.ProgramFileName.SelectedIndex = -1;
                        this.componentPropertiesDialog.ProgramFileName.Text = ofd.FileName;
                    }
                }
            }

            catch
            {
            }
        }

        /// <summary>
        /// Method to change the otherTypeNo property
        /// </summary>
        /// <param name="sender">Object that generated the event</param>
        /// <param name="e">Arguments of the event.</param>
        private void OtherTypeNo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Shows the comment configured for the chosen other type number, then rechecks OK,
            // which needs a selection here whenever TypeNo is OTHERS.
            IProperty otherUnitProperty = new OtherComponentProperty();
            this.standardComponentProperties.GetOtherUnitProperty(this.componentPropertiesDialog.OtherTypeNo.Text, out otherUnitProperty);
            this.componentPropertiesDialog.Details.Text = otherUnitProperty.Comment;
            EnableDisableOKButton();
        }

        /// <summary>
        /// Method to enable or disable OK button
        /// </summary>
        private void EnableDisableOKButton()
        {
            try
            {
                // OK is enabled unless the name is empty or whitespace, no TypeNo is selected, or
                // TypeNo is OTHERS with no OtherTypeNo selected. Any exception during the check
                // leaves OK disabled.
                this.componentPropertiesDialog.btnOK.Enabled = true;
                if (string.IsNullOrEmpty(this.componentPropertiesDialog.ComponentName.Text.Trim()) || this.componentPropertiesDialog.TypeNo.SelectedIndex == -1 || (this.componentPropertiesDialog.TypeNo.Text.ToUpper() == OTHERS && this.componentPropertiesDialog.OtherTypeNo.SelectedIndex == -1))
                {
                    this.componentPropertiesDialog.btnOK.Enabled = false;
                }
            }
            catch
            {
                this.componentPropertiesDialog.btnOK.Enabled = false;
            }
        }

        /// <summary>
        /// Method to change the component name.
        /// </summary>
        /// <param name="sender">Object that generated the event</param>
        /// <param name="e">Arguments of the event.</param>
        private void ComponentName_TextChanged(object sender, EventArgs e)
        {
            EnableDisableOKButton();
        }

        /// <summary>
        /// Eventhandler to monitor the click event for the component tab
        /// </summary>
        /// <param name="sender">Object that generated the event</param>
        /// <param name="e">Arguments of the event.</param>
        private void ComponentsTab_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Update the optional unit and acccessory lists dialog based on updwon action.
        /// </summary>
        /// <param name="upDownAction"> Up/Down action </param>
        /// <param name="lstViewControl">List view control </param>
        private int UpDownListViewItemPosition(UpDownAction upDownAction, ListView lstViewControl, string UnitType)
        {
            // Rows swap contents, not positions: the text of every subitem and the Tag are
            // exchanged with the neighbour above or below, then the neighbour is selected and
            // focused and its index returned.
            int nextItemIndex = 0;
            int selectedItemIndex = 0;
            try
            {
                if (lstViewControl.SelectedItems == null)
                {
                    return -1;
                }

                selectedItemIndex = lstViewControl.SelectedItems[0].Index;
                ListViewItem selectedItem = lstViewControl.Items[selectedItemIndex];
                nextItemIndex = upDownAction == UpDownAction.UP ? selectedItemIndex - 1 : selectedItemIndex + 1;
                // nextItemIndex is one less for UP and one more for DOWN. Moving up from index 0,
                // down from the last row, or with nothing selected throws here or just above,
                // before anything has changed, and the catch returns -1.
                ListViewItem switchItem = lstViewControl.Items[nextItemIndex];

                // A copy of the neighbour is taken first, because its subitems are overwritten
                // before the selected row receives them. The ListViewItem constructor supplies
                // subitem 0, so the loop copies subitems 1 onward.
                ListViewItem tempItem = new ListViewItem(switchItem.Text);
                tempItem.Tag = switchItem.Tag;

                for (int subItem = 0; subItem < switchItem.SubItems.Count - 1;subItem++ )
                {
                    tempItem.SubItems.Add(switchItem.SubItems[subItem + 1].Text);
                }
                
                // Both rows are expected to have the same number of subitems, as these loops index
                // into each other's collections.
                for (int subitem = 0; subitem < selectedItem.SubItems.Count;subitem++ )
                {
                    switchItem.SubItems[subitem].Text = selectedItem.SubItems[subitem].Text;
                }

                switchItem.Tag = selectedItem.Tag;

                for (int subitem = 0; subitem < tempItem.SubItems.Count;subitem++)
                {
                    selectedItem.SubItems[subitem].Text = tempItem.SubItems[subitem].Text;
                }
                selectedItem.Tag = tempItem.Tag;
                
                // Selecting the neighbour moves the highlight along with the swapped content.
                lstViewControl.Items[nextItemIndex].Selected = true;
                lstViewControl.FocusedItem = lstViewControl.Items[nextItemIndex];
                lstViewControl.FocusedItem.Focused = true;
                lstViewControl.Focus();
                return nextItemIndex;
            }

            catch
            {
            }

            return -1;
        }

        private void ValidateUI()
        {
            // Warns and focuses the name box when the name is empty or whitespace.
            if (string.IsNullOrEmpty(componentPropertiesDialog.ComponentName.Text.Trim()))
            {
                WCFMessageBox.Show(MultiLanguage.Default.GetMLString("BLANK_COMPONENT_NAME_0"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.WARNING, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
                componentPropertiesDialog.ComponentName.Focus();
                return;
            }
        }

        /// <summary>
        /// Initilizes the typeNo of applications
        /// </summary>
        private void InitilizeTypeNos()
        {
            // Keys are type number prefixes matched by GetApplicationTypeForTypeNo; the PLC
            // component type and OTHERS map to their own kinds.
            this.ApplicationTypesNos.Add("HG1F", ApplicationTypes.HGExe);
            this.ApplicationTypesNos.Add("HG2F", ApplicationTypes.HGExe);
            this.ApplicationTypesNos.Add("HG2", ApplicationTypes.HGExe);
            this.ApplicationTypesNos.Add("HG3F", ApplicationTypes.HGExe);
            this.ApplicationTypesNos.Add("HG4F", ApplicationTypes.HGExe);
            this.ApplicationTypesNos.Add("HG2G", ApplicationTypes.HGCompExe);
            this.ApplicationTypesNos.Add(PLCTYPE, ApplicationTypes.PLCExe);
            this.ApplicationTypesNos.Add(OTHERS, ApplicationTypes.TempProgram);
        }

        /// <summary>
        /// True when the given optional unit appears in the list configured for the current TypeNo,
        /// comparing trimmed text without regard to case. Example: " oua-1 " matches "OUA-1".
        /// </summary>
        private bool IsValidOptionalUnit(string selectedOptionalUnit)
        {
            // Find if the Optional unit is valid for the selected type no.
            IProperty property = new ComponentProperty();
            this.standardComponentProperties.GetUnitProperty(componentPropertiesDialog.TypeNo.Text, out property);
            foreach (string ou in ((ComponentProperty)property).OptionalUnits)
            {
                if (ou.Trim().ToUpper() == selectedOptionalUnit.Trim().ToUpper())
                {
                    return true;
                }
            }
            return false;

        }
        /// <summary>
        /// Counts list rows with the same type number, ignoring case and surrounding spaces, and
        /// returns that count through noOfSet. The result is false only when the count exceeds the
        /// configured NoOfSet. Example: with NoOfSet 2, two matching rows give true and three give
        /// false.
        /// </summary>
        private bool ValidateNoOfSetForOptionalUnit(string selectedOptionalUnit,out int noOfSet)
        {
            // Find how many sets of this OU are already present.
            int noOfOuOfSameKind = 0;
            foreach (ListViewItem liOU in this.componentPropertiesDialog.lstOptionalUnit.Items)
            {
                if(liOU.Text.Trim().ToUpper() == selectedOptionalUnit.Trim().ToUpper())
                {
                    noOfOuOfSameKind += 1;
                }
            }

            noOfSet = noOfOuOfSameKind;
            
            IProperty propertyOu = new OptionalUnitProperty();
            IProperty propertyType = new ComponentProperty();
            this.standardComponentProperties.GetOptionalUnitProperty(selectedOptionalUnit, out propertyOu);
            
            if(noOfOuOfSameKind > ((OptionalUnitProperty)propertyOu).NoOfSet )
            {
                return false;
            }

            return true;

        }
        /// <summary>
        /// Get the type of application for this TypeNo
        /// </summary>
        /// <param name="TypeNo">Typeno name</param>
        /// <returns>Application type name</returns>
        public ApplicationTypes GetApplicationTypeForTypeNo(string TypeNo)
        {
            // Returns the value of the first entry, in enumeration order, whose key starts the
            // trimmed type number, or NotDefined when none does. Example: "PLC-X" gives PLCExe.
            // The key "HG2" is itself a prefix of type numbers starting "HG2F" or "HG2G", so for
            // those the entry met first decides.
            foreach (KeyValuePair<string, ApplicationTypes> keypair in this.ApplicationTypesNos)
            {
                if (TypeNo.Trim().StartsWith(keypair.Key))
                {
                    return keypair.Value;
                }
            }
            return ApplicationTypes.NotDefined;
        }

        private void PopulateProgramFiles()
        {
            // The combo lists the tag of each program node for the component's type; components
            // other than HG and PLC get no entries.
            if (this.SelectedComponent.ComponentType == HGTYPE)
            {
                for (int i = 0; i < ProgramManager.HGNodes.Count; i++)
                {
                    this.componentPropertiesDialog.ProgramFileName.Items.Add(ProgramManager.HGNodes[i].Tag.ToString());
                    this.componentPropertiesDialog.ProgramFileName.ValueMember = ProgramManager.HGNodes[i].Tag.ToString();
                }
            }
            else if (this.SelectedComponent.ComponentType == PLCTYPE)
            {
                for (int i = 0; i < ProgramManager.PLCNodes.Count; i++)
                {
                    this.componentPropertiesDialog.ProgramFileName.Items.Add(ProgramManager.PLCNodes[i].Tag.ToString());
                    this.componentPropertiesDialog.ProgramFileName.ValueMember = ProgramManager.PLCNodes[i].Tag.ToString();
                }
            }
        }
        private bool ValidateProgramFile()
        {
            // The file name check comes first, and its failure ends the validation.
            if(!ValidateProgramFileName())
                return false;

            ApplicationTypes apptype = ApplicationTypes.NotDefined;

            switch (apptype)
            {
                case ApplicationTypes.HGExe:
                    if (!string.IsNullOrEmpty(this.componentPropertiesDialog.ProgramFileName.Text) && !System.IO.File.Exists(this.componentPropertiesDialog.ProgramFileName.Text.Trim()))
                    {
                        WCFMessageBox.Show(MultiLanguage.Default.GetMLString("PROGRAM_FILE_DOES_NOT_EXISTS_0"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.WARNING, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
                        this.componentPropertiesDialog.ProgramFileName.Focus();
                        return true;
                    }
                    break;
                case ApplicationTypes.TempProgram:
                    if (!System.IO.File.Exists(this.componentPropertiesDialog.ProgramFileName.Text.Trim()))
                    {
                        WCFMessageBox.Show(MultiLanguage.Default.GetMLString("PROGRAM_FILE_DOES_NOT_EXISTS_0"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.WARNING, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
                        this.componentPropertiesDialog.ProgramFileName.Focus();
                        return false;
                    }
                    break;
            }

            return true;
        }

        /// <summary>
        /// Method to validate program file name
        /// </summary>
        private bool ValidateProgramFileName()
        {
            // Empty text passes. Otherwise the text must contain a backslash, and the part after
            // the last one must hold none of the characters GetInvalidFileNameChars reports.
            // Example: "Main.abc" alone fails for lack of a folder, "C:\Work\Main.abc" passes.
            // Each failure warns and focuses the combo.
            string fileName = string.Empty;
            string fullFileName = this.componentPropertiesDialog.ProgramFileName.Text.Trim();
            char[] arrInvalid = System.IO.Path.GetInvalidFileNameChars();

            if (fullFileName == string.Empty)
                return true;

            if (fullFileName.LastIndexOf("\\") == -1)
            {
                WCFMessageBox.Show(MultiLanguage.Default.GetMLString("INVALID_PROGRAM_FILE_NAME_0"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.WARNING, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
                this.componentPropertiesDialog.ProgramFileName.Focus();
                return false;
            }

            fileName = fullFileName.Substring(fullFileName.LastIndexOf("\\") + 1);
            foreach (char c in arrInvalid)
            {
                if (fileName.Contains(c.ToString()))
                {
                    WCFMessageBox.Show(MultiLanguage.Default.GetMLString("INVALID_PROGRAM_FILE_NAME_0"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.WARNING, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
                    this.componentPropertiesDialog.ProgramFileName.Focus();
                    return false;
                }
            }
            return true;
        }

        #endregion Private Methods

        #region Eventhandler

        /// <summary>
        /// Method to close the dialog if cancel is given
        /// </summary>
        /// <param name="sender">Object that generated the event</param>
        /// <param name="e">Arguments of the event.</param>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Cancel closes the dialog without touching the component.
                RESULT = "CANCEL";
                this.componentPropertiesDialog.Close();
            }
            catch
            {
            }
            finally
            {
            }
        }

        /// <summary>
        /// Method to call the searchtypeno dialog box to select other typeno name.
        /// </summary>
        /// <param name="sender">Object that generated the event</param>
        /// <param name="e">Arguments of the event.</param>
        private void btnSearchOtherTypeNo_Click(object sender, System.EventArgs e)
        {
            try
            {
                // SelectedTypeNo is read as soon as the search handler's constructor returns; an
                // empty result leaves OtherTypeNo as it was.
                SearchTypeNoDialogEventHandler searchDialog = new SearchTypeNoDialogEventHandler(this.standardComponentProperties.OtherUnitSearchTitle, this.standardComponentProperties.OtherUnits, this.standardComponentProperties.OtherUnitSearchTitle, OTHER_PLC, this);
                if (!string.IsNullOrEmpty(searchDialog.SelectedTypeNo))
                {
                    this.componentPropertiesDialog.OtherTypeNo.Text = searchDialog.SelectedTypeNo.Trim();
                }
            }

            catch
            {
            }

            finally
            {
            }
        }

        /// <summary>
        /// Method to call the SearchTypeNo dialog box to select typeno name.
        /// </summary>
        /// <param name="sender">Object that generated the event</param>
        /// <param name="e">Arguments of the event.</param>
        private void btnTypeNoSearch_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Same pattern for TypeNo, searched among the configured units under the
                // component's type.
                SearchTypeNoDialogEventHandler searchDialog = new SearchTypeNoDialogEventHandler(this.standardComponentProperties.UnitSearchTitle, this.standardComponentProperties.Units, this.standardComponentProperties.UnitSearchTitle, SelectedComponent.ComponentType, this);
                if (!string.IsNullOrEmpty(searchDialog.SelectedTypeNo))
                {
                    this.componentPropertiesDialog.TypeNo.Text = searchDialog.SelectedTypeNo;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Eventhandler to monitor the selection change in the list of optional unit.
        /// </summary>
        /// <param name="sender">Object that generated the event</param>
        /// <param name="e">Arguments of the event.</param>
        private void lstOptionalUnit_ItemSelectionChanged(object sender, System.Windows.Forms.ListViewItemSelectionChangedEventArgs e)
        {
            try
            {
                if (!e.IsSelected)
                {
                    return;
                }

                enableDisableOptionalUnitCtrls(e.ItemIndex);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Method to move an item  in the list
        /// </summary>
        /// <param name="sender">Object that generated the event</param>
        /// <param name="e">Arguments of the event.</param>
        private void btnDown_Click(object sender, EventArgs e)
        {
            // Down returns the new index, or -1 if the row could not move, and the buttons follow
            // that index.
            enableDisableOptionalUnitCtrls(UpDownListViewItemPosition(UpDownAction.DOWN, this.componentPropertiesDialog.lstOptionalUnit, OPTIONALUNIT));
        }

        /// <summary>
        /// Eventhandler to set the enable state for the button
        /// </summary>
        /// <param name="sender">Object that generated the event</param>
        /// <param name="e">Arguments of the event.</param>
        private void OptionalunitPanel_Click(object sender, EventArgs e)
        {
            try
            {
                // Clicking the panel disables Delete regardless of what is selected.
                this.componentPropertiesDialog.btnDelete.Enabled = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Eventhandler to monitor tab click event for optional unit
        /// </summary>
        /// <param name="sender">Object that generated the event</param>
        /// <param name="e">Arguments of the event.</param>
        private void OptionalUnitTab_Click(object sender, EventArgs e)
        {
            try
            {
                enableDisableOptionalUnitCtrls();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Eventhandler to move up the item in the list.
        /// </summary>
        /// <param name="sender">Object that generated the event</param>
        /// <param name="e">Arguments of the event.</param>
        private void btnUp_Click(object sender, EventArgs e)
        {
            try
            {
                // Same as Down, one row towards the top.
                enableDisableOptionalUnitCtrls(UpDownListViewItemPosition(UpDownAction.UP, this.componentPropertiesDialog.lstOptionalUnit, OPTIONALUNIT));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Eventhandler to delete the item from the list
        /// </summary>
        /// <param name="sender">Object that generated the event</param>
        /// <param name="e">Arguments of the event.</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Same removal steps as btnDeleteAccessory_Click, recording names in
                // OptionalUnitRemoved.
                if (this.componentPropertiesDialog.lstOptionalUnit.SelectedItems.Count > 0 || this.componentPropertiesDialog.lstOptionalUnit.FocusedItem != null)
                {
                    int index;
                    if (this.componentPropertiesDialog.lstOptionalUnit.SelectedItems.Count > 0)
                    {
                        index = this.componentPropertiesDialog.lstOptionalUnit.SelectedItems[0].Index;
                        if (this.componentPropertiesDialog.lstOptionalUnit.SelectedItems[0].Tag != null)
                        {
                            OptionalUnitRemoved.Add(this.componentPropertiesDialog.lstOptionalUnit.SelectedItems[0].Tag.ToString());
                        }
                        this.componentPropertiesDialog.lstOptionalUnit.Items[index].Remove();
                    }
                    else
                    {
                        index = this.componentPropertiesDialog.lstOptionalUnit.FocusedItem.Index;
                        OptionalUnitRemoved.Add(this.componentPropertiesDialog.lstOptionalUnit.FocusedItem.Text);
                        this.componentPropertiesDialog.lstOptionalUnit.Items[index].Remove();
                    }
                    // Same reselection rule: the same position, or the new last row when the last
                    // one was removed.
                    if (index >= this.componentPropertiesDialog.lstOptionalUnit.Items.Count && this.componentPropertiesDialog.lstOptionalUnit.Items.Count > 0)
                    {
                        index--;
                    }

                    this.componentPropertiesDialog.lstOptionalUnit.Items[index].Selected = true;
                    this.componentPropertiesDialog.lstOptionalUnit.Focus();
                }
            }
            catch
            {
            }

            enableDisableOptionalUnitCtrls();
        }
        /// <summary>
        /// Eventhandler to add the item in the list.
        /// </summary>
        /// <param name="sender">Object that generated the event</param>
        /// <param name="e">Arguments of the event.</param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes the optional units allowed for the current TypeNo, together with the full
                // catalogue, to the search dialog. A TypeNo without unit properties ends in the
                // catch.
                IProperty unitproperty = new ComponentProperty();
                this.standardComponentProperties.GetUnitProperty(this.componentPropertiesDialog.TypeNo.Text, out unitproperty);
                List<string> optionalUnitsForType = ((ComponentProperty)unitproperty).OptionalUnits;
                new SearchTypeNoDialogEventHandler(this.standardComponentProperties.OptionalUnitSearchTitle, this.standardComponentProperties.ComponentDialogInfo, this.standardComponentProperties.OptionalUnits, optionalUnitsForType, SearchTypeNo.OPTIONALUNITS, this.SelectedComponent.ComponentType, this);
            }

            catch
            {
            }
        }

        public void AddItemToList()
        {
            // Requires SearchTypeNoDialog to be assigned. The chosen type number is looked up both
            // as an accessory and as an optional unit, and each lookup that finds properties adds
            // a row to its list. Rows added here have no Tag, which GetStandardComponentData reads
            // as a unit still to be created.
            if (!string.IsNullOrEmpty(this.SearchTypeNoDialog.SelectedTypeNo))
            {
                IProperty ouproperty = new OptionalUnitProperty();
                IProperty acproperty = new AccessoryProperty();
                this.standardComponentProperties.GetAccessoryProperty(this.SearchTypeNoDialog.SelectedTypeNo, out acproperty);
                this.standardComponentProperties.GetOptionalUnitProperty(this.SearchTypeNoDialog.SelectedTypeNo.Trim(), out ouproperty);

                if (acproperty != null)
                {
                    System.Windows.Forms.ListViewItem litem = new System.Windows.Forms.ListViewItem(this.SearchTypeNoDialog.SelectedTypeNo);
                    // Accessory rows take name and description from UnitProperties under localized
                    // keys.
                    litem.SubItems.Add(acproperty.UnitProperties[MultiLanguage.Default.GetMLString("NAME_1")].ToString());
                    litem.SubItems.Add(acproperty.UnitProperties[MultiLanguage.Default.GetMLString("DESCRIPTION_1")].ToString());
                    this.componentPropertiesDialog.lstAccessory.Items.Add(litem);
                    // Rechecking after the add turns Add off once the list reaches its configured
                    // maximum.
                    enableDisableAccessoryCtrls();
                }

                if (ouproperty != null)
                {
                    System.Windows.Forms.ListViewItem litem = new System.Windows.Forms.ListViewItem(this.SearchTypeNoDialog.SelectedTypeNo);
                    litem.SubItems.Add(ouproperty.Comment);
                    this.componentPropertiesDialog.lstOptionalUnit.Items.Add(litem);
                    enableDisableOptionalUnitCtrls();
                }
            }
        }

        /// <summary>
        /// Eventhanlder to selectedIndexChanged event of TypeNo combo box
        /// </summary>
        /// <param name="sender">Object that generated the event</param>
        /// <param name="e">Arguments of the event.</param>
        private void TypeNo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // A cleared selection changes nothing here, though the finally block still
                // refreshes OK and visibility.
                if (this.componentPropertiesDialog.TypeNo.SelectedIndex != -1)
                {
                    // Records whether the type number differs from the one stored on the
                    // component; btnEditProgramFile_Click commits first when it does.
                    if (selectedComponent.TypeNo != this.componentPropertiesDialog.TypeNo.SelectedItem.ToString())
                        ValidateComponent = true;
                    else
                        ValidateComponent = false;
                    
                    IProperty property = new ComponentProperty();
                    // Choosing OTHERS empties both lists, and the removed rows are recorded in
                    // the removed lists.
                    if (enableDisableOtherTypeNoCtrls(this.componentPropertiesDialog.TypeNo.Text.ToUpper() == OTHERS))
                    {
                        // Every tagged row is recorded before the lists are cleared, so the commit
                        // removes those units from the component.
                        foreach (ListViewItem item in this.componentPropertiesDialog.lstOptionalUnit.Items)
                        {
                            if (item.Tag != null)
                            {
                                OptionalUnitRemoved.Add(item.Tag.ToString());
                            }
                        }
                        foreach (ListViewItem item in this.componentPropertiesDialog.lstAccessory.Items)
                        {
                            if (item.Tag != null)
                            {
                                AccessoriesRemoved.Add(item.Tag.ToString());
                            }
                        }
                        this.componentPropertiesDialog.lstOptionalUnit.Items.Clear();
                        this.componentPropertiesDialog.lstAccessory.Items.Clear();
                        componentPropertiesDialog.btnBrowseProgramFile.Visible = true;
                        this.componentPropertiesDialog.Details.Text = string.Empty;
                        // Fills OtherTypeNo from the profile value that UpdateDefaultSettings
                        // saves for this normalized component type.
                        string type = this.selectedComponent.ComponentType.Replace(" ", "").ToUpper();
                        string galroRiaKey = MultiLanguage.Default.GetMLString("GalroRia.ini");
                        this.componentPropertiesDialog.OtherTypeNo.Text = GalroRia.ConfigurationManager.Configuration.Default.Profiles[galroRiaKey].GetValue("COMPONENT_DEFUALT_OTHER_TYPE_NO", type, this.componentPropertiesDialog.OtherTypeNo.Text);
                    }
                    else
                    {
                        // A regular type number hides browsing, shows its configured comment and
                        // empties OtherTypeNo, so GetStandardComponentData stores an empty other
                        // type number.
                        componentPropertiesDialog.btnBrowseProgramFile.Visible = false;
                        this.standardComponentProperties.GetUnitProperty(this.componentPropertiesDialog.TypeNo.Text, out property);
                        this.componentPropertiesDialog.Details.Text = property.Comment;
                        this.componentPropertiesDialog.OtherTypeNo.SelectedIndex = -1;
                        this.componentPropertiesDialog.OtherTypeNo.Text = string.Empty;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Runs even if the steps above threw, so the OK state and control visibility
                // reflect the new TypeNo.
                EnableDisableOKButton();
                UpdateDisplaySettings();
            }
        }

        /// <summary>
        /// Returns false on the first invalid file name character found in str, after showing a
        /// warning; otherwise true.
        /// </summary>
        private bool validateText(string str)
        {
            
            char[] arrInvalid = System.IO.Path.GetInvalidFileNameChars();
            
            foreach (char c in arrInvalid)
            {
                if (str.Contains(c.ToString()))
                {
                    WCFMessageBox.Show(MultiLanguage.Default.GetMLString("COMPONENT_NAME_IS_MORE_TH_0"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.WARNING, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
                    this.componentPropertiesDialog.ProgramFileName.Focus();
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Eventhandler for OK button click
        /// </summary>
        /// <param name="sender">Object that generated the event</param>
        /// <param name="e">Arguments of the event.</param>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // OK and Next both commit through EditComponent.
            EditComponent();
        }
        private void EditComponent()
        {
            try
            {
                // Snaps typed program text to a list entry first, so SelectedIndex below tells a
                // project program from an outside file.
                ValidatedProgramComboBox();
                bool changeToComponentType = false;
                // The edit is first applied to a fresh clone with incrementCounter true, so the
                // real component is untouched if validation or any check below returns early.
                this.ValidateStandardComponent = (StandardComponent)this.selectedComponent.Clone();
                GetStandardComponentData(this.ValidateStandardComponent, false, true);
                // Validate is told whether the program file is outside the project list and what
                // the component's previous name was.
                this.ValidateStandardComponent.validateProgramFileName = this.componentPropertiesDialog.ProgramFileName.SelectedIndex == -1;
                this.ValidateStandardComponent.oldName = this.selectedComponent.Name;
                // Validate runs on the clone, whose name, type numbers, lists and program file now
                // hold the dialog values; a null result lets the edit go on.
                IError error = this.ValidateStandardComponent.Validate();

                if (error != null)
                {
                    // Error "1" focuses the program file and "2" the name; any other number only
                    // shows the message. Only the first entry of ErrorList is displayed.
                    if (error.ErrorNo == "1")
                    {
                        this.componentPropertiesDialog.ProgramFileName.Focus();
                    }
                    else if (error.ErrorNo == "2")
                    {
                        this.componentPropertiesDialog.ComponentName.Focus();
                    }

                    WCFMessageBox.Show(error.ErrorList[0].ToString(), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.INFORMATION, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
                    return;
                }

                if (this.selectedComponent.ComponentType == PLCTYPE)
                {
                    // For PLC components a change of TypeNo or OtherTypeNo depends on
                    // CheckIfHGProgramFileIsOpen. When it returns false, the combo is reset to the
                    // stored type number and the edit stops.
                    if (this.selectedComponent.TypeNo != this.ValidateStandardComponent.TypeNo || this.selectedComponent.OtherTypeNo != this.ValidateStandardComponent.OtherTypeNo)
                    {
                        // Fresh program component or HGProgram file is open
                        if (!WCFManager.GetInstance().CheckIfHGProgramFileIsOpen(this.ValidateStandardComponent))
                        {
                            this.componentPropertiesDialog.TypeNo.Text = this.SelectedComponent.TypeNo;
                            WCFMessageBox.Show(MultiLanguage.Default.GetMLString("CANNOT_CHANGE_PART_0"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.WARNING, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
                            return;
                        }
                    }
                }

                string selectedProgram = string.Empty;
                // programFileFullPath starts as the combo text and may get the working folder
                // prepended. It feeds the existence checks, the model reading and
                // ChangeComponentType.
                string programFileFullPath = this.componentPropertiesDialog.ProgramFileName.Text;
                if (!string.IsNullOrEmpty(programFileFullPath))
                {
                    // A bare file name gets the active document's working folder in front.
                    // Example: "Main.abc" becomes the working folder, a backslash and "Main.abc".
                    string path = System.IO.Path.GetDirectoryName(programFileFullPath);
                    // Update the program file path to current working folder path if not specified by the user.
                    if (string.IsNullOrEmpty(path))
                    {
                        programFileFullPath = DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder() + "\\" + programFileFullPath;
                    }

                    if (this.selectedComponent.TypeNo != this.ValidateStandardComponent.TypeNo || this.selectedComponent.OtherTypeNo != this.ValidateStandardComponent.OtherTypeNo)
                    {
                        // When the type changed, the tag file is saved under the program file's
                        // name without extension, and the thread then blocks for one second before
                        // continuing.
                        GalroRia.CommunicationManager.CommunicationManager.Default.SaveTagFile(System.IO.Path.GetFileNameWithoutExtension(this.ValidateStandardComponent.ProgramFileName));
                        System.Threading.Thread.Sleep(1000);
                    }

                    // The model checks run only for a non-OTHERS type with program text, and only
                    // when the file is an existing outside file or the type number or program file
                    // name changed.
                    if (!string.IsNullOrEmpty(this.componentPropertiesDialog.ProgramFileName.Text) && this.componentPropertiesDialog.TypeNo.Text.ToUpper() != OTHERS)
                    {
                        if ((this.componentPropertiesDialog.ProgramFileName.SelectedIndex == -1 && System.IO.File.Exists(this.componentPropertiesDialog.ProgramFileName.Text)) || (this.ValidateStandardComponent.TypeNo != this.SelectedComponent.TypeNo || this.ValidateStandardComponent.ProgramFileName != this.SelectedComponent.ProgramFileName))
                        {
                            if (this.selectedComponent.ComponentType == PLCTYPE)
                            {
                                // A PLC component refuses an existing file from outside the
                                // project list. For a listed file whose type number or name
                                // changed, the model type is read from the file.
                                if (this.componentPropertiesDialog.ProgramFileName.SelectedIndex == -1)
                                {
                                    if (System.IO.File.Exists(this.componentPropertiesDialog.ProgramFileName.Text))
                                    {
                                        WCFMessageBox.Show(MultiLanguage.Default.GetMLString("CAN_NOT_IMPORT_PROGRAM"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.WARNING, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
                                        componentPropertiesDialog.ProgramFileName.Focus();
                                        return;
                                    }
                                }
                                else
                                {
                                    if ((this.selectedComponent.TypeNo != this.ValidateStandardComponent.TypeNo) || (this.selectedComponent.ProgramFileName != this.ValidateStandardComponent.ProgramFileName))
                                    {
                                        if (System.IO.File.Exists(programFileFullPath))
                                        {
                                            selectedProgram = WCFManager.GetInstance().GetModelType(programFileFullPath);
                                        }
                                    }
                                }

                                // A mismatch needs both directions to fail, since either value may
                                // hold wildcards for Match. Example: model "AB1-*" and file model
                                // "AB1-X20" match, so no question is asked. An answer of OK marks
                                // the file's model type to be changed after the commit; any other
                                // answer stops the edit.
                                if (!string.IsNullOrEmpty(selectedProgram) && (!this.Match(this.ValidateStandardComponent.Model.Trim(), selectedProgram, false)) && !this.Match(selectedProgram, this.ValidateStandardComponent.Model.Trim(), false) && this.selectedComponent.ComponentType == PLCTYPE)
                                {
                                    DialogResult dialogResult = WCFMessageBox.Show(MultiLanguage.Default.GetMLString("TYPE_NO_OF_THE_SELECTED_PROGRAM_FILE_0"), WCFMessageBox.BUTTON.YESCANCEL, WCFMessageBox.CODE.INFORMATION, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
                                    if (dialogResult == DialogResult.OK)
                                    {
                                        changeToComponentType = true;
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                            }

                            // HG components compare the type number rather than the model, with
                            // the model type read through the configuration manager; only Cancel
                            // stops the edit.
                            if (this.selectedComponent.ComponentType == HGTYPE)
                            {
                                //// Case where type no is changed or the program file name is changed.
                                if (this.selectedComponent.TypeNo != this.ValidateStandardComponent.TypeNo || this.selectedComponent.ProgramFileName != this.ValidateStandardComponent.ProgramFileName)
                                {
                                    if (System.IO.File.Exists(programFileFullPath))
                                    {
                                        selectedProgram = GalroRia.ConfigurationManagement.ConfigurationManager.Default.GetModelTypeForProframFile(programFileFullPath);
                                    }
                                }

                                if (!string.IsNullOrEmpty(selectedProgram) && !(this.Match(this.ValidateStandardComponent.TypeNo.Trim(), selectedProgram, false)) && !(this.Match(selectedProgram, this.ValidateStandardComponent.TypeNo.Trim(), false)))
                                {
                                    DialogResult dialogResult = WCFMessageBox.Show(MultiLanguage.Default.GetMLString("TYPE_NO_OF_THE_SELECTED_PROGRAM_FILE_NV"), WCFMessageBox.BUTTON.YESCANCEL, WCFMessageBox.CODE.INFORMATION, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
                                    if (dialogResult == DialogResult.Cancel)
                                    {
                                        return;
                                    }
                                }
                            }
                        }  
                    }

                    int appType;
                    // appType is 1 only when the stored TypeNo equals OTHERS without regard to
                    // case, so copying applies only to such components.
                    if (string.Compare(ApplicationConstant.OTHERS, selectedComponent.TypeNo, true) != 0)
                    {
                        
                        appType = 0;
                    }
                    else
                    {
                        appType = 1;
                    }

                    // fileCopied records whether the copy ran, which decides below whether the
                    // validated clone takes the bare file name.
                    bool copyFile = appType != 0;
                    bool fileCopied = false;
                    if (!string.IsNullOrEmpty(this.ValidateStandardComponent.ProgramFileName))
                    {
                        // An existing outside file is copied into the working folder under its
                        // file name, overwriting an existing copy unless the user answers No.
                        // Afterwards the component refers to the bare file name.
                        if (copyFile && this.componentPropertiesDialog.ProgramFileName.SelectedIndex == -1 && System.IO.File.Exists(this.componentPropertiesDialog.ProgramFileName.Text))
                        {
                            if (System.IO.File.Exists(DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder() + "\\" + System.IO.Path.GetFileName(this.ValidateStandardComponent.ProgramFileName)))
                            {
                                if (WCFMessageBox.Show(MultiLanguage.Default.GetMLString("THE_PROGRAM_FILE_ALREADY_0"), WCFMessageBox.BUTTON.YESNO, WCFMessageBox.CODE.WARNING, WCFMessageBox.DEFAULTBUTTON.BUTTON1) == DialogResult.No)
                                {
                                    copyFile = false;
                                }
                            }
                            if (copyFile)
                            {
                                System.IO.File.Copy(this.componentPropertiesDialog.ProgramFileName.Text, DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder() + "\\" + System.IO.Path.GetFileName(this.ValidateStandardComponent.ProgramFileName), true);
                                this.selectedComponent.ProgramFileName = System.IO.Path.GetFileName(this.ValidateStandardComponent.ProgramFileName);
                                fileCopied = true;
                            }
                        }
                    }
                    
                    // AddProgramFile gets the validated file name and the component's current one,
                    // before the validated name is switched to the bare copied name.
                    DocumentManager.GetInstance().AddProgramFile(this.ValidateStandardComponent.ProgramFileName, this.selectedComponent.ProgramFileName);
                    if (fileCopied)
                    {
                        // The commit pass copies ProgramFileName from the validated clone, so the
                        // bare name set here is what the component keeps.
                        this.ValidateStandardComponent.ProgramFileName = this.selectedComponent.ProgramFileName;
                    }
                }

                // The clearing waits until validation and the checks above have passed.
                // GetStandardComponentData keeps the old list when the rebuilt one is empty, so
                // an emptied list reaches the component only through these lines.
                if (this.ValidateStandardComponent.OptionalUnits.Count == 0)
                {
                    this.selectedComponent.OptionalUnits.Clear();
                }
                if (this.ValidateStandardComponent.Accessories.Count == 0)
                {
                    this.selectedComponent.Accessories.Clear();
                }

                // Commit pass: the same data goes onto the real component, this time setting ports
                // and connectors and using the other name counters.
                this.GetStandardComponentData(this.selectedComponent, true, false); 
                this.selectedComponent.IsModified = true;
                // Remembers the chosen type numbers as defaults for this component type.
                UpdateDefaultSettings();
                this.RESULT = "NEXT";
                if (changeToComponentType)
                {
                    // Outside files are looked up by name in the working folder, where the copy
                    // step placed them; listed files use the full path built above.
                    if (this.componentPropertiesDialog.ProgramFileName.SelectedIndex == -1)
                    {
                        if (System.IO.File.Exists(DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder() + "\\" + System.IO.Path.GetFileName(this.componentPropertiesDialog.ProgramFileName.Text)))
                        {
                            WCFManager.GetInstance().ChangeComponentType(DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder() + "\\" + System.IO.Path.GetFileName(this.componentPropertiesDialog.ProgramFileName.Text), this.selectedComponent.Model);
                        }
                    }
                    else
                    {
                        WCFManager.GetInstance().ChangeComponentType(programFileFullPath, this.selectedComponent.Model);
                    }
                }
                this.componentPropertiesDialog.Close();
            }
            catch (System.Exception ex)
            {
                // Any exception is logged, and the dialog is not closed by this method.
                Logger.Default.Log(ex);
            }
        }

        private void GetStandardComponentData(StandardComponent validateStandardComponent, bool isPortSet, bool incrementCounter)
        {
            // Name, program file text and comment are copied as they stand; an empty program text
            // becomes an empty name.
            validateStandardComponent.Name = this.componentPropertiesDialog.ComponentName.Text;

            if (this.componentPropertiesDialog.ProgramFileName.Text != string.Empty)
            {
                validateStandardComponent.ProgramFileName = this.componentPropertiesDialog.ProgramFileName.Text;
            }
            else
            {
                validateStandardComponent.ProgramFileName = "";
            }
                                                
            validateStandardComponent.Comment = this.componentPropertiesDialog.txtComment.Text;

            IComponent ou;
            List<IComponent> ouRemoved = new List<IComponent>();
            bool ouIsModified = false;
            foreach (OptionalUnit component in validateStandardComponent.OptionalUnits)
            {
                // Units whose name is in the removal list are collected and removed after the
                // loop, since a List cannot change while foreach walks it.
                if (OptionalUnitRemoved.Contains(component.Name))
                {
                    ouRemoved.Add(component);
                    ouIsModified = true;
                }
                else
                {
                    component.IsModified = false;
                }
                if (ouIsModified)
                {
                    component.IsModified = false;
                }
            }
            foreach (OptionalUnit component in ouRemoved)
            {
                validateStandardComponent.OptionalUnits.Remove(component);
            }
            // Each row without Tag becomes a new unit named from a counter, and the name is put in
            // the row's ImageKey so UpdateOuAnAccListSequence can find it. Example: with ouCounter
            // at 3, the validation pass names the next new unit "OptionalUnit4".
            foreach (System.Windows.Forms.ListViewItem item in this.componentPropertiesDialog.lstOptionalUnit.Items)
            {
                if (item.Tag == null)
                {
                    ou = new OptionalUnit();
                    ((OptionalUnit)ou).TypeNo = item.Text;
                    ((OptionalUnit)ou).Name = GenerateOptionalUnitName(incrementCounter);
                    validateStandardComponent.OptionalUnits.Add(ou);
                    item.ImageKey = ou.Name;
                }
            }

            // Reorders the units to follow the list rows. An empty result keeps the list as it
            // was.
            List<IComponent> lstOu = UpdateOuAnAccListSequence(validateStandardComponent.OptionalUnits, this.componentPropertiesDialog.lstOptionalUnit.Items);
            if (lstOu.Count > 0)
            {
                validateStandardComponent.OptionalUnits = lstOu;
            }

            IComponent acc;
            List<IComponent> accRemoved = new List<IComponent>();
            bool accIsModified = false;
            // Accessories go through the same steps as optional units, with AccessoriesRemoved and
            // the accessory name counters.
            foreach (Accessory component in validateStandardComponent.Accessories)
            {
                if (AccessoriesRemoved.Contains(component.Name))
                {
                    accRemoved.Add(component);
                    accIsModified = true;
                }
                else
                {
                    component.IsModified = false;
                }
                if (accIsModified)
                {
                    component.IsModified = false;
                }
            }
            foreach (Accessory component in accRemoved)
            {
                validateStandardComponent.Accessories.Remove(component);
            }
            foreach (System.Windows.Forms.ListViewItem item in this.componentPropertiesDialog.lstAccessory.Items)
            {
                if (item.Tag == null)
                {
                    acc = new Accessory();
                    ((Accessory)acc).TypeNo = item.Text;
                    ((Accessory)acc).Name = GenerateAccessoryName(incrementCounter);
                    validateStandardComponent.Accessories.Add(acc);
                    item.ImageKey = acc.Name;
                }
            }

            List<IComponent> lstAcc = UpdateOuAnAccListSequence(validateStandardComponent.Accessories, this.componentPropertiesDialog.lstAccessory.Items);
            if (lstAcc.Count > 0)
            {
                validateStandardComponent.Accessories = lstAcc;
            }

            IProperty property = new ComponentProperty();
            // OTHERS uses the other-unit property; any other type number uses the unit property
            // and also copies its Model and OIType.
            if (OTHERS == this.componentPropertiesDialog.TypeNo.Text.ToUpper())
            {
                this.standardComponentProperties.GetOtherUnitProperty(this.componentPropertiesDialog.OtherTypeNo.Text, out property);
                validateStandardComponent.Property = (OtherComponentProperty)property;
            }
            else
            {
                this.standardComponentProperties.GetUnitProperty(this.componentPropertiesDialog.TypeNo.Text, out property);
                validateStandardComponent.Property = (ComponentProperty)property;
                validateStandardComponent.Model = ((ComponentProperty)property).Model;
                validateStandardComponent.OIType = ((ComponentProperty)property).OIType;
            }

            if (isPortSet)
            {
                // Ports and connectors are reset only when the type changed, which must be tested
                // before TypeNo and OtherTypeNo are overwritten below. The program file name is
                // then taken from the validated clone.
                if (validateStandardComponent.TypeNo != this.componentPropertiesDialog.TypeNo.Text || validateStandardComponent.OtherTypeNo != this.componentPropertiesDialog.OtherTypeNo.Text)
                {
                    validateStandardComponent.SetPortInformation(property);
                    validateStandardComponent.SetConnectorInformation(property);
                }
                validateStandardComponent.ProgramFileName = this.ValidateStandardComponent.ProgramFileName;
            }

            // Set only now, after the comparison above has used the old values.
            validateStandardComponent.TypeNo = this.componentPropertiesDialog.TypeNo.Text;
            validateStandardComponent.OtherTypeNo = this.componentPropertiesDialog.OtherTypeNo.Text;
            // On the commit pass Property was replaced above, so the image comes from the new
            // property; on the validation pass it comes from the edited component's current
            // property.
            if (this.selectedComponent.Property != null)
            {
                validateStandardComponent.ImageName = selectedComponent.Property.Image;
            }
        }

        private List<IComponent> UpdateOuAnAccListSequence(List<IComponent> lstOuAcc, System.Windows.Forms.ListView.ListViewItemCollection lstViewItemCollection)
        {
            // For each row in order, picks the first not yet picked component whose name equals
            // the row's Tag, or its ImageKey for a row without Tag. Components without a row are
            // dropped. Example: rows tagged "B" then "A" over components [A, B] give [B, A]. Any
            // exception returns what was picked so far.
            List<IComponent> lstSelectedOuAcc = new List<IComponent>();
            try
            {
                foreach (System.Windows.Forms.ListViewItem item in lstViewItemCollection)
                {
                    foreach (Component component in lstOuAcc)
                    {
                        if (!(lstSelectedOuAcc.Contains(component)))
                        {
                            if (((item.Tag != null) && (item.Tag.ToString() == component.Name)) || ((item.Tag == null) && (item.ImageKey == component.Name)))
                            {
                                lstSelectedOuAcc.Add(component);
                                // Breaking here maps each row to at most one component, and the
                                // Contains check keeps each component from being picked twice.
                                break;
                            }
                        }
                    }
                }
            }

            catch (System.Exception)
            {
            }

            return lstSelectedOuAcc;
        }

        public string GenerateOptionalUnitName(bool incrementCounter)
        {
            // Example: a counter at 0 yields "OptionalUnit1" and leaves the counter at 1.
            if (incrementCounter)
            {
                ouCounter++;
                return "OptionalUnit" + ouCounter.ToString();
            }
            else
            {
                ouCounterClone++;
                return "OptionalUnit" + ouCounterClone.ToString();
            }
        }

        public string GenerateAccessoryName(bool incrementCounter)
        {
            // Accessory names follow the same scheme with their own pair of counters.
            if (incrementCounter)
            {
                accCounter++;
                return "Accessory" + accCounter.ToString();
            }
            else
            {
                accCounterClone++;
                return "Accessory" + accCounterClone.ToString();
            }
        }

        public void SetBackgroudImage()
        {
            // Loads the image from the ConfigurationData folder under the start-up path, named by
            // the RESOURCE / WINDOW_BACKGROUND_IMAGE profile value, and stretches it over the
            // dialog. The Bitmap constructor throws when the file cannot be loaded.
            System.Drawing.Image image = new System.Drawing.Bitmap(string.Format("{0}\\ConfigurationData\\{1}", System.Windows.Forms.Application.StartupPath, GalroRia.ConfigurationManager.Configuration.Default.Profiles[GalroRia.ResourceManager.MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].GetValue("RESOURCE", "WINDOW_BACKGROUND_IMAGE", string.Empty)));
            this.componentPropertiesDialog.BackgroundImage = image;
            this.componentPropertiesDialog.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        }

        /// <summary>
        /// Performs matching on the passed string using wildcard string
        /// </summary>
        /// <param name="eval">String on which to perform wildcard patern matching</param>
        /// <param name="pattern">Wildcard pattern for matching</param>
        /// <param name="caseSensitive">if true case sensitive</param>
        /// <returns>returns true if match found</returns>
        public bool Match(string eval, string pattern, bool caseSensitive)
        {
            // Initial value
            bool result = false;

            // Action depending of the case sensitivity
            if (caseSensitive == false)
            {
                // Case-insensitive matching lowers both strings before the pattern is built.
                eval = eval.ToLower();
                pattern = pattern.ToLower();
            }

            // Escape '.', '(' and ')', translate the wildcards and anchor the pattern at both ends
            pattern = pattern.Replace(".", "\\.");
            // Dots are escaped before '?' turns into '.', so the dots inserted for wildcards stay
            // unescaped.
            pattern = pattern.Replace("(", "\\(");
            pattern = pattern.Replace(")", "\\)");

            // '?' matches one character and '*' any run, and \A and \z anchor the whole string.
            // Example: "AB1-*" becomes "ab1-.*", which matches "ab1-x20" but not "xab1-x20". Other
            // regex characters pass through unescaped, and a pattern that fails to parse yields
            // false through the catch.
            pattern = pattern.Replace('?', '.').Replace("*", ".*");
            pattern = @"\A" + pattern + @"\z";

            // Check
            try
            {
                result = System.Text.RegularExpressions.Regex.IsMatch(eval, pattern);
            }

            catch
            {
            }

            // Done
            return result;
        }

        #endregion Additional Methods    

        /// <summary>
        /// The values RESULT takes.
        /// </summary>
        public static class STATECODE
        {
            /// <summary>
            /// Constants with the same text as the literals assigned to RESULT, for callers to
            /// compare against.
            /// </summary>
            public const string NONE = "NONE", CANCEL = "CANCEL", NEXT = "NEXT", PREVIOUS = "PREVIOUS";
        }

        /// <summary>
        /// Up/Down action
        /// </summary>
        public enum UpDownAction
        {
            /// <summary>
            /// Move the list item Up
            /// </summary>
            UP,

            /// <summary>
            /// Move the list item Down
            /// </summary>
            DOWN
        }


    }
}
