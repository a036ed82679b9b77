/*
 * Coordinates the configuration editor as a lazily created singleton. On construction it loads
 * logger, application, template, connection-diagram and port settings from INI and XML profiles,
 * then registers with the inter-process messenger and hooks the events of the tag and
 * cross-reference editor (TCEManager). Incoming messenger messages and TCE events are turned into
 * device objects and passed to CommunicationManager. User commands from the main form run through
 * command objects, DocumentManager and DrawingManager. Error checking walks the drawn components,
 * matches each cable's attached component types and ports against configured combinations, and
 * fills the main form's error list. Shared state includes two mute flags, which stop the file
 * watchers from refreshing while the manager changes files itself, and MasterSlaveDictionary,
 * which hands out master and slave labels per cable before most saves, BOM runs and program-file
 * actions.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;

using GalroRia.Data;

using ICom;
using GalroRia.CommunicationManager;
using GalroRia.CommunicationManager.Common;
using GalroRia.CommunicationManager.DataObjects;

using GalroRia.Command;

using GalroRia.Drawing;
using GalroRia.Drawing.Interfaces;
using GalroRia.Drawing.DrawObjects;

using GalroRia.Common;
using GalroRia.Common.Types;
using GalroRia.ContextMenuHandlers;

using GalroRia.ConfigurationManager;
using GalroRia.ConfigurationManagement;
using GalroRia.ConfigurationManagement.ConfigurationDataObjects;
using AvailablePortSettings = GalroRia.ConfigurationManagement.ConfigurationDataObjects.AvailablePortSettings;

using GalroRia.EventHandlers;

using GalroRia.ResourceManager;

using GalroRia.Windows;
using Common;

using TCE;

using DevComponents.AdvTree;

namespace GalroRia
{
    public partial class WCFManager
    {
          /// <summary>
          /// Holds the single manager built on the first GetInstance call; Dispose sets it back to
          /// null so the next call builds a new one and reruns all constructor loading.
          /// </summary>
          private static WCFManager Instance;
        /// <summary>
        /// The steps run in a fixed order: the logger is configured first so later steps can log,
        /// application config is loaded before WCFProp is read from it, and the INI-based loaders
        /// run before the version check and messenger registration. Any exception ends the
        /// remaining steps without a message, so a failure early on leaves later fields such as
        /// MaxErrorCount, the product name or the messenger at their defaults.
        /// </summary>
        private WCFManager()
        {
            try
            {
                LoadLoggerConfiguration();
                documentManager = DocumentManager.GetInstance();
                GalroRia.ConfigurationManagement.ConfigurationManager.Default.LoadAppConfigData();
                WCFProp = GalroRia.ConfigurationManagement.ConfigurationManager.Default.GetWCFProp();

                LoadAppData();
                GetDialogFilter(out filter);
                // Returns at once after starting a background thread that parses the connection
                // diagram data, so the constructor does not wait for that load to finish.
                LoadConnectionDiagramXMLFileName();
                LoadPortSettingsXMLFileName();
                LoadTemplateINIData();
                LoadSystemTemplates();
                
                // The VERSION_NUMBER value decides below which product name is shown; an empty
                // value has no second dot part, so the index lookup throws and the catch ends
                // construction.
                string versionNo = ConfigurationManager.Configuration.Default.Profiles["GalroRia.ini"].GetValue("VERSION_NUMBER", "VERSION", string.Empty);

                // Only the length of the second dot-separated part matters: with "2.10" it has two
                // characters and the regular NAME is used; with "2.105" it has three and BETA_NAME
                // is used instead.
                if (versionNo.Split('.').GetValue(1).ToString().Length <= 2)
                {
                    productname = ConfigurationManager.Configuration.Default.Profiles["GalroRia.ini"].GetValue("PRODUCT", "NAME", string.Empty);
                }
                else
                {
                    productname = ConfigurationManager.Configuration.Default.Profiles["GalroRia.ini"].GetValue("PRODUCT", "BETA_NAME", string.Empty);
                }
                // Registration comes after the profiles are loaded because it reads the TCE
                // language from GalroRia.ini and sets the caption from the multi-language strings.
                RegisterICOM();
                // Caps how many entries the error list accepts; the value 1000 is used when the
                // ERRORCHECK section has no MAXCOUNT key.
                MaxErrorCount = ConfigurationManager.Configuration.Default.Profiles["GalroRia.ini"].GetValue("ERRORCHECK", "MAXCOUNT", 1000);
                tceManager.EnableCRWControls();
            }
            catch {
            }
        }

        /// <summary>
        /// Builds the manager on first use and returns the same object on every later call until
        /// Dispose clears Instance; the null check has no lock around it.
        /// </summary>
        public static WCFManager GetInstance()
        {
            if (Instance == null)
            {
                Instance = new WCFManager();
            }
            return Instance;
        }

        #region ICOM

        /// <summary>
        /// Handler for WM_UPDATE_DEVICE; the Tag argument is not read, and the result of
        /// UpdateDevice becomes the reply to the messenger.
        /// </summary>
        public bool OnUpdateDevice(ref IComSerialize Data, ref IComSerialize Tag)
        {
            return UpdateDevice(Data);
        }

        /// <summary>
        /// Passes a device sent by another application first to TCE, then on to
        /// CommunicationManager. A device with an empty key is logged and rejected with false; once
        /// past that check the method returns true even if a later step fails, after showing and
        /// logging the error. Which CommunicationManager call is made depends on how many
        /// dot-separated parts the tag file name has.
        /// </summary>
        private bool UpdateDevice(IComSerialize Data)
        {
            // The direct cast throws InvalidCastException if the payload is any other type;
            // RegisterICOM subscribes the messages that reach this method with the Device type.
            GalroRia.CommunicationManager.DataObjects.Device device = (GalroRia.CommunicationManager.DataObjects.Device)Data;

            if (string.IsNullOrEmpty(device.Key))
            {
                Logger.Default.Log(WCFLogLevel.ERROR, "Device Key is empty");
                return false;
            }
            device.Originator = "WCF";

            TCE.TCEManager.Instance.UpdateDevice(device);
            try
            {
                // A name with three or more parts, e.g. "X.MAIN.tag", is split: its middle part
                // "MAIN" becomes the program file name and "MAIN.tag" the tag file name, and the
                // device is then sent to TCE again and reported as a main device. If the middle
                // part is "HG" in any case, nothing further happens.
                if (device.TagFileName.Split('.').Length > 2)
                {
                    if (device.TagFileName.Split('.').GetValue(1).ToString().ToUpper() != "HG")
                    {
                        device.ProgramFileName = device.TagFileName.Split('.').GetValue(1).ToString();
                        device.TagFileName = device.TagFileName.Split('.').GetValue(1).ToString() + ".tag";

                        TCE.TCEManager.Instance.UpdateDevice(device);

                        CommunicationManager.CommunicationManager.Default.UpdateMainDevice(device);
                    }
                }
                else
                {
                    // Names with one or two parts instead ask TCE to fill in device properties; a
                    // null result means nothing is forwarded as an associated device.
                    Data = TCE.TCEManager.Instance.SetDeviceProp(Data);
                    if (Data != null)
                    {
                        // The properties returned by TCE are copied into the local Device object
                        // through a Serialize/DeSerialize round trip, so CommunicationManager
                        // receives its own Device type.
                        device.DeSerialize(Data.Serialize());
                        device.Originator = "WCF";
                        CommunicationManager.CommunicationManager.Default.UpdateAssociatedDevice(device);
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is shown to the user and also logged; the method still reports success
                // to the messenger.
                WCFMessageBox.Show(ex.Message);
                Logger.Default.Log(WCFLogLevel.ERROR,ex.Message);
            }
            return true; ;
        }

        /// <summary>
        /// Add messages take the same path as update messages, so adding and updating a device are
        /// handled the same way here.
        /// </summary>
        public bool OnAddDevice(ref IComSerialize Data, ref IComSerialize Tag)
        {
            return UpdateDevice(Data);
        }

        /// <summary>
        /// Reads the TCEState entry of the payload's associated data; bool.Parse accepts only
        /// "true" or "false" in any case and throws FormatException for other text, and the handler
        /// returns true whenever parsing succeeds.
        /// </summary>
        public bool OnSetTCEState(ref IComSerialize Data, ref IComSerialize Tag)
        {
            TCE.ICore.Data.IComData device = (TCE.ICore.Data.IComData)Data;
            bool tceState = bool.Parse(device.AssociatedData["TCEState"].ToString());
            return true;

        }

        /// <summary>
        /// Copies both payloads into fresh Device and CrossReference objects through
        /// Serialize/DeSerialize before removal, so CommunicationManager gets objects of its own
        /// types whatever concrete types the messenger delivered.
        /// </summary>
        public bool OnRemoveDevice(ref IComSerialize Data, ref IComSerialize oldCRef)
        {
            GalroRia.CommunicationManager.DataObjects.Device device = new GalroRia.CommunicationManager.DataObjects.Device();
            device.DeSerialize(Data.Serialize());

            GalroRia.CommunicationManager.DataObjects.CrossReference oldCrossRef = new GalroRia.CommunicationManager.DataObjects.CrossReference(); ;
            oldCrossRef.DeSerialize(oldCRef.Serialize());
            CommunicationManager.CommunicationManager.Default.RemoveDevice(device, oldCrossRef);
            return true;
        }
        /// <summary>
        /// Asks TCE to reload its cross-reference data; any exception is discarded and the handler
        /// always returns true.
        /// </summary>
        public bool OnRefreshCRW(ref IComSerialize Data, ref IComSerialize Tag)
        {
            try
            {

                tceManager.RefreshCRWData();
            }
            catch (Exception)
            {
            }
            return true;
        }
        /// <summary>
        /// The payload's value is the name of the changed program file; a payload of another type
        /// gives null from the "as" cast, and the resulting exception is swallowed, so the handler
        /// still returns true.
        /// </summary>
        public bool OnLDRProgramFileModified(ref IComSerialize Data, ref IComSerialize Tag)
        {
            try
            {
                StringCDC device = Data as StringCDC;
                SetConfigurationModified(device.Value.ToString());
            }
            catch (Exception)
            {
            }
            return true;
        }
        /// <summary>
        /// Same as the LDR handler except that the payload arrives as an IComString, which matches
        /// the type given for WM_NV_PROGRAM_FILE_MODIFIED in RegisterICOM.
        /// </summary>
        public bool OnNVProgramFileModified(ref IComSerialize Data, ref IComSerialize Tag)
        {
            try
            {
                TCE.ICore.Data.IComString device = Data as TCE.ICore.Data.IComString;
                SetConfigurationModified(device.Value.ToString());
            }
            catch (Exception)
            {
            }
            return true;
        }
        /// <summary>
        /// Looks for a program file whose FileName equals fileName exactly, including full path and
        /// case. On a match it marks both the configuration and the active document as modified,
        /// records the bare file name as the edited one, and stops. Each non-matching entry checked
        /// before the match clears IsProgramFileModified, so when nothing matches the flag ends up
        /// false, and an empty list leaves it as it was.
        /// </summary>
        private void SetConfigurationModified(string fileName)
        {
            foreach (KeyValuePair<string, ProgramFileAppInfo> keyvalue in CommunicationManager.CommunicationManager.Default.ProgramFileList)
            {
                if (keyvalue.Value.FileName == fileName)
                {
                    documentManager.ActiveDocument.systemConfiguration.Properties.IsModified = true;
                    documentManager.ActiveDocument.IsProgramFileModified = true;
                    documentManager.ActiveDocument.EditedProgramFileName = Path.GetFileName(keyvalue.Value.FileName);
                    break;
                }
                else
                {
                    documentManager.ActiveDocument.IsProgramFileModified = false;
                }
            }
        }
        /// <summary>
        /// Forwards the launched application's name to CommunicationManager; this handler has no
        /// try block, so a payload of another type causes a null reference exception that reaches
        /// the messenger.
        /// </summary>
        public bool OnApplicationLaunch(ref IComSerialize Data, ref IComSerialize Tag)
        {
            StringCDC device = Data as StringCDC;
            CommunicationManager.CommunicationManager.Default.OnApplicationLaunch(device.Value.ToString());
            
            return true;
        }
        /// <summary>
        /// The payload value is converted to a boolean flag and passed to TCE together with the
        /// payload's key, which tell it how to refresh its operand combo box.
        /// </summary>
        public bool OnRefreshOperandCombo(ref IComSerialize Data, ref IComSerialize Tag)
        {
            TCE.ICore.Data.IComString device = Data as TCE.ICore.Data.IComString;
            TCEManager.Instance.RefreshOperandCombo(Convert.ToBoolean(device.Value),device.Key); 
            return true;
        }
        /// <summary>
        /// Switches TCE's online simulating mode on for the value carried by the StringCDC payload.
        /// </summary>
        public bool OnSimulatingOn(ref IComSerialize Data, ref IComSerialize Tag)
        {
            StringCDC device = Data as StringCDC;
            TCEManager.Instance.OnLineSimulatingModeOn(device.Value); 
            return true;
        }
        /// <summary>
        /// Counterpart of OnSimulatingOn; switches the simulating mode off for the same kind of
        /// payload value.
        /// </summary>
        public bool OnSimulatingOff(ref IComSerialize Data, ref IComSerialize Tag)
        {
            StringCDC device = Data as StringCDC;
            TCEManager.Instance.OnLineSimulatingModeOff(device.Value);
            return true;
        }
        /// <summary>
        /// Creates and activates a messenger under the name "WCF", hands it to
        /// CommunicationManager, and subscribes ten message handlers, each with the payload type
        /// the messenger should build for that message. It then points TCE at its config folder,
        /// sets caption and language, and attaches handlers to six TCE events. Each call creates a
        /// new messenger and adds the TCE handlers again, so the constructor is the only place it
        /// runs in this class.
        /// </summary>
        public void RegisterICOM()
        {
            ActiveMessenger = new Messenger();

            ActiveMessenger.Activate("WCF");
            // ResolveMsg gives the messenger readable names for message ids, and MsgrError sends
            // messenger exceptions to the logger.
            ActiveMessenger.ResolveMsg = Msngr_ResolveMsg;
            ActiveMessenger.MsgrError = Msngr_Error;

            // CommunicationManager is given the same messenger object, so messages it sends and
            // the subscriptions below share one registration.
            CommunicationManager.CommunicationManager.Default.Msngr = ActiveMessenger;

            // Subscribe Only Msgs which are at GalroRia
            ActiveMessenger.SubscribeMsg((int)Messages.WM_ADD_DEVICE, new Defines.MessageHandlerDelegate(this.OnAddDevice), typeof(GalroRia.CommunicationManager.DataObjects.Device));
            ActiveMessenger.SubscribeMsg((int)Messages.WM_UPDATE_DEVICE, new Defines.MessageHandlerDelegate(this.OnUpdateDevice), typeof(GalroRia.CommunicationManager.DataObjects.Device));
            ActiveMessenger.SubscribeMsg((int)Messages.WM_REMOVE_DEVICE, new Defines.MessageHandlerDelegate(this.OnRemoveDevice), typeof(GalroRia.CommunicationManager.DataObjects.Device));
            ActiveMessenger.SubscribeMsg((int)Messages.WM_REFRESH_CRW, new Defines.MessageHandlerDelegate(this.OnRefreshCRW), typeof(TCE.ICore.Data.IComString));
            ActiveMessenger.SubscribeMsg((int)Messages.WM_REFRESH_OPERAND_COMBO, new Defines.MessageHandlerDelegate(this.OnRefreshOperandCombo), typeof(TCE.ICore.Data.IComString));
            ActiveMessenger.SubscribeMsg((int)Messages.WM_APPLICATION_LAUNCH, new Defines.MessageHandlerDelegate(this.OnApplicationLaunch), typeof(GalroRia.CommunicationManager.DataObjects.StringCDC));
            ActiveMessenger.SubscribeMsg((int)Messages.WM_SIMULATING_ON, new Defines.MessageHandlerDelegate(this.OnSimulatingOn), typeof(GalroRia.CommunicationManager.DataObjects.StringCDC));
            ActiveMessenger.SubscribeMsg((int)Messages.WM_SIMULATING_OFF, new Defines.MessageHandlerDelegate(this.OnSimulatingOff), typeof(GalroRia.CommunicationManager.DataObjects.StringCDC));
            ActiveMessenger.SubscribeMsg((int)Messages.WM_LDR_PROGRAM_FILE_MODIFIED, new Defines.MessageHandlerDelegate(this.OnLDRProgramFileModified), typeof(GalroRia.CommunicationManager.DataObjects.StringCDC));
            ActiveMessenger.SubscribeMsg((int)Messages.WM_NV_PROGRAM_FILE_MODIFIED, new Defines.MessageHandlerDelegate(this.OnNVProgramFileModified), typeof(TCE.ICore.Data.IComString));


            // TCE is given its startup configuration path and parent window handle before the
            // caption and language are set.
            SetTCEStartupPath();

            CommunicationManager.CommunicationManager.Default.SetCaption(MultiLanguage.Default.GetMLString("PROGRAM_FILE_NAME_1"));
            // The TCE language comes from the LANGUAGE section of GalroRia.ini, with an empty
            // string when the key is missing.
            CommunicationManager.CommunicationManager.Default.SetLanguage("TCE", GalroRia.ConfigurationManager.Configuration.Default.Profiles["GalroRia.ini"].GetValue("LANGUAGE", "TCE", string.Empty));

            tceManager.UpdateStatusBarMessage += new EventHandler<EventArgs>(tCEManager_UpdateStatusBarMessage);
            tceManager.DeviceChanged += new EventHandler<TCE.ICore.EvtArgs.DeviceEventArgs>(tceManager_DeviceChanged);
            tceManager.ReplaceDevice += new EventHandler<TCE.ICore.EvtArgs.DeviceEventArgs>(tceManager_ReplaceDevice);
            tceManager.RefreshCRWMessage += new EventHandler<EventArgs>(tceManager_RefreshCRWMessage);
            tceManager.CRWGridCellClick += new EventHandler<DataGridViewCellMouseEventArgs>(tceManager_CRWGridCellClick);
            // TCE calls EnableDisableFileSystemWatcher to switch the enableRaisingEvents flag,
            // which tagFileWatcher_Changed checks before refreshing.
            tceManager.enableDisableFileSystemWatcher += new TCE.TCEManager.DelegateEnableDisableFileSystemWatcher(EnableDisableFileSystemWatcher);
        }

        /// <summary>
        /// This flag and enableWCFRaisingEvents must both be true for a tag or cross-reference file
        /// change to start a refresh; TCE controls this one and the manager's own methods control
        /// the other.
        /// </summary>
        private void EnableDisableFileSystemWatcher(bool status)
        {
            enableRaisingEvents = status;
        }

        /// <summary>
        /// Converts the new and old TCE devices into CommunicationManager Device objects through
        /// Serialize/DeSerialize and reports the replacement for the program file TCE currently has
        /// selected.
        /// </summary>
        void tceManager_ReplaceDevice(object sender, TCE.ICore.EvtArgs.DeviceEventArgs e)
        {
            GalroRia.CommunicationManager.DataObjects.Device junction = new GalroRia.CommunicationManager.DataObjects.Device();
            GalroRia.CommunicationManager.DataObjects.Device oldJunction = new GalroRia.CommunicationManager.DataObjects.Device();

            junction.DeSerialize(((TCE.ICore.Data.Device)(e.ChangedDevice)).Serialize());
            oldJunction.DeSerialize(((TCE.ICore.Data.Device)(e.OldDevice)).Serialize());

            CommunicationManager.CommunicationManager.Default.ReplaceDevice(GetActiveTCEProgramFile(), junction, oldJunction);
        }

        /// <summary>
        /// Returns the working-folder path of the first component whose program file name starts
        /// with TCE's selected file; for example, a selection of "MAIN" matches "MAIN.pjw" and
        /// yields that name inside the working folder. When no component matches, the result is an
        /// empty string.
        /// </summary>
        private string GetActiveTCEProgramFile()
        {
            string tceFile = tceManager.SelectedProgramFile;
            string programFile = string.Empty;

            foreach (Component component in documentManager.ActiveDocument.GetComponnetList())
            {
                if (component.ProgramFileName.StartsWith(tceFile))
                {
                    programFile = DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder() + "\\" + Path.GetFileName(component.ProgramFileName);
                    break;
                }
            }

            return programFile;
        }

        /// <summary>
        /// Builds the selected program file's path from the working folder, the selected file name
        /// and the ".pjw" extension, then passes the click on to CommunicationManager.
        /// </summary>
        void tceManager_CRWGridCellClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            string programFileName = DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder() + "\\" + Path.GetFileName(tceManager.SelectedProgramFile) + ".pjw";
            CommunicationManager.CommunicationManager.Default.CRWGridCellClick(programFileName, sender, e);
        }

        /// <summary>
        /// A device edited inside TCE is copied into a CommunicationManager Device through
        /// Serialize/DeSerialize and sent on as an update.
        /// </summary>
        void tceManager_DeviceChanged(object sender, TCE.ICore.EvtArgs.DeviceEventArgs e)
        {
            GalroRia.CommunicationManager.DataObjects.Device device = new GalroRia.CommunicationManager.DataObjects.Device();
            device.DeSerialize(((TCE.ICore.Data.Device)(e.ChangedDevice)).Serialize());
            CommunicationManager.CommunicationManager.Default.UpdateDevice(device);
        }

        /// <summary>
        /// The status text arrives as the sender object; its ToString() result is written straight
        /// to the main form's status bar label.
        /// </summary>
        void tCEManager_UpdateStatusBarMessage(object sender, EventArgs e)
        {
            mainForm.lblStatusBar.Text = sender.ToString();
        }
        /// <summary>
        /// Turns off enableWCFRaisingEvents while cross references are refreshed, so file changes
        /// during the refresh do not start another refresh through tagFileWatcher_Changed. The
        /// component is found by Contains, unlike the StartsWith match in GetActiveTCEProgramFile,
        /// and only the first match is refreshed.
        /// </summary>
        void tceManager_RefreshCRWMessage(object sender, EventArgs e)
        {
            enableWCFRaisingEvents = false;
            string tceFile = tceManager.SelectedProgramFile;
            foreach (Component component in documentManager.ActiveDocument.GetComponnetList())
            {

                if (component.ProgramFileName.Contains(tceFile))
                {
                    string programFile = DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder() + "\\" + Path.GetFileName(component.ProgramFileName);
                    CommunicationManager.CommunicationManager.Default.RefreshCrossReference(programFile, DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder());
                    break;
                }
            }
            // Turns the watcher refresh back on; this line is skipped if RefreshCrossReference
            // throws.
            enableWCFRaisingEvents = true;
        }
        private void Msngr_Error(Exception ex)
        {
            Logger.Default.Log(ex);
        }
        /// <summary>
        /// Maps a message id to its enum member name for the messenger. Ids not listed here, such
        /// as WM_REFRESH_OPERAND_COMBO and WM_SIMULATING_ON/OFF, map to an empty string.
        /// </summary>
        private string Msngr_ResolveMsg(int MsgID)
        {
            string val = string.Empty;

            switch ((Messages)MsgID)
            {
                case Messages.WM_CREATE_PROJECT:
                    val = "WM_CREATE_PROJECT";
                    break;

                case Messages.WM_UPDATE_DEVICE:
                    val = "WM_UPDATE_DEVICE";
                    break;

                case Messages.WM_SAVE_PROJECT:
                    val = "WM_SAVE_PROJECT";
                    break;

                case Messages.WM_CLOSE_PROJECT:
                    val = "WM_CLOSE_PROJECT";
                    break;

                case Messages.WM_ADD_DEVICE:
                    val = "WM_ADD_DEVICE";
                    break;

                case Messages.WM_REMOVE_DEVICE:
                    val = "WM_REMOVE_DEVICE";
                    break;

                case Messages.WM_OPEN_PROJECT:
                    val = "WM_OPEN_PROJECT";
                    break;

                case Messages.WM_SAVEAS_PROJECT:
                    val = "WM_SAVEAS_PROJECT";
                    break;
                case Messages.WM_GET_MODEL_TYPE:
                    val = "WM_GET_MODEL_TYPE";
                    break;
                case Messages.WM_GET_TAG_FILES:
                    val = "WM_GET_TAG_FILES";
                    break;
                case Messages.WM_LDR_PROGRAM_FILE_MODIFIED:
                    val = "WM_LDR_PROGRAM_FILE_MODIFIED";
                    break;
                case Messages.WM_UPDATE_PROGRAM_FILE:
                    val = "WM_UPDATE_PROGRAM_FILE";
                    break;
                case Messages.WM_REPLACE_DEVICE:
                    val = "WM_REPLACE_DEVICE";
                    break;
                case Messages.WM_APPLICATION_LAUNCH:
                    val = "WM_APPLICATION_LAUNCH";
                    break;
                case Messages.WM_COMPONENT_TYPE_CHANGED:
                    val = "WM_COMPONENT_TYPE_CHANGED";
                    break;
                case Messages.WM_NV_PROGRAM_FILE_MODIFIED:
                    val = "WM_NV_PROGRAM_FILE_MODIFIED";
                    break;
                case Messages.WM_REFRESH_CRW:
                    val = "WM_REFRESH_CRW";
                    break;
                case Messages.WM_AUTOSAVE_PROJECT:
                    val = "WM_AUTOSAVE_PROJECT";
                    break;
                case Messages.WM_SET_AUTOSAVE_BACKUP_PATH:
                    val = "WM_SET_AUTOSAVE_BACKUP_PATH";
                    break;
                default:
                    val = string.Empty;
                    break;
            }

            return val;
        } 
        #endregion

        #region DataFields

        #region public
        /// <summary>
        /// Limits how many entries AddErrorToInfoWindow puts in the error list; the constructor
        /// loads it from GalroRia.ini.
        /// </summary>
        public int MaxErrorCount
        {
            get { return maxErrorCount; }
            set { maxErrorCount = value; }
        }
       /// <summary>
       /// Set once in the constructor to the regular or beta product name, depending on the version
       /// number's second part.
       /// </summary>
       public string ProductName
        {
            get{
              return productname;
            }
        }
        /// <summary>
        /// Passed as the initial state of SaveAsFile's command.
        /// </summary>
        public string OriginalFileName
        {
            get { return originalFileName; }
            set { originalFileName = value; }
        }
        public bool Closed
        {
            get { return closed; }
        }
        public string Filter
        {
            get { return filter; }
        }
        /// <summary>
        /// Reads and writes straight through WCFProp, so a grid change is held in the same object
        /// the configuration manager loaded.
        /// </summary>
        public GridSettings GridSetting
        {
            get { return WCFProp.GridSetting; }
            set { WCFProp.GridSetting = value; }
        }
        public Dictionary<string, SystemTemplate> SystemTemplates
        {
            get { return systemtemplates; }
        }
        /// <summary>
        /// Setting a drawing manager runs InitializeDrawingManager, which applies zoom, grid and
        /// display settings, subscribes mouse and key events, and builds the context menu handler.
        /// MainForm must already be set because that step attaches its hover handlers, and each new
        /// assignment subscribes the site's events again.
        /// </summary>
        public DrawingManager DrawingManager
        {
            get { return drawingManager; }
            set 
            { 
                drawingManager = value;
                InitializeDrawingManager();
            }
        }
        public OptionSettings OptionSetting
        {
            get { return WCFProp.OptionsSetting; }
            set { WCFProp.OptionsSetting = value; }
        }
        public WCFProp WCFProp
        {
            get { return wcfProp; }
            set { wcfProp = value; }
        }
        public bool CloseForcefully
        {
            get { return closeForcefully; }
        }

        public bool IsAutoSaveEnabled
        {
            get{
                return isAutoSaveEnabled;
            }
            set
            {
                isAutoSaveEnabled = value;
            }
        }
        /// <summary>
        /// Needs menuhandler, which is only built when DrawingManager is assigned, so
        /// DrawingManager must be set before ProgramManager. The setter also makes right-clicks on
        /// the program tree go to OnNodeClick.
        /// </summary>
        public ProgramManager ProgramManager
        {
            get { return programManager; }
            set 
            { 
                programManager = value;
                programManager.trvProgramManager.NodeMouseClick += new TreeNodeMouseClickEventHandler(OnNodeClick);
                menuhandler.ProgramManager = value;
                menuhandler.ProgramManagerMenuHandler = new ProgramManagerWindowContextMenuHandler.ClickHandler(programManager.OnContextMenuClick);
            }
        }
        
        public frmWCFMain MainForm
        {
            get { return mainForm; }
            set { mainForm = value; }
        }
        /// <summary>
        /// Each display flag is stored in WCFProp and the whole display setting is pushed to the
        /// drawing manager at once, so DrawingManager must be set before any of these four setters
        /// is used.
        /// </summary>
        public bool ShowName
        {
            get
            {
                return wcfProp.DisplaySetting.ShowName;
            }
            set
            {
                wcfProp.DisplaySetting.ShowName = value;
                drawingManager.UpdateDisplaySettings(WCFProp.DisplaySetting);
            }
        }
       public bool ShowType
        {
            get
            {
                return wcfProp.DisplaySetting.ShowType;
            }
            set
            {
                wcfProp.DisplaySetting.ShowType = value;
                drawingManager.UpdateDisplaySettings(WCFProp.DisplaySetting);
            }
        }
       public bool ShowProgramFileName
       {
           get
           {
               return wcfProp.DisplaySetting.ShowProgramFileName;
           }
           set
           {
               wcfProp.DisplaySetting.ShowProgramFileName = value;
               drawingManager.UpdateDisplaySettings(WCFProp.DisplaySetting);
           }
       }

       public bool ShowGrid
       {
           get
           {
               return wcfProp.DisplaySetting.ShowGrid;
           }
           set
           {
               wcfProp.DisplaySetting.ShowGrid = value;
               drawingManager.UpdateDisplaySettings(WCFProp.DisplaySetting);
           }
       }

        /// <summary>
        /// Wraps the msngr field; RegisterICOM assigns it and shares the same object with
        /// CommunicationManager.
        /// </summary>
        private Messenger ActiveMessenger
        {
            get { return msngr; }
            set { msngr = value; }
        }

        public TagFileManager TagManager
        {
            get { return tagManager; }
            set { tagManager = value; }
        }

       /// <summary>
       /// The field initializer runs before the constructor body, which then fetches the same
       /// DocumentManager instance again.
       /// </summary>
       public DocumentManager documentManager = DocumentManager.GetInstance();
        public delegate bool MessageHandlerDelegate(ref ISerialize Data, ref ISerialize Tag);
        /// <summary>
        /// Tracks, per multi-cable name, whether a master label has been handed out and which slave
        /// number comes next; SetMasterSlaveData fills it, ModifyMasterSlave lowers it, and
        /// SetDefaultMasterSlave resets it for detached cables.
        /// </summary>
        public Dictionary<string, MasterSlaveData> MasterSlaveDictionary = new Dictionary<string, MasterSlaveData>();
        public delegate void OnGridSettings(object obj, EventArgs e);
        public enum FileType { HTML, PDF, XML, CSV, TXT }
        /// <summary>
        /// SlaveCount starts at 1, so the first slave label on a cable is PortList.Slave followed
        /// by "1".
        /// </summary>
        public class MasterSlaveData
        {
            public bool MasterSet = false;
            public int SlaveCount = 1;
        }

        /// <summary>
        /// ExportBOMToFile picks these delimiters by the save dialog's filter index: tab for index
        /// 1, comma for 2 and semicolon for 3.
        /// </summary>
        public const string TAB_DELIMITER = "\t";
        public const string COMMA_DELIMITER = ",";
        public const string SEMICOL_DELIMITER = ";";
        /// <summary>
        /// Protocol that SetMasterSlaveData gives to any port whose master/slave label starts with
        /// SLAVE.
        /// </summary>
        private const string OILINKSLAVE = "O/I Link Slave";
        private const string SLAVE = "Slave";
        #endregion




        #region private

        /// <summary>
        /// Dialog filter string built once by GetDialogFilter in the constructor and read through
        /// Filter.
        /// </summary>
        private string filter = string.Empty;
        private string originalFileName = string.Empty;
        private bool closeForcefully = false;
        private string productname = string.Empty;
        /// <summary>
        /// Handles cut, copy, paste, clear and delete whenever the program manager tree does not
        /// have focus; see GetMenuHandler.
        /// </summary>
        private SystemConfigurationHandler sysConfigMenuHandler = new SystemConfigurationHandler();
        private Dictionary<string, SystemTemplate> systemtemplates = new Dictionary<string, SystemTemplate>();
        /// <summary>
        /// Scratch holder that several methods overwrite through GetStandardComponentProperties
        /// before reading ComponentDialogInfo.ConfigurePort.
        /// </summary>
        private ComponentProperties standardComponentProperties = new ComponentProperties();
        public TCE.TCEManager tceManager = TCE.TCEManager.Instance;
        private GalroRia.Drawing.DrawingManager drawingManager;
        private GalroRia.Windows.ProgramManager programManager;
        private frmWCFMain mainForm;
        private WCFProp wcfProp;
        private bool isAutoSaveEnabled=false;
        private ContextMenuHandler menuhandler;
        private bool closed;

        /// <summary>
        /// Background thread started by LoadConnectionDiagramXMLFileName; the thread clears this
        /// field itself when it finishes, unless a newer thread has replaced it.
        /// </summary>
        private Thread connectionDiagramThread;
        /// <summary>
        /// These fields are written by FetchSecondaryComponentInfo and read by the
        /// GetAvailablePorts call that follows it. When the port's cable is neither kind of cable
        /// component, they keep the values left from the previous port.
        /// </summary>
        private IComponent cableComponent;
        private string networkType = string.Empty;
        private string SecondaryComponentType = string.Empty;
        private string SecondaryComponentTypeNo = string.Empty;
        /// <summary>
        /// Output of the latest GetAvailablePorts call; SetPortData and SetMasterSlaveData read it,
        /// so each must run right after the call for the same port.
        /// </summary>
        private AvailablePortSettings.PortsAvailable PortList = new AvailablePortSettings.PortsAvailable();
        private MultiCableComponent cable;
        private int maxErrorCount;
        /// <summary>
        /// Count of errors added in the current check; ProcessErrorCheck resets it and
        /// DisplayErrorMessage reports it.
        /// </summary>
        private int errorCount;
        /// <summary>
        /// Set by CheckPowerSupply when any supply's total load exceeds its capacity; cleared at
        /// the start of each check.
        /// </summary>
        private bool isPowerSupplyOverloaded;
        private Messenger msngr;
        private TagFileManager tagManager = new TagFileManager();
        
        /// <summary>
        /// Controlled by TCE through EnableDisableFileSystemWatcher.
        /// </summary>
        private bool enableRaisingEvents = true;
        /// <summary>
        /// Controlled by this manager around its own file operations; CloseFile turns it off and
        /// leaves it off until another method turns it back on.
        /// </summary>
        private bool enableWCFRaisingEvents = true;
        /// <summary>
        /// Remember the last file path that started a CRW refresh and when, so
        /// tagFileWatcher_Changed can drop repeat events for 8 seconds.
        /// </summary>
        private string latestRefreshedFile = string.Empty;
        private DateTime latestRefreshedDataTime = DateTime.Now;
        /// <summary>
        /// Load records of the power supplies, rebuilt by each ProcessErrorCheck or
        /// ProcessPowerSupplyErrorCheck run.
        /// </summary>
        private List<PowerSupplyComponent> PowerSupplies = new List<PowerSupplyComponent>();
        #endregion

        #endregion

        #region Initialization

        /// <summary>
        /// Registers the template INI named by the TEMPLATEINI_0 string as a profile whose file
        /// sits under ConfigurationData in the startup folder, and reads it. If registration fails
        /// nothing happens; if the file is missing, only a message is shown and the profile stays
        /// unread when LoadSystemTemplates reads from it next.
        /// </summary>
        private void LoadTemplateINIData()
        {
            string templateIni = MultiLanguage.Default.GetMLString("TEMPLATEINI_0");

            if (templateIni != string.Empty && ConfigurationManager.Configuration.Default.SetProfileInfo(ConfigurationManager.ConfigType.INI, templateIni))
            {
                ConfigurationManager.Configuration.Default.Profiles[templateIni].Name = string.Format("{0}\\ConfigurationData\\{1}", Application.StartupPath, templateIni);

                if (File.Exists(ConfigurationManager.Configuration.Default.Profiles[templateIni].Name))
                {
                    ConfigurationManager.Configuration.Default.Profiles[templateIni].Read();
                }
                else
                {
                    WCFMessageBox.Show(MultiLanguage.Default.GetMLString("TEMPLATEINI_DOES_NOT_EXI_0"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.QUESTION, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
                }
            }
        }

        /// <summary>
        /// Only clears the static instance; the disposing argument is not read, and the next
        /// GetInstance call runs the whole constructor again.
        /// </summary>
        public void Dispose(bool disposing)
        {
            Instance = null;
        }

        /// <summary>
        /// Applies the saved zoom, grid and display settings to the new drawing manager, subscribes
        /// its site events, and rebuilds the context menu handler around it. Double-click edits of
        /// components are sent back to EditComponent, so they enter the undo history like other
        /// edits.
        /// </summary>
        private void InitializeDrawingManager()
        {
            drawingManager.Zoom(WCFProp.ZoomScale);
            drawingManager.UpdateGridSettings(GridSetting);
            drawingManager.UpdateDisplaySettings(WCFProp.DisplaySetting);
            SubscribeEvents();

            menuhandler = new ContextMenuHandler();
            menuhandler.DrawingManager = drawingManager;
            menuhandler.SysConfigContextMenuHandler = new SystemConfigurationWindowContextMenuHandler.ClickHandler(drawingManager.OnContextMenuClick);
            menuhandler.SubscribeEvents(new EventHandler(MainForm.HoverMouse), new EventHandler(MainForm.LeaveMouse));

            drawingManager.DelegateForEditComponent = new GalroRia.Drawing.DelegateEditComponent(EditComponent);
        }

        /// <summary>
        /// MouseDown and MouseUp both go to OnDrawingManagerMouseClick, so one click updates the
        /// menu and UI state twice, once on press and once on release.
        /// </summary>
        private void SubscribeEvents()
        {
            drawingManager.DrawSite.MouseDoubleClick += new MouseEventHandler(OnDrawingManagerDoubleClick);
            drawingManager.DrawSite.MouseDown += new MouseEventHandler(OnDrawingManagerMouseClick);
            drawingManager.DrawSite.MouseUp += new MouseEventHandler(OnDrawingManagerMouseClick);
            drawingManager.DrawSite.KeyUp += new KeyEventHandler(OnDrawingManagerKeyUp);
        }

        /// <summary>
        /// Key releases on the drawing site also refresh the context menu and UI state, through the
        /// same path as mouse clicks.
        /// </summary>
        private void OnDrawingManagerKeyUp(object sender, KeyEventArgs e)
        {
            OnDrawingManagerClick(sender, new EventArgs());
        }

        /// <summary>
        /// Registers the companion apps in a fixed order: WINDLDR, TCE, NV2, GALRORIA. Only
        /// the TCE path is made relative to the startup folder.
        /// </summary>
        private void LoadAppData()
        {
            string iniFile = MultiLanguage.Default.GetMLString("GALRORIA_INI_0");
            List<AppData> appList = new List<AppData>();

            AppData appData = new AppData();
            appData.AppName = ConfigurationManager.Configuration.Default.Profiles[iniFile].GetValue(ApplicationTypes.WINDLDR.ToString(), "APPNAME", string.Empty);
            appData.AppPath = ConfigurationManager.Configuration.Default.Profiles[iniFile].GetValue(ApplicationTypes.WINDLDR.ToString(), "APPPATH", string.Empty);
            appList.Add(appData);

            appData.AppName = ConfigurationManager.Configuration.Default.Profiles[iniFile].GetValue(ApplicationTypes.TCE.ToString(), "APPNAME", string.Empty);
            appData.AppPath = GetAbsolutePath(ConfigurationManager.Configuration.Default.Profiles[iniFile].GetValue(ApplicationTypes.TCE.ToString(), "APPPATH", string.Empty));
            appList.Add(appData);

            appData.AppName = ConfigurationManager.Configuration.Default.Profiles[iniFile].GetValue(ApplicationTypes.NV2.ToString(), "APPNAME", string.Empty);
            appData.AppPath = ConfigurationManager.Configuration.Default.Profiles[iniFile].GetValue(ApplicationTypes.NV2.ToString(), "APPPATH", string.Empty);
            appList.Add(appData);

            appData.AppName = ConfigurationManager.Configuration.Default.Profiles[iniFile].GetValue(ApplicationTypes.GALRORIA.ToString(), "APPNAME", string.Empty);
            appData.AppPath = ConfigurationManager.Configuration.Default.Profiles[iniFile].GetValue(ApplicationTypes.GALRORIA.ToString(), "APPPATH", string.Empty);
            appList.Add(appData);

            // The collected list replaces CommunicationManager's application list.
            CommunicationManager.CommunicationManager.Default.AppList = appList;
        }

        /// <summary>
        /// Plain concatenation with a backslash: "TCE\TCE.exe" becomes the startup folder followed
        /// by "\TCE\TCE.exe", and an empty input gives the startup folder with a trailing
        /// backslash.
        /// </summary>
        private string GetAbsolutePath(string relativePath)
        {
            string absolutePath = relativePath;
            try
            {
                absolutePath = Application.StartupPath + "\\" + relativePath;
            }
            catch
            {
            }
            return absolutePath;
        }

        /// <summary>
        /// Copies the LoggerConfig values into a LoggerInfo and installs it globally; the
        /// constructor calls this first so that every later step can log.
        /// </summary>
        private void LoadLoggerConfiguration()
        {
            LoggerInfo loggerInfo = new LoggerInfo();
            loggerInfo.IsLoggingEnabled = LoggerConfig.IsLoggingEnabled;
            loggerInfo.LoggerType = LoggerConfig.TYPE;
            loggerInfo.LogLevel = LoggerConfig.LOGLEVEL;
            loggerInfo.LogFileName = LoggerConfig.FileName;
            loggerInfo.LogMachineName = LoggerConfig.MachineName;
            loggerInfo.LogApplicationName = LoggerConfig.LogName;
            Logger.LoggerInfo = loggerInfo;
        }

        /// <summary>
        /// Builds the open-file dialog filter from the NV2_FILEEXTENSION and WINDLDR_FILEEXTENSION
        /// sections, keeping only values that start with a dot. With NV values ".a" and ".b" the
        /// first pair reads "NV Program Files (*.a;*.b)|*.a;*.b", and the WindLDR pair is joined on
        /// with "|". If a section has no dot-prefixed value, LastIndexOf returns -1, Remove throws,
        /// and the catch logs it, leaving FileFilter with whatever was complete before.
        /// </summary>
        private void GetDialogFilter(out string FileFilter)
        {
            FileFilter = string.Empty;
            try
            {
                ConfigurationManager.Section nvSection = ConfigurationManager.Configuration.Default.Profiles[MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].GetSection("NV2_FILEEXTENSION");
                string description = "NV Program Files (";
                string pattern = "|";

                foreach (string extension in nvSection.KeyValueItem.Values)
                {
                    if (extension.StartsWith("."))
                    {
                        description = description + "*" + extension + ";";
                        pattern = pattern + "*" + extension + ";";
                    }
                }
                // Drops the trailing semicolon from the description and pattern before closing the
                // parenthesis.
                description = description.Remove(description.LastIndexOf(";"));
                description += ")";
                pattern = pattern.Remove(pattern.LastIndexOf(";"));
                FileFilter = description + pattern;

                description = "WindLDR Program Files (";
                pattern = "|";

                ConfigurationManager.Section ldrSection = ConfigurationManager.Configuration.Default.Profiles[MultiLanguage.Default.GetMLString("GALRORIA_INI_0")].GetSection("WINDLDR_FILEEXTENSION");
                foreach (string extension in ldrSection.KeyValueItem.Values)
                {
                    if (extension.StartsWith("."))
                    {
                        description = description + "*" + extension + ";";
                        pattern = pattern + "*" + extension + ";";
                    }
                }
                description = description.Remove(description.LastIndexOf(";"));
                description += ")";
                pattern = pattern.Remove(pattern.LastIndexOf(";"));
                // A "|" separates the two description/pattern pairs, as the Windows Forms filter
                // format requires.
                FileFilter = FileFilter + "|" + description + pattern;
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.FATAL, ex.Message);
            }
        }

        #endregion

        #region Document Commands

        public void OpenFile(string FileName)
        {
            IFileCommand openFile = new OpenFileCommand();
            openFile.SetState(FileName);
            openFile.Execute();
        }

        /// <summary>
        /// Saves the application config, then shuts down communication with the other applications,
        /// then writes the recent-files list.
        /// </summary>
        public void Close()
        {
            GalroRia.ConfigurationManagement.ConfigurationManager.Default.UpdateAppConfigData();
            CommunicationManager.CommunicationManager.Default.ShutDown();
            documentManager.UpdateMRUINIFile();
        }

        public bool ReOpenFile(string filePath, string applicationStartUpPath)
        {
            return documentManager.ReOpenDocument(filePath, applicationStartUpPath);
        }

        /// <summary>
        /// Returns the .wcf recovery files at the top level of a fixed subfolder of the roaming
        /// application data folder, after removing orphan folders there; if the folder is missing
        /// the list is empty.
        /// </summary>
        public List<string> GetRecoveryFilesList()
        {
            string backupFolder = string.Format("{0}{1}", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "\\Talvinia\\WindCFG");
            List<string> recoveryFiles = new List<string>();

            if (Directory.Exists(backupFolder))
            {
                CleanBackupFolder(backupFolder);
                recoveryFiles = new List<string>(Directory.GetFiles(backupFolder, "*.wcf", SearchOption.TopDirectoryOnly));
            }
            return recoveryFiles;
        }

        /// <summary>
        /// Deletes, with everything in it, each subfolder whose name doesn't match the base name of
        /// a .wcf file in the same folder: with "A.wcf" present, folder "A" stays and folder "B" is
        /// removed. The first failure is logged and ends the remaining deletions.
        /// </summary>
        public void CleanBackupFolder(string fPath)
        {
            try
            {
                List<string> folders = new List<string>(Directory.GetDirectories(fPath, "*.*", SearchOption.TopDirectoryOnly));
                List<string> files = new List<string>(Directory.GetFiles(fPath, "*.wcf", SearchOption.TopDirectoryOnly));
                List<string> fileNames = new List<string>();

                foreach (string file in files)
                {
                    fileNames.Add(Path.GetFileNameWithoutExtension(file));
                }

                foreach (string folder in folders)
                {
                    if (!fileNames.Contains(Path.GetFileName(folder)))
                    {
                        Directory.Delete(folder, true);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }

        public bool CheckProgramFileExistance()
        {
            return false;
        }

        /// <summary>
        /// Default ports and master/slave labels are filled in before the save command runs, so the
        /// saved file holds them. The tag-comment flag is cleared whatever the outcome, and the
        /// command's fileSaved result is returned.
        /// </summary>
        public bool SaveFile(string fileName)
        {
            SaveFileCommand saveFile = new SaveFileCommand();
            saveFile.SetState(fileName);
            SetDefaultPortForSelectedConnection();
            SetDefaultMasterSlave();
            saveFile.Execute();
            documentManager.IsTagCommentModified = false;

            return saveFile.fileSaved;
        }

        /// <summary>
        /// Unlike SaveFile, only default ports are filled in before the autosave; master/slave
        /// labels are not assigned here.
        /// </summary>
        public void AutoSaveFile()
        {
            IFileCommand autoSaveFile = new AutoSaveFileCommand();
            SetDefaultPortForSelectedConnection();
            autoSaveFile.Execute();
            documentManager.IsTagCommentModified = false;
        }

        /// <summary>
        /// The command starts from originalFileName; default ports and master/slave labels are
        /// filled in first, as in SaveFile.
        /// </summary>
        public void SaveAsFile()
        {
            IFileCommand saveAsFile = new SaveAsFileCommand();
            saveAsFile.SetState(originalFileName);
            SetDefaultPortForSelectedConnection();
            SetDefaultMasterSlave();
            saveAsFile.Execute();
        }

        public void PrintSystemConfiguration()
        {
            IFileCommand printFile = new PrintFileCommand();
            printFile.Execute();
        }

        public bool IsConfigurationAlredySaved()
        {
            return false;
        }

        public void PrepareConfigurationFolder()
        {
        }

        public void EditStandardComponent()
        {
        }

        public void CheckIfPasswordProtected()
        {
        }

        public bool ValidatePassword()
        {
            return false;
        }

        public void ReadFileInfo()
        {
        }

        /// <summary>
        /// After the new document is created and the drawing area is brought to front,
        /// CommunicationManager's program file list is emptied so entries from the previous
        /// document do not remain.
        /// </summary>
        public void NewFile(string DefaultPath)
        {
            IFileCommand newFile = new NewFileCommand();
            newFile.SetState(DefaultPath);
            newFile.Execute();
            mainForm.BringToFrontDocksite();
            CommunicationManager.CommunicationManager.Default.ProgramFileList.Clear();
        }

        /// <summary>
        /// Continues only if the close command reports the document closed; then a new file is
        /// created in the default path, the template command runs, and the working path and its
        /// file watchers are set for the new document.
        /// </summary>
        public void SystemTemplate()
        {
            CloseFileCommand closeFileCommand = new CloseFileCommand();
            closeFileCommand.Execute();

            if (closeFileCommand.DocumentClosed)
            {
                NewFile(OptionSetting.DefaultPath);
                IFileCommand systemTemplate = new SystemTemplateCommand();
                systemTemplate.Execute();
                SetWorkingPath();
            }
        }

        /// <summary>
        /// Fills default ports and master/slave labels, then asks DocumentManager for the BOM list.
        /// On InvalildConfiguration the info window is shown and the error check rerun: if it finds
        /// errors the user must confirm with OK to go on, and if it finds none generation goes on
        /// without asking, using bomList as it stands after the exception. Any other exception
        /// shows the generic invalid-configuration message.
        /// </summary>
        public void PrepareBOM()
        {
            try
            {
                ArrayList bomList = new ArrayList();
                string sysConfigName = string.Empty;
                MainForm.errorListView.Items.Clear();

                try
                {
                    SetDefaultPortForSelectedConnection();
                    SetDefaultMasterSlave();
                    documentManager.PrepareBOM(out bomList, out sysConfigName, false);
                }
                catch (InvalildConfiguration ex)
                {
                    Logger.Default.Log(WCFLogLevel.WARNING, ex.ToString());
                    ToggleInfoWindowDisplay();

                    if (ProcessErrorCheck(false, true))
                    {
                        DialogResult result = WCFMessageBox.Show(MultiLanguage.Default.GetMLString("INVALID_CONFIGURATION_CAN_1"), WCFMessageBox.BUTTON.OKCANCEL, WCFMessageBox.CODE.WARNING, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
                        if (result != DialogResult.OK)
                        {
                            return;
                        }
                    }
                }
                GenerateBOMFile(bomList, sysConfigName);
            }
            catch
            {
                WCFMessageBox.Show(MultiLanguage.Default.GetMLString("INVALID_CONFIGURATION_CAN_0"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.QUESTION, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
            }
        }

        /// <summary>
        /// Only ever makes the info window visible; it never hides it, despite being called before
        /// each error listing.
        /// </summary>
        public void ToggleInfoWindowDisplay()
        {
            if (!MainForm.infoWindowDockContainer.Visible)
            {
                MainForm.infoWindowDockContainer.Visible = true;
            }
        }

        /// <summary>
        /// Validates in the same way as PrepareBOM, but here export goes on when the rerun check
        /// finds no errors or when the user confirms. The save dialog then opens, and a file is
        /// written only when the user picks OK and the BOM list has at least one entry; any
        /// exception is logged.
        /// </summary>
        public void ExportBOM()
        {
            try
            {
                bool canExport = false;
                ArrayList bomList = new ArrayList();
                string sysConfigName = string.Empty;
                MainForm.errorListView.Items.Clear();

                try
                {
                    SetDefaultPortForSelectedConnection();
                    SetDefaultMasterSlave();
                    documentManager.PrepareBOM(out bomList, out sysConfigName, false);
                    canExport = true;
                }
                catch (InvalildConfiguration ex)
                {
                    Logger.Default.Log(WCFLogLevel.WARNING, ex.Message);
                    ToggleInfoWindowDisplay();

                    if (ProcessErrorCheck(false, true))
                    {
                        DialogResult result = WCFMessageBox.Show(MultiLanguage.Default.GetMLString("INVALID_CONFIGURATION_CAN_1"), WCFMessageBox.BUTTON.OKCANCEL, WCFMessageBox.CODE.WARNING, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
                        if (result == DialogResult.OK)
                        {
                            canExport = true;
                        }
                    }
                    else
                    {
                        canExport = true;
                    }
                }

                if (canExport)
                {
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    saveFileDialog.Filter = MultiLanguage.Default.GetMLString("SAVE_AS_FILTER_0");
                    saveFileDialog.FilterIndex = 1;

                    if (saveFileDialog.ShowDialog() == DialogResult.OK && bomList != null && bomList.Count > 0)
                    {
                        ExportBOMToFile(bomList, saveFileDialog.FilterIndex, saveFileDialog.FileName, sysConfigName);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }

        /// <summary>
        /// Maps the save dialog's one-based filter index to a format: 1 writes tab-separated TXT, 2
        /// comma-separated CSV, 3 semicolon-separated CSV; any other index writes nothing.
        /// </summary>
        private void ExportBOMToFile(ArrayList BOMList, int index, string fileName, string sysConfigName)
        {
            switch (index)
            {
                case 1:
                    ExportBOMFile(BOMList, fileName, FileType.TXT, sysConfigName, TAB_DELIMITER);
                    break;
                case 2:
                    ExportBOMFile(BOMList, fileName, FileType.CSV, sysConfigName, COMMA_DELIMITER);
                    break;
                case 3:
                    ExportBOMFile(BOMList, fileName, FileType.CSV, sysConfigName, SEMICOL_DELIMITER);
                    break;
            }
        }

        /// <summary>
        /// Writes the BOM to a fixed file under ConfigurationData, named by the BOMHTML_0 string,
        /// and opens it with the system viewer only if the file exists afterwards.
        /// </summary>
        private void GenerateBOMFile(ArrayList BOMList, string SysConfigName)
        {
            string bomFile = string.Format("{0}\\ConfigurationData\\{1}", Application.StartupPath, MultiLanguage.Default.GetMLString("BOMHTML_0"));
            FileGenerator fileGenerator = new FileGenerator(FileType.XML);
            fileGenerator.GetBom(BOMList, SysConfigName, bomFile);

            if (File.Exists(bomFile))
            {
                Program.OpenDocument(bomFile);
            }
        }

        private void ExportBOMFile(ArrayList BOMList, string FilePath, FileType fileType, string SysConfigName, string Delimeter)
        {
            FileGenerator fileGenerator = new FileGenerator(fileType);
            fileGenerator.ExportBom(BOMList, SysConfigName, FilePath, Delimeter);
        }

        public void ShowMessage()
        {
        }

        public void CreateDefaultConfiguration()
        {
        }

        public void SaveConfigurationAs()
        {
        }

        /// <summary>
        /// Turns enableWCFRaisingEvents off and does not turn it back on, so watcher refreshes stay
        /// off until a method such as EditProgramFile or SaveTagFiles sets the flag again. Clears
        /// the electricity consumption tree and returns whether the close command closed the
        /// document.
        /// </summary>
        public bool CloseFile()
        {
            enableWCFRaisingEvents = false;
            CloseFileCommand closeFileCommand = new CloseFileCommand();
            closeFileCommand.Execute();
            mainForm.treeElectricityConsumption.Nodes.Clear();
            return closeFileCommand.DocumentClosed;
        }

        public bool IsConfigurationModified()
        {
            return false;
        }

        public void UnloadConfiguration()
        {
        }

        public void SetMode()
        {
        }

        /// <summary>
        /// The edit is added to the undo history before it runs, so it can be undone like drawing
        /// operations.
        /// </summary>
        public void EditComponent(IComponent component)
        {
            ICommand editCommand = new EditCommand();
            editCommand.SetState(component);
            UndoRedoManager.Default.AddCommand(editCommand);
            editCommand.Execute();
        }

        public bool CheckIfStandardComponent()
        {
            return false;
        }

        #endregion

        #region Program File Commands

        /// <summary>
        /// Opens a program file for editing in its application, or creates it when it doesn't
        /// exist. A bare name such as "MAIN.pjw" is looked up in the working folder, and the backup
        /// copy path is always in the backup working folder. If neither the working-folder file nor
        /// the given path exists, the file is created only when exactly one component uses it. A
        /// bare name missing from the working folder but present relative to the process's current
        /// directory matches neither branch, so nothing opens.
        /// </summary>
        public void EditProgramFile(string ProgramFileName)
        {
            string programFile = ProgramFileName;
            MainForm.errorListView.Items.Clear();

            try
            {
                // Mutes the watcher refresh while the file is prepared; the finally block turns it
                // back on even after an error or the early return.
                enableWCFRaisingEvents = false;
                string directoryName = Path.GetDirectoryName(ProgramFileName);
                string workingFile = ProgramFileName;
                string backupFile = string.Format("{0}\\{1}", documentManager.ActiveDocument.GetBackUpWorkingFolder(), Path.GetFileName(ProgramFileName));

                if (string.IsNullOrEmpty(directoryName))
                {
                    workingFile = DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder() + "\\" + Path.GetFileName(ProgramFileName);
                }

                // Default ports and master/slave labels are filled in before the file is opened or
                // created.
                SetDefaultPortForSelectedConnection();
                SetDefaultMasterSlave();

                if (File.Exists(workingFile))
                {
                    programFile = workingFile;
                    // SetWorkingPath also creates new file watchers on the working folder before
                    // CommunicationManager opens the file.
                    SetWorkingPath();
                    CommunicationManager.CommunicationManager.Default.EditProgramFile(programFile, backupFile, IsAutoSaveEnabled);
                }
                else if (!File.Exists(programFile))
                {
                    List<string> associatedComponents = DocumentManager.GetInstance().ActiveDocument.GetAssociatedComponent(programFile);

                    // With zero or several associated components there is no single component to
                    // build the file from, so a message is shown and the method returns.
                    if (associatedComponents.Count == 1)
                    {
                        CreateNewProgramFile(associatedComponents[0]);
                    }
                    else
                    {
                        WCFMessageBox.Show(MultiLanguage.Default.GetMLString("CANT_CREATE_PROGRAM_FILE"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.QUESTION, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
                        return;
                    }
                }

                // The cross-reference window is docked whenever its bar is visible or set to
                // auto-hide.
                if (MainForm.CrwBar.Visible || MainForm.CrwBar.AutoHide)
                {
                    MainForm.DockCRWWindow();
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
            finally
            {
                enableWCFRaisingEvents = true;
            }
        }

        /// <summary>
        /// Saves through CommunicationManager, then creates an RPL file for each component program
        /// file found in the working folder; entries whose file is missing are skipped.
        /// </summary>
        public void SaveProgramFile()
        {
            SetWorkingPath();
            CommunicationManager.CommunicationManager.Default.SaveProgramFile();

            foreach (KeyValuePair<string, string> programFile in documentManager.ActiveDocument.ComponentProgFileDictionary)
            {
                string fileName = DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder() + "\\" + programFile.Value;
                if (File.Exists(fileName))
                {
                    CommunicationManager.CommunicationManager.Default.CreteRPLFile(fileName);
                }
            }
        }

        /// <summary>
        /// After CommunicationManager's autosave, each backup path in ProgramFileCopyList is
        /// overwritten with the working-folder file of the same name; missing working files are
        /// skipped, and errors are logged.
        /// </summary>
        public void AutoSaveProgramFile()
        {
            try
            {
                SetBackupWorkingPath();
                CommunicationManager.CommunicationManager.Default.AutoSaveProgramFile();

                foreach (string backupFile in CommunicationManager.CommunicationManager.Default.ProgramFileCopyList)
                {
                    string workingFile = string.Format("{0}\\{1}", documentManager.ActiveDocument.GetWorkingFolder(), Path.GetFileName(backupFile));
                    if (File.Exists(workingFile))
                    {
                        File.Copy(workingFile, backupFile, true);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }

        /// <summary>
        /// If the component's program file already exists in the working folder, it is only
        /// registered with CommunicationManager and DocumentManager and its tag file is written.
        /// Otherwise the configuration must pass ValidateConfigration, and for an HG component
        /// every PLC slave needs a program file name; each slave without one shows its own message
        /// and blocks creation. The tag file is written before and again after the program file is
        /// created. A component that isn't a StandardComponent makes a cast throw, and the
        /// exception is logged.
        /// </summary>
        public void CreateNewProgramFile(string componentName)
        {
            string programFile = "";
            try
            {
                IComponent component = DocumentManager.GetInstance().GetComponent(componentName);
                ProjectSettingInformation projectSetting = ProjectManager.GetInstance().CreateProjectSetting(componentName);
                programFile = DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder() + "\\" + component.ProgramFileName;

                if (File.Exists(programFile))
                {
                    CommunicationManager.CommunicationManager.Default.AddProgramFile(programFile, projectSetting.ComponentType);
                    DocumentManager.GetInstance().AddProgramFile(component.ProgramFileName, string.Empty);
                    TagManager.CreateTagFile(projectSetting);
                }
                else
                {
                    if (!ValidateConfigration((StandardComponent)component))
                    {
                        return;
                    }

                    bool canCreate = true;
                    TagManager.CreateTagFile(projectSetting);

                    if (((StandardComponent)component).ComponentType == "HG")
                    {
                        foreach (MainPortInformation portInfo in projectSetting.PortInfo)
                        {
                            foreach (SlaveInformation slaveInfo in portInfo.SlavesInfo)
                            {
                                if (slaveInfo.ConnectedComponentType == "PLC" && string.IsNullOrEmpty(slaveInfo.ProgramFileName))
                                {
                                    WCFMessageBox.Show(MultiLanguage.Default.GetMLString("PROGRAM_FINE_NAME_NOT_SET"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.QUESTION, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
                                    canCreate = false;
                                }
                            }
                        }
                    }

                    if (canCreate)
                    {
                        string backupFile = string.Format("{0}\\{1}", documentManager.ActiveDocument.GetBackUpWorkingFolder(), Path.GetFileName(projectSetting.FileName));
                        CommunicationManager.CommunicationManager.Default.CreateProgramFile(projectSetting, backupFile, IsAutoSaveEnabled);

                        // Components whose TypeNo is OTHERS (in any case) are not added to the
                        // document's program file list.
                        if (string.Compare(((StandardComponent)component).TypeNo, ApplicationConstant.OTHERS, true) != 0)
                        {
                            DocumentManager.GetInstance().AddProgramFile(component.ProgramFileName, string.Empty);
                        }
                        TagManager.CreateTagFile(projectSetting);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }

        /// <summary>
        /// Unlike CreateNewProgramFile, this never asks CommunicationManager to create a file: an
        /// existing file is registered and gets a tag file, while a missing one is only recorded in
        /// the document (except for OTHERS components) and gets a tag file. Components without a
        /// program file name are skipped.
        /// </summary>
        public void CreateProgramFile(string componentName)
        {
            string programFile = "";
            try
            {
                IComponent component = DocumentManager.GetInstance().GetComponent(componentName);

                if (string.IsNullOrEmpty(component.ProgramFileName))
                {
                    return;
                }

                ProjectSettingInformation projectSetting = ProjectManager.GetInstance().CreateProjectSetting(componentName);
                programFile = DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder() + "\\" + component.ProgramFileName;

                if (File.Exists(programFile))
                {
                    CommunicationManager.CommunicationManager.Default.AddProgramFile(programFile, projectSetting.ComponentType);
                    DocumentManager.GetInstance().AddProgramFile(component.ProgramFileName, string.Empty);
                    TagManager.CreateTagFile(projectSetting);
                }
                else
                {
                    if (string.Compare(((StandardComponent)component).TypeNo, ApplicationConstant.OTHERS, true) != 0)
                    {
                        DocumentManager.GetInstance().AddProgramFile(component.ProgramFileName, string.Empty);
                    }
                    TagManager.CreateTagFile(projectSetting);
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }

        /// <summary>
        /// Acts only on components flagged as modified: if the project setting's file doesn't exist
        /// yet a tag file is created, otherwise TagManager updates the existing program file.
        /// </summary>
        public void ModifiedProgramFile(string componentName)
        {
            try
            {
                IComponent component = DocumentManager.GetInstance().GetComponent(componentName);

                if (!component.IsModified)
                {
                    return;
                }

                ProjectSettingInformation projectSetting = ProjectManager.GetInstance().CreateProjectSetting(componentName);

                if (!File.Exists(projectSetting.FileName))
                {
                    TagManager.CreateTagFile(projectSetting);
                }
                else
                {
                    TagManager.UpdateProgramFile(projectSetting);
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }

        private void OpenTagFile(IComponent component)
        {
            TagManager.OpenTagFile(component);
        }

        /// <summary>
        /// Registers program files and writes tag files in two passes: first every PLC component
        /// with a program file name, then every HG component, including HG components with no
        /// program file name. All PLC components are done before any HG component.
        /// </summary>
        public void OpenTagFiles()
        {
            SetWorkingPath();

            foreach (IComponent component in documentManager.GetComponnetList())
            {
                if (component is StandardComponent && ((StandardComponent)component).ComponentType == "PLC" && !string.IsNullOrEmpty(component.ProgramFileName))
                {
                    TagManager.AddProgramFile((StandardComponent)component, component.ProgramFileName);
                    ProjectSettingInformation projectSetting = ProjectManager.GetInstance().CreateProjectSetting(component.Name);
                    TagManager.CreateTagFile(projectSetting);
                }
            }

            foreach (IComponent component in documentManager.GetComponnetList())
            {
                if (component is StandardComponent && ((StandardComponent)component).ComponentType == "HG")
                {
                    TagManager.AddProgramFile((StandardComponent)component, component.ProgramFileName);
                    ProjectSettingInformation projectSetting = ProjectManager.GetInstance().CreateProjectSetting(component.Name);
                    TagManager.CreateTagFile(projectSetting);
                }
            }
        }

        /// <summary>
        /// Closes the program file through CommunicationManager; failures are only logged.
        /// </summary>
        public void CloseProgramFile()
        {
            try
            {
                CommunicationManager.CommunicationManager.Default.CloseProgramFile();
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }

        /// <summary>
        /// SetSaveAsPath points CommunicationManager at the active document's working folder; the
        /// path argument only goes to SaveAsProgramFile itself.
        /// </summary>
        public void SaveAsProgramFile(string path)
        {
            try
            {
                SetSaveAsPath(path);
                CommunicationManager.CommunicationManager.Default.SaveAsProgramFile(path);
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }

        private void SetSaveAsPath(string path)
        {
            CommunicationManager.CommunicationManager.Default.SetWorkingPath(documentManager.ActiveDocument.GetWorkingFolder());
        }

        /// <summary>
        /// Works on the selected component. A component with TypeNo OTHERS keeps its stored program
        /// file name as the full path; any other is looked up in the working folder. An existing
        /// file is opened through EditProgramFile, whose own finally turns the watcher flag back on
        /// before this method finishes; a missing one is created through CreateNewProgramFile. A
        /// selected component that isn't a StandardComponent makes the cast throw, and the
        /// exception is logged.
        /// </summary>
        public void EditProgramFileForComponent()
        {
            enableWCFRaisingEvents = false;
            SetDefaultPortForSelectedConnection();
            SetDefaultMasterSlave();
            string programFile = string.Empty;

            try
            {
                if (DrawingManager.SelectedEntity != null)
                {
                    IComponent component = DrawingManager.SelectedComponent;

                    if (((StandardComponent)component).TypeNo.ToUpper() == "OTHERS")
                    {
                        programFile = component.ProgramFileName;
                    }
                    else
                    {
                        programFile = documentManager.ActiveDocument.GetWorkingFolder() + "\\" + component.ProgramFileName;
                    }

                    if (File.Exists(programFile))
                    {
                        EditProgramFile(component.ProgramFileName);
                    }
                    else
                    {
                        CreateNewProgramFile(component.Name);
                    }

                    if (MainForm.CrwBar.Visible || MainForm.CrwBar.AutoHide)
                    {
                        MainForm.DockCRWWindow();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
            finally
            {
                enableWCFRaisingEvents = true;
            }
        }

        #endregion

        #region Connection Commands

        /// <summary>
        /// Toggles reshape mode on the selected straight cable. Turning it on goes through a
        /// command that is added to the undo history; turning it off just clears the flag on both
        /// the drawn cable and its component, without a command.
        /// </summary>
        public void ReshapeCable()
        {
            if (DrawingManager.StraightCable != null)
            {
                if (DrawingManager.StraightCable.Reshape)
                {
                    DrawingManager.StraightCable.Reshape = false;
                    DrawingManager.StraightCable.GetComponent().Reshape = false;
                    return;
                }

                DrawingManager.StraightCable.Reshape = true;
                ICommand reshapeCommand = new CableReshapeCommand();
                reshapeCommand.SetState(DrawingManager.StraightCable.GetComponent());
                UndoRedoManager.Default.AddCommand(reshapeCommand);
                reshapeCommand.Execute();
            }
        }

        public void ShowBOM()
        {
        }

        /// <summary>
        /// Power cables never count; otherwise true when the selection is a simple, multi or
        /// network cable. The power-cable test compares NetworkType upper-cased against
        /// "POWERCABLE".
        /// </summary>
        public bool CheckIfCableComponent()
        {
            if (drawingManager.SelectedEntity is DrawCable && ((CableComponent)drawingManager.SelectedEntity.GetComponent()).NetworkType.ToUpper() == "POWERCABLE")
            {
                return false;
            }

            return drawingManager.SelectedEntity is DrawCable || drawingManager.SelectedEntity is DrawMultiCable || drawingManager.SelectedEntity is DrawNetworkCable;
        }

        /// <summary>
        /// Resolves the connection INI path from INI_BOM_DESCRIPTOR relative to the startup folder.
        /// If the file exists, a new background thread starts loading the diagram data and the path
        /// is returned at once, so the data may still be loading when the caller goes on. Every
        /// call, including each one from GetConnectionDiagramFile, starts another load; a missing
        /// file shows a message and returns an empty string.
        /// </summary>
        public string LoadConnectionDiagramXMLFileName()
        {
            string iniFile = MultiLanguage.Default.GetMLString("GALRORIA_INI_0");
            string xmlFileName = string.Format("{0}\\{1}", Application.StartupPath, ConfigurationManager.Configuration.Default.Profiles[iniFile].GetValue("INI_BOM_DESCRIPTOR", "CONNECTION_INI_PATH", string.Empty));

            if (!File.Exists(xmlFileName))
            {
                MessageBox.Show(MultiLanguage.Default.GetMLString("GALRORIA_0"));
                return string.Empty;
            }

            connectionDiagramThread = new Thread(new ParameterizedThreadStart(LoadConDiagarmFile));
            connectionDiagramThread.Start(xmlFileName);
            return xmlFileName;
        }

        /// <summary>
        /// Runs on the loader thread; CompareExchange clears connectionDiagramThread only if it
        /// still refers to this thread, so a newer loader started in the meantime stays recorded.
        /// </summary>
        public void LoadConDiagarmFile(object filePath)
        {
            GalroRia.ConfigurationManagement.ConfigurationManager.Default.LoadConnectionDigramData(filePath.ToString());
            Interlocked.CompareExchange(ref connectionDiagramThread, null, Thread.CurrentThread);
        }

        /// <summary>
        /// Unlike the connection diagram data, port settings load on the calling thread before the
        /// path is returned.
        /// </summary>
        public string LoadPortSettingsXMLFileName()
        {
            string iniFile = MultiLanguage.Default.GetMLString("GALRORIA_INI_0");
            string xmlFileName = string.Format("{0}\\{1}", Application.StartupPath, ConfigurationManager.Configuration.Default.Profiles[iniFile].GetValue("INI_BOM_DESCRIPTOR", "PORT_SETTINGS_INI_PATH", string.Empty));

            if (!File.Exists(xmlFileName))
            {
                MessageBox.Show(MultiLanguage.Default.GetMLString("GALRORIA_0"));
                return string.Empty;
            }

            GalroRia.ConfigurationManagement.ConfigurationManager.Default.LoadPortSettingsData(xmlFileName);
            return xmlFileName;
        }

        /// <summary>
        /// Finds the diagram for a cable. Among the combinations configured for the cable's own
        /// network type, it picks the first whose every type/port entry is claimed by a distinct
        /// attached component. It then records that combination's TypeNo as the cable's
        /// ConnectionTypeName and returns the diagram path beside the connection INI. Non-cables
        /// and power cables return an empty string without touching ConnectionTypeName; when no
        /// combination fits, ConnectionTypeName is cleared.
        /// </summary>
        public string GetConnectionDiagramFile(IComponent component)
        {
            if (!(component is CableComponent) && !(component is MultiCableComponent))
            {
                return string.Empty;
            }

            if (component is CableComponent && ((CableComponent)component).network.NetworkType == "PowerCable")
            {
                return string.Empty;
            }

            Dictionary<string, string> matchedPorts = new Dictionary<string, string>();
            string xmlFileName = LoadConnectionDiagramXMLFileName();
            string portName = string.Empty;
            ArrayList attachedComponents = new ArrayList();
            Network network = null;

            if (xmlFileName == string.Empty)
            {
                return string.Empty;
            }

            if (component is CableComponent)
            {
                attachedComponents = ((CableComponent)component).AttachedComponents;
                network = ((CableComponent)component).network;
            }
            else if (component is MultiCableComponent)
            {
                network = ((MultiCableComponent)component).network;
                // A multi-cable has no attachment list of its own here; the names are gathered
                // from each slave cable, so a component joined through two slave cables appears
                // twice.
                foreach (CableComponent slaveCable in ((MultiCableComponent)component).SlaveComponents)
                {
                    for (int index = 0; index < slaveCable.AttachedComponents.Count; index++)
                    {
                        attachedComponents.Add(slaveCable.AttachedComponents[index]);
                    }
                }
            }

            int attachedCount = attachedComponents.Count;
            Combination matchedCombination = null;
            ConnectionProperty connectionProperty = new ConnectionProperty();
            GalroRia.ConfigurationManagement.ConfigurationManager.Default.GetConnectionProperty(network.NetworkType, out connectionProperty);
            string typeNo = string.Empty;

            for (int index = 0; index < connectionProperty.Combinations.Count; index++)
            {
                typeNo = string.Empty;
                matchedPorts.Clear();
                Combination combination = connectionProperty.Combinations[index];

                // Combinations with fewer than two entries are never used to match a cable.
                if (combination.ComponentTypePorts.Count >= 2)
                {
                    for (int componentIndex = 0; componentIndex < attachedCount; componentIndex++)
                    {
                        string componentName = (string)attachedComponents[componentIndex];
                        IComponent attachedComponent = documentManager.GetComponent(componentName);
                        portName = string.Empty;

                        // portName is the first named port on the attached component that points
                        // at this cable; it is reset for each component, so a component with no
                        // such port matches only entries with an empty Port.
                        foreach (Port port in ((Component)attachedComponent).Ports)
                        {
                            if (port.CableComponentName == component.Name && !string.IsNullOrEmpty(port.Name))
                            {
                                portName = port.Name;
                                break;
                            }
                        }

                        if (attachedComponent != null)
                        {
                            typeNo = GetComponentTypeNo(attachedComponent);

                            // Each attached component claims the first entry whose TypeNo pattern
                            // fits its type and whose CombinationID is still free; an entry with
                            // an empty Port accepts any port. With entries {1: "PLC*", "Port1"}
                            // and {2: "HG*", any}, a PLC on Port1 claims 1 and an HG claims 2,
                            // giving 2 matches for 2 entries.
                            foreach (ComponentTypePort typePort in combination.ComponentTypePorts)
                            {
                                if (Match(typeNo, typePort.TypeNo, false))
                                {
                                    if (!string.IsNullOrEmpty(typePort.Port))
                                    {
                                        if (Match(portName, typePort.Port, false) && !matchedPorts.ContainsKey(typePort.CombinationID))
                                        {
                                            matchedPorts.Add(typePort.CombinationID, componentName);
                                            break;
                                        }
                                    }
                                    else if (!matchedPorts.ContainsKey(typePort.CombinationID))
                                    {
                                        matchedPorts.Add(typePort.CombinationID, componentName);
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // Success needs as many claimed CombinationIDs as the combination has entries;
                    // attached components that matched nothing do not prevent success.
                    if (combination.ComponentTypePorts.Count == matchedPorts.Count)
                    {
                        matchedCombination = combination;
                        break;
                    }
                }
            }

            if (matchedCombination != null)
            {
                ((INetwork)component).ConnectionTypeName = matchedCombination.TypeNo;
                // The diagram file name in the combination is taken as relative to the folder that
                // holds the connection INI.
                return string.Format("{0}\\{1}", Path.GetDirectoryName(xmlFileName), matchedCombination.Diagram);
            }

            ((INetwork)component).ConnectionTypeName = string.Empty;
            return string.Empty;
        }

        /// <summary>
        /// Returns the trimmed type number used for combination matching. A standard component
        /// whose TypeNo, upper-cased, equals OTHERS reports its OtherTypeNo instead. Anything that
        /// is not an option unit, accessory or StandardComponent makes the cast throw.
        /// </summary>
        private string GetComponentTypeNo(IComponent component)
        {
            if (component is OptionalUnit)
            {
                return ((OptionalUnit)component).TypeNo.Trim();
            }
            if (component is Accessory)
            {
                return ((Accessory)component).TypeNo.Trim();
            }
            if (((StandardComponent)component).TypeNo.ToUpper() == ApplicationConstant.OTHERS)
            {
                return ((StandardComponent)component).OtherTypeNo.Trim();
            }
            return ((StandardComponent)component).TypeNo.Trim();
        }

        /// <summary>
        /// Checks each port linked to a cable and stops at the first problem, showing the info
        /// window, rerunning the error check and showing a message before returning false. A linked
        /// port needs a name, its cable must yield a connection diagram, and for an HG component on
        /// a 1:N, 1:N Ethernet or O/I Link multi-cable, every other port on that cable needs a
        /// master/slave label. A port naming a cable missing from the drawing has its cable link,
        /// protocol, master/slave label and name cleared, and the check goes on.
        /// </summary>
        public bool ValidateConfigration(StandardComponent Stdcomponent)
        {
            IComponent connectedCable = null;

            foreach (Port port in Stdcomponent.Ports)
            {
                if (string.IsNullOrEmpty(port.CableComponentName))
                {
                    continue;
                }

                connectedCable = drawingManager.Components.DataComponents.FindComponent(port.CableComponentName);

                if (connectedCable != null)
                {
                    if (string.IsNullOrEmpty(port.Name))
                    {
                        ToggleInfoWindowDisplay();
                        ProcessErrorCheck(false, false);
                        WCFMessageBox.Show(MultiLanguage.Default.GetMLString("SET_THE_PORT_FIRST"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.WARNING, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
                        return false;
                    }

                    // GetConnectionDiagramFile also sets the cable's ConnectionTypeName, so
                    // validation updates the cable as a side effect.
                    if (GetInstance().GetConnectionDiagramFile(connectedCable) == string.Empty)
                    {
                        ToggleInfoWindowDisplay();
                        ProcessErrorCheck(false, false);
                        WCFMessageBox.Show(MultiLanguage.Default.GetMLString("INVALID_CONFIGRATION_0"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.WARNING, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
                        return false;
                    }

                    if (connectedCable is MultiCableComponent && Stdcomponent.ComponentType == "HG" &&
                        (((MultiCableComponent)connectedCable).NetworkType == "1:N Communication (Ethernet)" || ((MultiCableComponent)connectedCable).NetworkType == "1:N Communication" || ((MultiCableComponent)connectedCable).NetworkType == "O/I Link"))
                    {
                        // PortConfigration lists the ports on the named cable; ports of the
                        // component being validated are exempt from the label check.
                        PortConfigration portConfigration = new PortConfigration(connectedCable.Name);
                        foreach (Port configuredPort in portConfigration.PortList)
                        {
                            if (configuredPort.PrimaryComponentName != Stdcomponent.Name && string.IsNullOrEmpty(configuredPort.MasterSlave))
                            {
                                ToggleInfoWindowDisplay();
                                ProcessErrorCheck(false, false);
                                WCFMessageBox.Show(MultiLanguage.Default.GetMLString("SET_THE_PORT_OF_SELECTED"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.WARNING, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
                                return false;
                            }
                        }
                    }
                }
                else
                {
                    port.CableComponentName = string.Empty;
                    port.Protocol = string.Empty;
                    port.MasterSlave = string.Empty;
                    port.Name = string.Empty;
                }
            }
            return true;
        }

        /// <summary>
        /// Turns a wildcard pattern into an anchored regular expression: '.', '(' and ')' are
        /// escaped first, then '?' becomes any single character and '*' any run. Because the '.'
        /// from '?' is added after escaping, it keeps its regex meaning. When not case-sensitive,
        /// "FC5A-*" becomes "\Afc5a-.*\z" and matches "FC5A-SIF2". Other regex characters keep
        /// their regex meaning, and a pattern the engine rejects counts as no match.
        /// </summary>
        public bool Match(string eval, string pattern, bool caseSensitive)
        {
            bool isMatch = false;

            if (!caseSensitive)
            {
                eval = eval.ToLower();
                pattern = pattern.ToLower();
            }

            pattern = pattern.Replace(".", "\\.");
            pattern = pattern.Replace("(", "\\(");
            pattern = pattern.Replace(")", "\\)");
            pattern = pattern.Replace('?', '.').Replace("*", ".*");
            pattern = "\\A" + pattern + "\\z";

            try
            {
                isMatch = System.Text.RegularExpressions.Regex.IsMatch(eval, pattern);
            }
            catch
            {
            }
            return isMatch;
        }

        /// <summary>
        /// Fills default ports and master/slave labels, then resolves the selected cable's diagram.
        /// A path that doesn't exist on disk is only logged. An empty result shows the info window,
        /// reruns the error check and tells the user the diagram can't be shown. Any exception
        /// shows the invalid-configuration message.
        /// </summary>
        public void ShowConnectionDiagram()
        {
            try
            {
                SetDefaultPortForSelectedConnection();
                SetDefaultMasterSlave();
                string diagramFile = GetConnectionDiagramFile(drawingManager.SelectedComponent);
                MainForm.errorListView.Items.Clear();

                if (diagramFile != string.Empty)
                {
                    if (File.Exists(diagramFile))
                    {
                        Program.OpenDocument(diagramFile);
                    }
                    else
                    {
                        Logger.Default.Log(WCFLogLevel.ERROR, "Connection Diagram File Missing at path '" + diagramFile + "'");
                    }
                }
                else
                {
                    ToggleInfoWindowDisplay();
                    ProcessErrorCheck(false, true);
                    WCFMessageBox.Show(MultiLanguage.Default.GetMLString("CANT_SHOW_THE_CONNECTION_0"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.QUESTION, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
                }
            }
            catch
            {
                WCFMessageBox.Show(MultiLanguage.Default.GetMLString("INVALID_CONFIGURATION_FOU_1"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.QUESTION, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
            }
        }

        #endregion

        #region Error Check

        /// <summary>
        /// Gives the error list a context menu with a single Clear item, using image index 0 from
        /// its own image list; hovering the item updates the status bar through the main form's
        /// handlers.
        /// </summary>
        public void BuildInfoWindowMenu()
        {
            ImageList imageList = new ImageList();
            ContextMenuStrip contextMenu = new ContextMenuStrip();

            imageList.Images.Add(MultiLanguage.Default.GetMLImage("IMG_CLEAR_1"));
            contextMenu.ImageList = imageList;
            contextMenu.Items.Add(MultiLanguage.Default.GetMLString("CLEAR_0"), null, new EventHandler(OnClear));
            contextMenu.Items[0].ImageIndex = 0;

            MainForm.errorListView.ContextMenuStrip = contextMenu;
            MainForm.errorListView.ContextMenuStrip.Items[0].AccessibleDescription = MultiLanguage.Default.GetMLString("DELETE_THE_DETAILS_0");

            foreach (ToolStripItem item in contextMenu.Items)
            {
                item.MouseHover += new EventHandler(MainForm.HoverMouse);
                item.MouseLeave += new EventHandler(MainForm.LeaveMouse);
            }
        }

        private void OnClear(object sender, EventArgs e)
        {
            try
            {
                MainForm.errorListView.Items.Clear();
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }

        /// <summary>
        /// Clears the error list, error count and power supply records, then visits each drawn
        /// component. Power supplies get load records, and each component runs three checks in
        /// order: cable ends connected, component combination, port combination. A component
        /// failing one check skips the later ones. Returns true if any component failed; an
        /// overloaded supply adds list entries but does not change the result. With errMsgFlag set,
        /// a summary box follows. Any exception ends the check without a message.
        /// </summary>
        public bool ProcessErrorCheck(bool errMsgFlag, bool checkComponent)
        {
            bool hasError = false;
            isPowerSupplyOverloaded = false;

            try
            {
                errorCount = 0;
                MainForm.errorListView.Items.Clear();
                PowerSupplies.Clear();

                foreach (IDrawComponent drawComp in drawingManager.Components.List)
                {
                    // Both sides are upper-cased, so the type test is "POWERSUPPLY" in any case;
                    // the direct cast requires every DrawStandardComponent to wrap a
                    // StandardComponent.
                    if (drawComp is DrawStandardComponent && ((StandardComponent)drawComp.GetComponent()).ComponentType.ToUpper() == "PowerSupply".ToUpper())
                    {
                        CheckPowerSupply(drawComp);
                    }

                    if (!CheckConnectionOfCablePoints(drawComp))
                    {
                        hasError = true;
                    }
                    else if (!CheckCombinationOfComponents(true, drawComp))
                    {
                        hasError = true;
                    }
                    else if (!CheckCombinationOfComponents(false, drawComp))
                    {
                        hasError = true;
                    }
                }

                if (isPowerSupplyOverloaded)
                {
                    AddPowerSupplyErrorToInfoWindow();
                }

                // The no-error box appears only when nothing was listed and no supply is
                // overloaded; otherwise the box reports errorCount.
                if (errMsgFlag && errorCount == 0 && !isPowerSupplyOverloaded)
                {
                    WCFMessageBox.Show(MultiLanguage.Default.GetMLString("ERROR_CHECK_NO_ERRORS_0"), MultiLanguage.Default.GetMLString("ERROR_CHECKING_0"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.INFORM, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
                }
                else if (errMsgFlag)
                {
                    DisplayErrorMessage(errMsgFlag);
                }
            }
            catch (Exception)
            {
            }
            return hasError;
        }

        /// <summary>
        /// The ERROR_CHECK_ERRORS_0 string takes the error count as its {0} placeholder.
        /// </summary>
        private void DisplayErrorMessage(bool errMsgFlag)
        {
            if (errMsgFlag)
            {
                string message = MultiLanguage.Default.GetMLString("ERROR_CHECK_ERRORS_0");
                message = string.Format(message, errorCount);
                WCFMessageBox.Show(message, MultiLanguage.Default.GetMLString("ERROR_CHECKING_0"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.QUESTION, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
            }
        }

        /// <summary>
        /// A simple cable must have exactly 2 attached components. A multi-cable on an Ethernet
        /// network needs NoOfComponents attachments, and on any other network NoOfComponents + 1,
        /// so a non-Ethernet multi-cable set for 3 components needs 4. A failure clears the cable's
        /// ConnectionTypeName and lists one error.
        /// </summary>
        public bool CheckConnectionOfCablePoints(IDrawComponent drawComp)
        {
            bool isConnected = true;
            Component component = (Component)drawComp.GetComponent();

            if (component is CableComponent && ((CableComponent)component).AttachedComponents.Count != 2)
            {
                ((CableComponent)component).ConnectionTypeName = string.Empty;
                AddErrorToInfoWindow(component, string.Empty, true);
                isConnected = false;
            }

            if (component is MultiCableComponent)
            {
                MultiCableComponent multiCable = (MultiCableComponent)component;
                int expectedCount = 0;

                if (multiCable.network.NetworkType.ToUpper() == "ETHERNET")
                {
                    expectedCount = multiCable.NoOfComponents;
                }
                else
                {
                    expectedCount = multiCable.NoOfComponents + 1;
                }

                if (multiCable.AttachedComponents.Count != expectedCount)
                {
                    multiCable.ConnectionTypeName = string.Empty;
                    AddErrorToInfoWindow(component, string.Empty, true);
                    isConnected = false;
                }
            }
            return isConnected;
        }

        /// <summary>
        /// Only cables are checked. checkComponent true checks component types; false also checks
        /// ports. An empty invalidCable means components or ports are at fault; a non-empty one
        /// names the networks the attached components would fit, and that goes into a cable error
        /// instead.
        /// </summary>
        public bool CheckCombinationOfComponents(bool checkComponent, IDrawComponent drawComp)
        {
            bool isValid = true;
            string invalidCable = string.Empty;
            List<string> invalidComponents = new List<string>();
            Component component = (Component)drawComp.GetComponent();

            if (component is CableComponent || component is MultiCableComponent)
            {
                if (!CheckForInvalidCableAndComponents(component, out invalidComponents, checkComponent, out invalidCable))
                {
                    if (string.IsNullOrEmpty(invalidCable))
                    {
                        AddErrorToInfoWindow(invalidComponents, checkComponent);
                    }
                    else
                    {
                        AddErrorToInfoWindow(component, invalidCable, false);
                    }
                    isValid = false;
                }
            }
            return isValid;
        }

        /// <summary>
        /// Tries every combination of every non-power network type listed in the CABLE properties
        /// against the cable's attached components and records, per network type, the first
        /// combination that fits. If the cable's own network is among them, its TypeNo becomes the
        /// cable's ConnectionTypeName and the result is true. If only other networks fit,
        /// InvalidCable lists them, e.g. "O/I Link,Data Link", and the result is false. If none
        /// fit, InvalidComponents holds every attached name and ConnectionTypeName is cleared.
        /// </summary>
        public bool CheckForInvalidCableAndComponents(IComponent component, out List<string> InvalidComponents, bool CheckComponent, out string InvalidCable)
        {
            InvalidComponents = new List<string>();
            InvalidCable = string.Empty;
            List<string> attachedComponentNames = new List<string>();

            try
            {
                CableComponentProperties cableProperties = new CableComponentProperties();
                GalroRia.ConfigurationManagement.ConfigurationManager.Default.GetCableComponentProperties("CABLE", out cableProperties);
                string portName = string.Empty;
                ArrayList attachedComponents = new ArrayList();
                Network network = null;
                string connectionTypeName = string.Empty;
                Dictionary<string, string> matchedPorts = new Dictionary<string, string>();
                Dictionary<string, string> validNetworks = new Dictionary<string, string>();
                ConnectionProperty connectionProperty = new ConnectionProperty();

                // Power cables always pass; they have no connection combinations to match.
                if (component is CableComponent && ((CableComponent)component).network.NetworkType == "PowerCable")
                {
                    return true;
                }

                if (component is CableComponent)
                {
                    attachedComponents = ((CableComponent)component).AttachedComponents;
                    network = ((CableComponent)component).network;
                }
                else if (component is MultiCableComponent)
                {
                    network = ((MultiCableComponent)component).network;
                    foreach (CableComponent slaveCable in ((MultiCableComponent)component).SlaveComponents)
                    {
                        for (int index = 0; index < slaveCable.AttachedComponents.Count; index++)
                        {
                            attachedComponents.Add(slaveCable.AttachedComponents[index]);
                        }
                    }
                }

                // Option units and accessories are reported under their parent's name, so error
                // entries name the base component they belong to.
                foreach (string componentName in attachedComponents)
                {
                    IComponent attachedComponent = documentManager.GetComponent(componentName);
                    if (attachedComponent is OptionalUnit || attachedComponent is Accessory)
                    {
                        attachedComponentNames.Add(attachedComponent.Parent.Name);
                    }
                    else
                    {
                        attachedComponentNames.Add(attachedComponent.Name);
                    }
                }

                int attachedCount = attachedComponents.Count;
                Combination matchedCombination = null;

                // Every network type is tried, not only the cable's own, so the error can say
                // which networks the same components would fit.
                foreach (string networkType in cableProperties.NetworkTypes)
                {
                    if (networkType == "PowerCable")
                    {
                        continue;
                    }

                    GalroRia.ConfigurationManagement.ConfigurationManager.Default.GetConnectionProperty(networkType, out connectionProperty);
                    string typeNo = string.Empty;

                    for (int index = 0; index < connectionProperty.Combinations.Count; index++)
                    {
                        matchedPorts.Clear();
                        typeNo = string.Empty;
                        Combination combination = connectionProperty.Combinations[index];

                        if (combination.ComponentTypePorts.Count < 2)
                        {
                            continue;
                        }

                        for (int componentIndex = 0; componentIndex < attachedCount; componentIndex++)
                        {
                            string componentName = (string)attachedComponents[componentIndex];
                            IComponent attachedComponent = documentManager.GetComponent(componentName);

                            foreach (Port port in ((Component)attachedComponent).Ports)
                            {
                                if (port.CableComponentName == component.Name)
                                {
                                    portName = port.Name;
                                    break;
                                }
                            }

                            if (attachedComponent == null)
                            {
                                continue;
                            }

                            typeNo = GetComponentTypeNo(attachedComponent);

                            foreach (ComponentTypePort typePort in combination.ComponentTypePorts)
                            {
                                // Each entry tried starts from the full list of attached names;
                                // the list that leaves the method is the one built while the last
                                // attached component was tried, unless no combination matched at
                                // all.
                                InvalidComponents.Clear();
                                InvalidComponents.AddRange(attachedComponentNames);

                                if (Match(typeNo, typePort.TypeNo, false))
                                {
                                    if (!string.IsNullOrEmpty(typePort.Port))
                                    {
                                        // In port mode the attached component claims the entry
                                        // only if its port name also fits the entry's port
                                        // pattern.
                                        if (!CheckComponent && Match(portName, typePort.Port, false))
                                        {
                                            if (matchedPorts.ContainsKey(typePort.CombinationID))
                                            {
                                                continue;
                                            }
                                            matchedPorts.Add(typePort.CombinationID, typeNo);
                                            break;
                                        }

                                        // In component mode the type alone claims the entry, and
                                        // the component is taken off the invalid list.
                                        if (CheckComponent)
                                        {
                                            if (matchedPorts.ContainsKey(typePort.CombinationID))
                                            {
                                                continue;
                                            }
                                            matchedPorts.Add(typePort.CombinationID, typeNo);
                                            RemoveInvalidComponents(attachedComponent, ref InvalidComponents);
                                            break;
                                        }

                                        // Reached in port mode when the type fit but the port
                                        // didn't: the component is listed and no further entries
                                        // are tried for it.
                                        AddInvalidComponents(attachedComponent, ref InvalidComponents);
                                        break;
                                    }

                                    // An entry with no port requirement is claimed by type alone.
                                    // The component is still listed when it is a standard
                                    // component whose type configures ports, unless its TypeNo is
                                    // OTHERS.
                                    if (matchedPorts.ContainsKey(typePort.CombinationID))
                                    {
                                        continue;
                                    }
                                    matchedPorts.Add(typePort.CombinationID, typeNo);

                                    if (attachedComponent is StandardComponent)
                                    {
                                        GalroRia.ConfigurationManagement.ConfigurationManager.Default.GetStandardComponentProperties(((StandardComponent)attachedComponent).ComponentType, out standardComponentProperties);
                                        if (standardComponentProperties.ComponentDialogInfo.ConfigurePort && string.Compare(((StandardComponent)attachedComponent).TypeNo.ToUpper(), ApplicationConstant.OTHERS) != 0)
                                        {
                                            AddInvalidComponents(attachedComponent, ref InvalidComponents);
                                        }
                                    }
                                    break;
                                }

                                // In component mode, an entry whose type pattern doesn't fit lists
                                // the component.
                                if (CheckComponent)
                                {
                                    AddInvalidComponents(attachedComponent, ref InvalidComponents);
                                }
                            }

                            // In port mode, once every entry has been claimed, the component just
                            // processed is taken off the invalid list.
                            if (!CheckComponent && matchedPorts.Count == combination.ComponentTypePorts.Count)
                            {
                                RemoveInvalidComponents(attachedComponent, ref InvalidComponents);
                            }
                        }

                        // Only the first fitting combination per network type is kept, and each
                        // new network type adds its name and a comma to InvalidCable; later
                        // combinations of the same type are still tried.
                        if (combination.ComponentTypePorts.Count == matchedPorts.Count)
                        {
                            matchedCombination = combination;
                            if (!validNetworks.TryGetValue(networkType, out connectionTypeName))
                            {
                                validNetworks.Add(networkType, matchedCombination.TypeNo);
                                InvalidCable = InvalidCable + networkType + ",";
                            }
                        }
                    }
                }

                if (matchedCombination != null)
                {
                    if (validNetworks.TryGetValue(network.NetworkType, out connectionTypeName))
                    {
                        ((INetwork)component).ConnectionTypeName = connectionTypeName;
                        return true;
                    }

                    if (validNetworks.Count > 0)
                    {
                        // Drops the trailing comma left by the accumulation loop: "O/I Link,Data
                        // Link," becomes "O/I Link,Data Link".
                        InvalidCable = InvalidCable.Remove(InvalidCable.Length - 1, 1);
                        return false;
                    }
                }
                else
                {
                    ((INetwork)component).ConnectionTypeName = string.Empty;
                    // When nothing matched, every attached component, under its parent name where
                    // applicable, is reported.
                    InvalidComponents.Clear();
                    InvalidComponents.AddRange(attachedComponentNames);
                    return false;
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Records the parent's name for option units and accessories and never adds the same name
        /// twice.
        /// </summary>
        private void AddInvalidComponents(IComponent AttachedComponent, ref List<string> InvalidComponents)
        {
            string componentName = (AttachedComponent is OptionalUnit || AttachedComponent is Accessory) ? AttachedComponent.Parent.Name : AttachedComponent.Name;

            if (!InvalidComponents.Contains(componentName))
            {
                InvalidComponents.Add(componentName);
            }
        }

        /// <summary>
        /// Mirror of AddInvalidComponents, using the same parent-name mapping.
        /// </summary>
        private void RemoveInvalidComponents(IComponent AttachedComponent, ref List<string> InvalidComponents)
        {
            string componentName = (AttachedComponent is OptionalUnit || AttachedComponent is Accessory) ? AttachedComponent.Parent.Name : AttachedComponent.Name;

            if (InvalidComponents.Contains(componentName))
            {
                InvalidComponents.Remove(componentName);
            }
        }

        /// <summary>
        /// Chooses the message. Without ValidCable, CableConnection true gives the "not connected"
        /// text and false the component text; with ValidCable, the cable text names the networks
        /// that would fit. '&amp;' is doubled only in the message text; the list item key keeps the
        /// raw component name.
        /// </summary>
        private void AddErrorToInfoWindow(Component component, string ValidCable, bool CableConnection)
        {
            string componentName = component.Name.Replace("&", "&&");
            string message;

            if (string.IsNullOrEmpty(ValidCable))
            {
                if (CableConnection)
                {
                    message = string.Format(MultiLanguage.Default.GetMLString("ERROR_CHECK_CONNECTED_0"), componentName);
                }
                else
                {
                    message = string.Format(MultiLanguage.Default.GetMLString("ERROR_CHECK_COMPONENT_1"), componentName);
                }
            }
            else
            {
                message = string.Format(MultiLanguage.Default.GetMLString("ERROR_CHECK_CABLE_0"), componentName, ValidCable);
            }

            // Once the list holds MaxErrorCount items, later errors are neither shown nor counted.
            if (MainForm.errorListView.Items.Count < MaxErrorCount)
            {
                errorCount++;
                ToggleInfoWindowDisplay();
                MainForm.errorListView.Items.Add(component.Name, message, string.Empty);
            }
        }

        /// <summary>
        /// Adds one entry per overloaded supply; these entries ignore the MaxErrorCount cap and do
        /// not call ToggleInfoWindowDisplay.
        /// </summary>
        private void AddPowerSupplyErrorToInfoWindow()
        {
            foreach (PowerSupplyComponent powerSupply in PowerSupplies)
            {
                if (powerSupply.isOverLoaded)
                {
                    string message = string.Format(MultiLanguage.Default.GetMLString("ERROR_ELECTRICITYCONSUMPTION_0"), powerSupply.ComponentName);
                    MainForm.errorListView.Items.Add(powerSupply.ComponentName, message, string.Empty);
                    errorCount++;
                }
            }
        }

        /// <summary>
        /// Component errors become one entry naming all components, comma-separated, keyed by the
        /// raw names joined the same way. Port errors become one entry per component. Both honour
        /// the MaxErrorCount cap.
        /// </summary>
        private void AddErrorToInfoWindow(List<string> InvalidComponents, bool ComponentError)
        {
            string message = string.Empty;

            if (ComponentError)
            {
                message = MultiLanguage.Default.GetMLString("ERROR_CHECK_COMPONENT_0");
                string displayNames = string.Empty;
                string keyNames = string.Empty;

                foreach (string componentName in InvalidComponents)
                {
                    displayNames = displayNames + componentName.Replace("&", "&&") + ",";
                    keyNames = keyNames + componentName + ",";
                }

                message = string.Format(message, displayNames.Remove(displayNames.Length - 1));

                if (MainForm.errorListView.Items.Count < MaxErrorCount)
                {
                    errorCount++;
                    ToggleInfoWindowDisplay();
                    MainForm.errorListView.Items.Add(keyNames.Remove(keyNames.Length - 1), message, string.Empty);
                }
            }
            else
            {
                foreach (string componentName in InvalidComponents)
                {
                    string displayName = componentName.Replace("&", "&&");
                    // The template is fetched again on each pass because message is overwritten by
                    // the formatted text for the previous component.
                    message = MultiLanguage.Default.GetMLString("ERROR_CHECK_PORT_SETTING_0");

                    if (MainForm.errorListView.Items.Count < MaxErrorCount)
                    {
                        errorCount++;
                        ToggleInfoWindowDisplay();
                        message = string.Format(message, displayName);
                        MainForm.errorListView.Items.Add(componentName, message, string.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Selects exactly the drawn components whose names appear in keyList, deselects all
        /// others, and repaints the drawing site.
        /// </summary>
        public void SetAllErrorComponentSelected(List<string> keyList)
        {
            foreach (DrawComponent drawComponent in drawingManager.Components.List)
            {
                drawComponent.SetSelected(keyList.Contains(drawComponent.GetComponent().Name));
            }
            DrawingManager.DrawSite.Invalidate();
        }

        #endregion

        #region Edit Commands

        public void OpenFileProperties()
        {
            IFileCommand propertiesFile = new PropertiesFileCommand();
            propertiesFile.Execute();
        }

        public void GetFileLastAcc()
        {
        }

        public void SetPassword()
        {
        }

        public void ClearSysConfig()
        {
            global::Common.IMenuHandler menuHandler = GetMenuHandler();
            menuHandler.Clear();
        }

        public void SelectAllComponent()
        {
            drawingManager.SelectAllComponent();
        }

        public void Copy()
        {
            global::Common.IMenuHandler menuHandler = GetMenuHandler();
            menuHandler.Copy();
        }

        /// <summary>
        /// Clipboard and delete commands go to the program manager when its tree has focus, and to
        /// the system configuration handler otherwise.
        /// </summary>
        private global::Common.IMenuHandler GetMenuHandler()
        {
            if (ProgramManager.trvProgramManager.Focused)
            {
                return programManager;
            }
            return sysConfigMenuHandler;
        }

        public void Cut()
        {
            global::Common.IMenuHandler menuHandler = GetMenuHandler();
            menuHandler.Cut();
        }

        public void Paste()
        {
            global::Common.IMenuHandler menuHandler = GetMenuHandler();
            menuHandler.Paste();
        }

        /// <summary>
        /// After undoing, the UI state for the configuration window is refreshed through
        /// UIManagement's thread helper; Redo does the same.
        /// </summary>
        public void Undo()
        {
            UndoRedoManager.Default.Undo();
            UIManagement.StartThread(Application_State.SystemConfigurationWindowSelected);
        }

        public void Redo()
        {
            UndoRedoManager.Default.Redo();
            UIManagement.StartThread(Application_State.SystemConfigurationWindowSelected);
        }

        public void About()
        {
        }

        public void OpenHelp()
        {
        }

        public void OpenHelpFile()
        {
        }

        public void SetGridVisibility(bool visible)
        {
        }

        public void Option()
        {
        }

        public void onGridSettings(object obj, EventArgs e)
        {
            GridSettings();
        }

        /// <summary>
        /// The dialog handler is created only for what its constructor does with GridSetting; the
        /// drawing manager then reapplies the grid settings, and any failure is ignored.
        /// </summary>
        public void GridSettings()
        {
            try
            {
                new GridSettingDialogEventHandler(GridSetting);
                DrawingManager.UpdateGridSettings(GridSetting);
            }
            catch
            {
            }
        }

        public void StatusBarView(bool Visible)
        {
        }

        public void SetStatusBarvisibility(bool visible)
        {
        }

        public void SetWindowVisibility()
        {
        }

        public void UpdateWindowState()
        {
        }

        /// <summary>
        /// Applies the zoom to the drawing and also passes the scale to the configuration manager.
        /// </summary>
        public void Zoom(float scale)
        {
            drawingManager.Zoom(scale);
            GalroRia.ConfigurationManagement.ConfigurationManager.Default.Zoom(scale);
        }

        public void SetSysConfigParam(string ParamName, bool visible)
        {
        }

        /// <summary>
        /// Adds the command to the undo history before running it on the selected entity's
        /// component.
        /// </summary>
        public void IncreaseNoOfComponents()
        {
            if (DrawingManager.SelectedEntity != null)
            {
                IncreaseNoOfComponentsCommand increaseCommand = new IncreaseNoOfComponentsCommand();
                increaseCommand.SetState(DrawingManager.SelectedEntity.GetComponent());
                UndoRedoManager.Default.AddCommand(increaseCommand);
                increaseCommand.Execute();
            }
        }

        /// <summary>
        /// After the decrease command, looks for a component still attached to the multi-cable that
        /// no sub-connection reaches any more. The first such component that DetachCable reports
        /// detached gets one master/slave label released for the cable, and the loop stops, so one
        /// call detaches at most one component. The selection must be a DrawMultiCable or the cast
        /// throws after the command has run.
        /// </summary>
        public void DecreaseNoOfComponents()
        {
            if (DrawingManager.SelectedEntity != null)
            {
                DecreaseNoOfComponentsCommand decreaseCommand = new DecreaseNoOfComponentsCommand();
                decreaseCommand.SetState(DrawingManager.SelectedEntity.GetComponent());
                UndoRedoManager.Default.AddCommand(decreaseCommand);
                decreaseCommand.Execute();

                DrawMultiCable multiCable = (DrawMultiCable)DrawingManager.SelectedEntity;

                foreach (DrawComponent attachedComponent in multiCable.AttachedComponents)
                {
                    bool isConnected = false;

                    foreach (DrawComponent subComponent in multiCable.SubComponents)
                    {
                        if (subComponent is DrawLConnection)
                        {
                            if (((DrawLConnection)subComponent).AttachedComponents.Contains(attachedComponent))
                            {
                                isConnected = true;
                                break;
                            }
                        }
                        else if (subComponent.AttachedComponentsName.Contains(attachedComponent.GetComponent().Name))
                        {
                            isConnected = true;
                            break;
                        }
                    }

                    if (!isConnected && attachedComponent.DetachCable(multiCable))
                    {
                        ModifyMasterSlave(multiCable.GetComponent().Name);
                        break;
                    }
                }
            }
        }

        public void StoreProgramFileName()
        {
        }

        public void PasteProgramFile()
        {
            IFileCommand pasteProgramFile = new PastePMCommand();
            pasteProgramFile.Execute();
        }

        public string GetProgramFileName()
        {
            return string.Empty;
        }

        public void Delete()
        {
            global::Common.IMenuHandler menuHandler = GetMenuHandler();
            menuHandler.Delete();
        }

        public void DeleteTempFolder()
        {
            documentManager.DeleteTempFolder();
        }

        public void DeleteBackupFolder()
        {
            documentManager.DeleteBackupFolder();
        }

        public void CheckIfOpeningViaNetwork()
        {
        }

        public bool CheckIfCurrentDocumentModified()
        {
            return documentManager.IsDocumentModified;
        }

        public bool CheckIfAnotherDocumentOpen()
        {
            return documentManager.IsDocumentAlreadyOpened();
        }

        public string GetDocumentSaveFolder()
        {
            return documentManager.GetDocumentSaveFolder();
        }

        public void UpdateDrawingSite()
        {
            if (drawingManager != null)
            {
                drawingManager.UpdateDrawingSite();
            }
        }

        public void PasswordDialog(DocumentProperties documentProperties)
        {
            new EnterPasswordDialogEventHandler(documentProperties);
        }

        /// <summary>
        /// An empty or null argument falls back to the active document's system configuration name.
        /// </summary>
        public ConfirmationForSavingDialogEventHandler ShowSaveConfirmationDialog(string systemConfigurationFileName)
        {
            string fileName = string.IsNullOrEmpty(systemConfigurationFileName) ? documentManager.ActiveDocument.SystemConfigurationName : systemConfigurationFileName;
            return new ConfirmationForSavingDialogEventHandler(fileName);
        }

        public void CloseDocumentWithoutSave()
        {
            documentManager.CloseDocumentWithoutSave();
            ProgramManager.ClearConfig();
        }

        public bool CheckIfComponentNameAlreadyExists(string componentName)
        {
            return documentManager.CheckIfComponentNameAlreadyExists(componentName);
        }

        public List<string> GetProgramFiles()
        {
            return documentManager.GetProgramFiles();
        }

        /// <summary>
        /// The configuration manager saves the options only when the dialog closes with OK;
        /// exceptions are discarded.
        /// </summary>
        public void OptionsSettings()
        {
            try
            {
                OptionsDialogEventHandler optionsDialog = new OptionsDialogEventHandler(OptionSetting);
                if (optionsDialog.DlgResult == DialogResult.OK)
                {
                    GalroRia.ConfigurationManagement.ConfigurationManager.Default.UpdateOptionsSettings();
                }
            }
            catch
            {
            }
        }

        public void ExitInstance()
        {
            documentManager.UpdateMRUINIFile();
        }

        /// <summary>
        /// On a right-click, the program manager's context menu is set from menuhandler and the
        /// status-bar hover handlers are attached to its items; other buttons are ignored.
        /// </summary>
        public void OnNodeClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                try
                {
                    ProgramManager.ContextMenu = menuhandler.ProgramManagerContextMenu;
                    SubscribeContextMenuEvents();
                }
                catch (Exception ex)
                {
                    Logger.Default.Log(WCFLogLevel.FATAL, ex.Message);
                }
            }
        }

        private void SubscribeContextMenuEvents()
        {
            foreach (ToolStripItem item in ProgramManager.ContextMenu.Items)
            {
                item.MouseHover += new EventHandler(Item_MouseHover);
                item.MouseLeave += new EventHandler(Item_MouseLeave);
            }
        }

        private void Item_MouseLeave(object sender, EventArgs e)
        {
            MainForm.lblStatusBar.Text = MultiLanguage.Default.GetMLString("READY_0");
        }

        /// <summary>
        /// Menu items carry their status text in Tag; items without a Tag leave the status bar
        /// unchanged.
        /// </summary>
        private void Item_MouseHover(object sender, EventArgs e)
        {
            if (sender is ToolStripItem && ((ToolStripItem)sender).Tag != null)
            {
                MainForm.lblStatusBar.Text = ((ToolStripItem)sender).Tag.ToString();
            }
        }

        #endregion
        
        #region Application Window Commands

        #region File Menu

        public void ImportProgramFile()
        {
            IFileCommand ImportProgramFile = new ImportProgramFilePMCommand();
            ImportProgramFile.Execute();
        }

        public void ExportProgramFile(string SourceFile)
        {
            IFileCommand ExportProgramFile = new ExportProgramFilePMCommand();
            ExportProgramFile.SetState(SourceFile);
            ExportProgramFile.Execute();
        }

        /// <summary>
        /// Returns false when the exact name, compared case-sensitively, is already one of the
        /// document's program files.
        /// </summary>
        public bool ValidateProgramFile(string FileName)
        {
            List<string> programFiles = DocumentManager.GetInstance().GetProgramFiles();

            if (programFiles.Contains(FileName))
            {
                return false;
            }

            return true;
        }

        public void CopyProgramFile(string fileName)
        {
            IFileCommand CopyProgramFile = new CopyPMCommand();
            CopyProgramFile.SetState(fileName);
            CopyProgramFile.Execute();
        }

        public void DeleteProgramFile(string fileName)
        {
            IFileCommand DeleteProgramFile = new DeletePMCommand();
            DeleteProgramFile.SetState(fileName);
            DeleteProgramFile.Execute();
        }

        /// <summary>
        /// Returns the command's FileRenamed result after running the rename with the new name set
        /// first.
        /// </summary>
        public bool RenameProgramFile(string OldName, string NewName)
        {
            RenameProgramFilePMCommand renameProgramFile = new RenameProgramFilePMCommand();
            renameProgramFile.NewName = NewName;
            renameProgramFile.SetState(OldName);
            renameProgramFile.Execute();
            return renameProgramFile.FileRenamed;
        }

        /// <summary>
        /// A path counts as local only when its root is on a fixed drive and does not start with a
        /// backslash; UNC paths and removable or network drives return true.
        /// </summary>
        private bool IsNetworkFile(string FullFileName)
        {
            FileInfo FLInfo = new FileInfo(FullFileName);
            DriveInfo DV = new DriveInfo(FLInfo.Directory.Root.Name.ToString());

            if (DV.DriveType == DriveType.Fixed && (FullFileName.StartsWith("\\") == false))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Returns false when a different port object on the component already uses the name; the
        /// port being edited is excluded.
        /// </summary>
        private bool ValidatePortName(Component stdComponents, string Port, IPort currentPort)
        {
            foreach (Port p in stdComponents.Ports)
            {
                if (Port == p.Name && p != currentPort)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true when the port name is free across the whole unit: the component itself,
        /// then every accessory and option unit of its base component except itself. Any exception,
        /// such as a base that isn't a StandardComponent, also gives true.
        /// </summary>
        public bool CheckIfPortExistsForComponent(Component component, string Port, IPort currentPort)
        {
            try
            {
                if (!ValidatePortName(component, Port, currentPort))
                {
                    return false;
                }

                StandardComponent stdcomponent = null;

                if (component is OptionalUnit || component is Accessory)
                {
                    stdcomponent = ((StandardComponent)component.Parent);
                }
                else
                {
                    stdcomponent = (StandardComponent)component;
                }


                foreach (Accessory accessory in stdcomponent.Accessories)
                {
                    if (component.Name != accessory.Name)
                    {
                        if (!ValidatePortName(accessory, Port, currentPort))
                        {
                            return false;
                        }
                    }
                }

                foreach (OptionalUnit optionalUnit in stdcomponent.OptionalUnits)
                {
                    if (component.Name != optionalUnit.Name)
                    {
                        if (!ValidatePortName(optionalUnit, Port, currentPort))
                        {
                            return false;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return true;
        }

        /// <summary>
        /// Applies only to option units of type FC5A-SIF2 or FC5A-SIF4. The number in PortList[0]
        /// starts the sequence ("Port2" gives 2), and such units on the parent are numbered upward
        /// in list order. Each unit must use the port matching its place: with PortList starting at
        /// "Port2", the second such unit must use "Port3". Other units, units not found, or
        /// failures pass.
        /// </summary>
        public bool ValidatePortSequence(Component component, string port, List<string> PortList)
        {
            try
            {
                if (((OptionalUnit)component).TypeNo == "FC5A-SIF2" || ((OptionalUnit)component).TypeNo == "FC5A-SIF4")
                {

                    int startport = 0;
                    startport = Convert.ToInt32(PortList[0].Substring("Port".Length));

                    foreach (OptionalUnit optionalUnit in ((StandardComponent)(component.Parent)).OptionalUnits)
                    {

                        if (optionalUnit.TypeNo == "FC5A-SIF2" || optionalUnit.TypeNo == "FC5A-SIF4")
                        {
                            if (optionalUnit.Name == component.Name && port == "Port" + startport)
                            {
                                return true;
                            }
                            else if (optionalUnit.Name == component.Name && port != "Port" + startport)
                            {
                                return false;
                            }
                            startport = startport + 1;
                        }
                    }
                }

            }
            catch (Exception)
            {
            }
            return true;
        }

        /// <summary>
        /// For every standard component in the active configuration whose type configures ports,
        /// each port linked to a cable but still unnamed gets the default port from
        /// GetAvailablePorts, if that name is free on the unit. Accessory and option-unit ports of
        /// that component are handled the same way; option units must also pass
        /// ValidatePortSequence. At most one port per accessory or option unit is filled in a pass.
        /// Any failure is logged with a fixed message.
        /// </summary>
        public void SetDefaultPortForSelectedConnection()
        {
            try
            {
                foreach (KeyValuePair<string, IComponent> item in documentManager.ActiveDocument.systemConfiguration.Components)
                {
                    if (item.Value is StandardComponent)
                    {
                        GalroRia.ConfigurationManagement.ConfigurationManager.Default.GetStandardComponentProperties(((StandardComponent)item.Value).ComponentType, out standardComponentProperties);
                        if (standardComponentProperties.ComponentDialogInfo.ConfigurePort)
                        {
                            if (((Component)item.Value).Ports.Count > 0)
                            {
                                foreach (Port port in ((Component)item.Value).Ports)
                                {
                                    if (!string.IsNullOrEmpty(port.CableComponentName))
                                    {
                                        FetchSecondaryComponentInfo(port, item.Value);
                                        // The secondary component details and network type fetched
                                        // above feed GetAvailablePorts, whose result lands in
                                        // PortList for the CheckIfPortExistsForComponent and
                                        // SetPortData calls that follow.
                                        GalroRia.ConfigurationManagement.ConfigurationManager.Default.GetAvailablePorts(((StandardComponent)item.Value).ComponentType, ((StandardComponent)item.Value).OptionalUnitsList, ((StandardComponent)item.Value).AccessoryList, ((StandardComponent)item.Value).TypeNo, networkType, SecondaryComponentType, SecondaryComponentTypeNo, out PortList);
                                        if (CheckIfPortExistsForComponent((Component)item.Value, PortList.DefaultPort, port))
                                        {
                                            SetPortData(port, (Component)item.Value);
                                        }
                                    }
                                }
                            }

                            if (((StandardComponent)item.Value).Accessories.Count > 0 || ((StandardComponent)item.Value).OptionalUnits.Count > 0)
                            {
                                foreach (Accessory accessory in ((StandardComponent)item.Value).Accessories)
                                {
                                    foreach (Port port in accessory.Ports)
                                    {
                                        if (!string.IsNullOrEmpty(port.CableComponentName))
                                        {
                                            FetchSecondaryComponentInfo(port, accessory);
                                            GalroRia.ConfigurationManagement.ConfigurationManager.Default.GetAvailablePorts(accessory.ComponentType, null, null, accessory.TypeNo, networkType, SecondaryComponentType, SecondaryComponentTypeNo, out PortList);
                                            if (CheckIfPortExistsForComponent(accessory, PortList.DefaultPort, port))
                                            {
                                                if (SetPortData(port, accessory))
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }

                                foreach (OptionalUnit optionalUnit in ((StandardComponent)item.Value).OptionalUnits)
                                {
                                    foreach (Port port in optionalUnit.Ports)
                                    {
                                        if (!string.IsNullOrEmpty(port.CableComponentName))
                                        {
                                            FetchSecondaryComponentInfo(port, optionalUnit);
                                            GalroRia.ConfigurationManagement.ConfigurationManager.Default.GetAvailablePorts(optionalUnit.ComponentType, null, null, optionalUnit.TypeNo, networkType, SecondaryComponentType, SecondaryComponentTypeNo, out PortList);
                                            if (ValidatePortSequence(optionalUnit, PortList.DefaultPort, PortList.AvailablePorts))
                                            {
                                                if (CheckIfPortExistsForComponent(optionalUnit, PortList.DefaultPort, port))
                                                {
                                                    if (SetPortData(port, optionalUnit))
                                                    {
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                Logger.Default.Log(WCFLogLevel.ERROR, "SetDefaultPortForSelectedConnection(): Default port setting failed");
            }
        }

        /// <summary>
        /// Gives an unnamed port the default name and protocol from PortList and marks it
        /// initialized, returning true; a named port or an empty PortList returns false.
        /// </summary>
        private bool SetPortData(Port port, Component component)
        {
            try
            {
                if (PortList != null && PortList.AvailablePorts.Count > 0 && string.IsNullOrEmpty(port.Name))
                {
                    port.Name = PortList.DefaultPort;
                    port.Protocol = PortList.Protocol;
                    port.Initialized = true;
                    return true;
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
            return false;
        }


        /// <summary>
        /// For multi-cables on O/I Link, Data Link or Modbus Master/Slave networks, every
        /// cable-linked port on each attached component gets a master or slave label through
        /// SetMasterSlaveData. A cable flagged Detached has its counter reset first, so labels are
        /// handed out from the master again, and the flag is cleared after the pass. Any failure is
        /// logged.
        /// </summary>
        public void SetDefaultMasterSlave()
        {
            try
            {
                foreach (KeyValuePair<string, IComponent> item in documentManager.ActiveDocument.systemConfiguration.Components)
                {
                    MasterSlaveData masterSlaveData;
                    if (item.Value is MultiCableComponent && ((MultiCableComponent)item.Value).Detached && MasterSlaveDictionary.TryGetValue(((Component)(MultiCableComponent)item.Value).Name, out masterSlaveData))
                    {
                        masterSlaveData.SlaveCount = 1;
                        masterSlaveData.MasterSet = false;
                    }

                    if (item.Value is MultiCableComponent)
                    {
                        if (((MultiCableComponent)item.Value).NetworkType == "O/I Link" || ((MultiCableComponent)item.Value).NetworkType == "Data Link" || ((MultiCableComponent)item.Value).NetworkType == "Modbus Master/Slave")
                        {
                            for (int index = 0; index < ((MultiCableComponent)item.Value).AttachedComponents.Count; index++)
                            {
                                // Attached names are resolved through DocumentManager; a component
                                // that isn't a standard component, accessory or option unit leaves
                                // PortList as the previous port set it.
                                Component component = (Component)DocumentManager.GetInstance().GetComponent(((MultiCableComponent)item.Value).AttachedComponents[index].ToString());
                                foreach (Port port in component.Ports)
                                {
                                    if (!string.IsNullOrEmpty(port.CableComponentName))
                                    {
                                        if (component is StandardComponent)
                                        {
                                            FetchSecondaryComponentInfo(port, component);
                                            GalroRia.ConfigurationManagement.ConfigurationManager.Default.GetAvailablePorts(((StandardComponent)component).ComponentType, ((StandardComponent)component).OptionalUnitsList, ((StandardComponent)component).AccessoryList, ((StandardComponent)component).TypeNo, networkType, SecondaryComponentType, SecondaryComponentTypeNo, out PortList);
                                        }
                                        else if (component is Accessory)
                                        {
                                            FetchSecondaryComponentInfo(port, component);
                                            GalroRia.ConfigurationManagement.ConfigurationManager.Default.GetAvailablePorts(((Accessory)component).ComponentType, null, null, ((Accessory)component).TypeNo, networkType, SecondaryComponentType, SecondaryComponentTypeNo, out PortList);
                                        }
                                        else if (component is OptionalUnit)
                                        {
                                            FetchSecondaryComponentInfo(port, component);
                                            GalroRia.ConfigurationManagement.ConfigurationManager.Default.GetAvailablePorts(((OptionalUnit)component).ComponentType, null, null, ((OptionalUnit)component).TypeNo, networkType, SecondaryComponentType, SecondaryComponentTypeNo, out PortList);
                                        }
                                        SetMasterSlaveData(port, ((Component)(MultiCableComponent)item.Value).Name);
                                    }
                                }
                            }
                        }

                        // Cleared only after this cable's ports are processed, so the reset above
                        // happens once per detach.
                        if (((MultiCableComponent)item.Value).Detached == true)
                        {
                            ((MultiCableComponent)item.Value).Detached = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }


        /// <summary>
        /// Acts only when the port has no label, PortList has ports, and PortList defines a Master
        /// label. With Slave "Slave" on a new cable, the first port becomes Master with count 1,
        /// and the second gets "Slave1" with count 2. If "Slave2" is already on a port of the
        /// cable, the next port gets "Slave3" and the count goes to 4. Labels starting with "Slave"
        /// take the OILINKSLAVE protocol; others take PortList's protocol.
        /// </summary>
        private void SetMasterSlaveData(Port port, string CableName)
        {
            try
            {
                if (PortList != null && PortList.AvailablePorts.Count > 0 && string.IsNullOrEmpty(port.MasterSlave) && !string.IsNullOrEmpty(PortList.Master))
                {
                    MasterSlaveData masterSlaveData;
                    if (MasterSlaveDictionary.TryGetValue(CableName, out masterSlaveData))
                    {
                        if (!masterSlaveData.MasterSet)
                        {
                            port.MasterSlave = PortList.Master;
                            port.Protocol = PortList.Protocol;
                            masterSlaveData.MasterSet = true;
                        }
                        else if (CheckIfPortSet(PortList.Slave + masterSlaveData.SlaveCount, CableName))
                        {
                            masterSlaveData.SlaveCount = masterSlaveData.SlaveCount + 1;
                            port.MasterSlave = PortList.Slave + masterSlaveData.SlaveCount;

                            if (port.MasterSlave.StartsWith(WCFManager.SLAVE))
                            {
                                port.Protocol = WCFManager.OILINKSLAVE;
                            }
                            else {
                                port.Protocol = PortList.Protocol;
                            }
                            
                            masterSlaveData.SlaveCount = masterSlaveData.SlaveCount + 1;
                        }
                        else
                        {
                            port.MasterSlave = PortList.Slave + masterSlaveData.SlaveCount;
                         
                            if(port.MasterSlave.StartsWith(WCFManager.SLAVE))
                            {
                                port.Protocol = WCFManager.OILINKSLAVE;
                            }
                            else{
                            port.Protocol = PortList.Protocol;
                            }

                            masterSlaveData.SlaveCount = masterSlaveData.SlaveCount + 1;

                        }
                    }
                    else
                    {
                        masterSlaveData = new MasterSlaveData();
                        port.MasterSlave = PortList.Master;
                        port.Protocol = PortList.Protocol;

                        masterSlaveData.MasterSet = true;
                        masterSlaveData.SlaveCount = 1;

                        MasterSlaveDictionary.Add(CableName, masterSlaveData);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }

        /// <summary>
        /// For O/I Link and Modbus Master/Slave multi-cables that list the deleted component, or
        /// one of its accessories or option units, each named port on that attached part releases
        /// one label through ModifyMasterSlave, so a part with two named ports releases two.
        /// </summary>
        public void ResetMasterSlaveOnComponentDelete(Component Component)
        {
            foreach (KeyValuePair<string, IComponent> item in documentManager.ActiveDocument.systemConfiguration.Components)
            {
                if (item.Value is MultiCableComponent)
                {
                    if (((MultiCableComponent)item.Value).NetworkType == "O/I Link" || ((MultiCableComponent)item.Value).NetworkType == "Modbus Master/Slave")
                    {
                        for (int index = 0; index < ((MultiCableComponent)item.Value).AttachedComponents.Count; index++)
                        {
                            if (Component.Name == ((MultiCableComponent)item.Value).AttachedComponents[index].ToString())
                            {
                                foreach (Port port in Component.Ports)
                                {
                                    if (!string.IsNullOrEmpty(port.Name))
                                    {
                                        ModifyMasterSlave(((Component)(MultiCableComponent)item.Value).Name);
                                    }
                                }
                            }
                            else if (Component is StandardComponent)
                            {
                                foreach (Accessory accessory in ((StandardComponent)Component).Accessories)
                                {
                                    if (accessory.Name == ((MultiCableComponent)item.Value).AttachedComponents[index].ToString())
                                    {
                                        foreach (Port port in accessory.Ports)
                                        {
                                            if (!string.IsNullOrEmpty(port.Name))
                                            {
                                                ModifyMasterSlave(((Component)(MultiCableComponent)item.Value).Name);
                                            }
                                        }
                                    }
                                }
                                foreach (OptionalUnit optionalUnit in ((StandardComponent)Component).OptionalUnits)
                                {
                                    if (optionalUnit.Name == ((MultiCableComponent)item.Value).AttachedComponents[index].ToString())
                                    {
                                        foreach (Port port in optionalUnit.Ports)
                                        {
                                            if (!string.IsNullOrEmpty(port.Name))
                                            {
                                                ModifyMasterSlave(((Component)(MultiCableComponent)item.Value).Name);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Releases one label: while SlaveCount is 2 or more it counts down, e.g. 3 to 2, so the
        /// next slave reuses "Slave2"; at 1 it clears MasterSet instead, so the next port becomes
        /// master. Unknown cable names are ignored.
        /// </summary>
        public void ModifyMasterSlave(string CableName)
        {
            MasterSlaveData masterSlaveData;
            if (MasterSlaveDictionary.TryGetValue(CableName, out masterSlaveData))
            {
                if (masterSlaveData.SlaveCount >= 2)
                {
                    masterSlaveData.SlaveCount--;
                    return;
                }
                masterSlaveData.MasterSet = false;
            }
        }

        /// <summary>
        /// Returns true when any component attached to the named multi-cable has a port carrying
        /// exactly that master/slave label, whichever cable the port belongs to.
        /// </summary>
        private bool CheckIfPortSet(string portInfo, string CableName)
        {
            foreach (KeyValuePair<string, IComponent> item in documentManager.ActiveDocument.systemConfiguration.Components)
            {
                if((item.Value is MultiCableComponent) && (item.Value.Name.Equals(CableName)))
                {
                for (int index = 0; index < ((MultiCableComponent)item.Value).AttachedComponents.Count; index++)
                {
                    Component component = (Component)DocumentManager.GetInstance().GetComponent(((MultiCableComponent)item.Value).AttachedComponents[index].ToString());
                    foreach (Port port in component.Ports)
                    {
                        if (portInfo.Equals(port.MasterSlave))
                        {
                            return true;
                        }
                    }
                }
                }
            }
            return false;
        }

        /// <summary>
        /// Looks up the cable the port links to and writes the shared networkType,
        /// SecondaryComponentType and SecondaryComponentTypeNo fields. A simple cable reports the
        /// component at its other end. A multi-cable reports its network and the first standard
        /// component, accessory or option unit in its list of other components. Errors are logged
        /// with a fixed message.
        /// </summary>
        private void FetchSecondaryComponentInfo(Port currentPort, IComponent component)
        {
            try
            {
                cableComponent = DocumentManager.GetInstance().GetComponent(currentPort.CableComponentName);

                if (cableComponent is CableComponent)
                {
                    ((CableComponent)cableComponent).GetSecondaryComponent(component, out networkType, out SecondaryComponentType, out SecondaryComponentTypeNo);
                }
                else if (cableComponent is MultiCableComponent)
                {
                    List<IComponent> components = new List<IComponent>();
                    ((MultiCableComponent)cableComponent).GetSecondaryComponent(component, out networkType, out cable, out components);
                    ComponentProperties componentProperties = new ComponentProperties();
                    
                    foreach (IComponent stdcomponent in components)
                    {
                        if (stdcomponent is StandardComponent)
                        {
                            GalroRia.ConfigurationManagement.ConfigurationManager.Default.GetStandardComponentProperties(((StandardComponent)stdcomponent).ComponentType, out componentProperties);
                            SecondaryComponentType = ((StandardComponent)stdcomponent).ComponentType;
                            SecondaryComponentTypeNo = ((StandardComponent)stdcomponent).TypeNo;
                            break;
                        }
                        else if (stdcomponent is Accessory)
                        {
                            SecondaryComponentType = ((Accessory)stdcomponent).ComponentType;
                            SecondaryComponentTypeNo = ((Accessory)stdcomponent).TypeNo;
                            break;
                        }
                        else if (stdcomponent is OptionalUnit)
                        {
                            SecondaryComponentType = ((OptionalUnit)stdcomponent).ComponentType;
                            SecondaryComponentTypeNo = ((OptionalUnit)stdcomponent).TypeNo;
                            break;
                        }
                    }
                }
            }
            catch
            {
                Logger.Default.Log(WCFLogLevel.ERROR, "FetchSecondaryComponentInfo(Port currentPort, IComponent component): Default port setting failed");
            }
        }
        #endregion
        #endregion

        #region Form Window Commands

        #region File Menu

        /// <summary>
        /// A double-click on a port that belongs to a component opens port settings for standard
        /// components whose type configures ports, and for any accessory or option unit. Otherwise,
        /// for a non-port selection: components other than those three kinds open their editor. A
        /// standard component whose program file CommunicationManager reports as not open shows a
        /// message instead. Other standard components open the editor, and accessories and option
        /// units do nothing. All exceptions are discarded.
        /// </summary>
        protected void OnDrawingManagerDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (DrawingManager.SelectedEntity != null)
                {
                    IPort port = drawingManager.IsPortIntersectionHit(e.Location);

                    if (port != null && !string.IsNullOrEmpty(port.PrimaryComponentName))
                    {
                        string ComponentType = string.Empty;
                        if (documentManager.GetComponent(port.PrimaryComponentName) is StandardComponent)
                        {
                            ComponentType = ((StandardComponent)documentManager.GetComponent(port.PrimaryComponentName)).ComponentType;
                            GalroRia.ConfigurationManagement.ConfigurationManager.Default.GetStandardComponentProperties(ComponentType, out standardComponentProperties);
                            if (standardComponentProperties.ComponentDialogInfo.ConfigurePort)
                            {
                                EditPortSetting(port);
                            }
                        }
                        else if (documentManager.GetComponent(port.PrimaryComponentName) is Accessory)
                        {
                            EditPortSetting(port);
                        }
                        else if (documentManager.GetComponent(port.PrimaryComponentName) is OptionalUnit)
                        {
                            EditPortSetting(port);
                        }
                    }
                    else if (!(DrawingManager.SelectedEntity is DrawPort))
                    {
                        if (!(DrawingManager.SelectedEntity.GetComponent() is StandardComponent) && !(DrawingManager.SelectedEntity.GetComponent() is Accessory) && !(DrawingManager.SelectedEntity.GetComponent() is OptionalUnit))
                        {
                            EditComponent(DrawingManager.SelectedEntity.GetComponent());
                        }
                        else if (DrawingManager.SelectedEntity.GetComponent() is StandardComponent
                            && !string.IsNullOrEmpty(DrawingManager.SelectedEntity.GetComponent().ProgramFileName)
                            && CommunicationManager.CommunicationManager.Default.IsProgramFileOpend(DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder() + "\\" + DrawingManager.SelectedEntity.GetComponent().ProgramFileName) == false)
                        {
                            WCFMessageBox.Show(MultiLanguage.Default.GetMLString("CANNOT_OPEN_PROPERTY_0"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.QUESTION, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
                        }
                        else if (!(DrawingManager.SelectedEntity.GetComponent() is Accessory) && !(DrawingManager.SelectedEntity.GetComponent() is OptionalUnit))
                        {
                            EditComponent(DrawingManager.SelectedEntity.GetComponent());
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The command receives the selected entity's component plus the port that was hit, and is
        /// added to the undo history before it runs.
        /// </summary>
        private void EditPortSetting(IPort port)
        {
            try
            {
                EditPortSettingCommand editPortSetting = new EditPortSettingCommand();
                editPortSetting.SetState(DrawingManager.SelectedEntity.GetComponent());
                editPortSetting.Port = port;
                UndoRedoManager.Default.AddCommand(editPortSetting);
                editPortSetting.Execute();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Installs the system configuration context menu and refreshes UI state: a selected
        /// accessory or option unit uses the window state, any other selection uses the component
        /// state, and no selection uses the window state.
        /// </summary>
        protected void OnDrawingManagerClick(object sender, EventArgs e)
        {

            try
            {
                DrawingManager.ContextMenuStrip = menuhandler.SystemConfigurationContextMenu;

                if (DrawingManager.SelectedEntity != null || DrawingManager.SelectedComponents.Count > 0)
                {
                    if (DrawingManager.SelectedEntity is DrawAccessory || DrawingManager.SelectedEntity is DrawOptionalUnit)
                    {
                        UIManagement.StartThread(Application_State.SystemConfigurationWindowSelected);
                    }
                    else {
                        UIManagement.StartThread(Application_State.ComponentSelectedInSystemConfiguration);
                    }
                }
                else
                {
                    UIManagement.StartThread(Application_State.SystemConfigurationWindowSelected);
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Log(ex);
            }
        }

        protected void OnDrawingManagerMouseClick(object sender, MouseEventArgs e)
        {
            OnDrawingManagerClick(sender, new EventArgs());
        }

        /// <summary>
        /// Rejects any name not ending in .wcf (any case) with InvalidFileExtensionException. Then
        /// it opens the file for reading, letting other processes keep it open for writing, and
        /// decompresses up to the first 4096 bytes as GZip. Any failure there, such as a missing
        /// file or data that isn't GZip, becomes InvalidConfigurationFileException.
        /// </summary>
        public void ValidateConfigurationFile(string systemConfigurationFilePath)
        {
            GZipStream ZP = null;
            FileStream STRM = null;
            byte[] buffer = new byte[4096];

            if (Path.GetExtension(systemConfigurationFilePath).ToUpper() != ".wcf".ToUpper())
            {
                throw new InvalidFileExtensionException();
            }

            try
            {
                STRM = new FileStream(systemConfigurationFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                // leaveOpen is true, so closing the GZip stream leaves the file stream open, and
                // the finally block closes each one itself.
                ZP = new GZipStream(STRM, System.IO.Compression.CompressionMode.Decompress, true);

                ZP.Read(buffer, 0, 4096);
            }
            catch
            {
                throw new InvalidConfigurationFileException();
            }
            finally
            {
                if (ZP != null)
                {
                    ZP.Close();
                }
                if (STRM != null)
                {
                    STRM.Close();
                }
            }
        }

        /// <summary>
        /// Returns false when no document is active, and otherwise whether the active document has
        /// unsaved changes.
        /// </summary>
        public bool IsDocumentAlreadyOpen()
        {
            if (documentManager.ActiveDocument == null)
            {
                return false;
            }

            return CheckIfCurrentDocumentModified();
        }

        public void UpdateForm(FileCommands Command, bool value)
        {
            mainForm.UpdateForm(Command, value);
        }

        /// <summary>
        /// The program tree stores the program file name in each file node's Tag; nodes without a
        /// Tag are not program files.
        /// </summary>
        public bool IsProgramFileSelected()
        {
            if (ProgramManager.SelectedNode.Tag == null)
            {
                return false;                
            }
            return true;
        }

        /// <summary>
        /// A selected file with no associated component counts as standard when it exists in the
        /// working folder. An associated component with TypeNo OTHERS, in any case, does not count;
        /// any other selected file does. No selection, or any exception, gives false.
        /// </summary>
        public bool IsStandardProgramFileSelected()
        {
            try
            {
                if (ProgramManager.SelectedNode.Tag != null)
                {
                    string programFile = documentManager.ActiveDocument.GetAssociatedComponentName(ProgramManager.SelectedNode.Tag.ToString());
                    IComponent component = documentManager.GetComponent(programFile);

                    if (string.IsNullOrEmpty(programFile) && File.Exists(documentManager.ActiveDocument.GetWorkingFolder() + "\\" +ProgramManager.SelectedNode.Tag.ToString()))
                    {
                        return true;
                    }
                    else if (string.Compare(((StandardComponent)component).TypeNo, ApplicationConstant.OTHERS, true) == 0)
                    {
                        return false;
                    }
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Returns true when a program file is selected and DocumentManager reports it as not
        /// associated with any component; exceptions give false.
        /// </summary>
        public bool IsProgramFileAttachedWithComponent()
        {
            try
            {
                if (IsProgramFileSelected())
                {
                    return !DocumentManager.GetInstance().IsProgramFileAssociated(ProgramManager.SelectedNode.Tag.ToString());
                }
            }
            catch
            {
            }
            return false;
        }

        public bool IsWindowConfigureOpened()
        {
            return mainForm.wcfSystemConfigurationBar.Visible;
        }

        public bool IsMultipleComponentSelected()
        {
            try
            {
                if (drawingManager.SelectedComponents.Count > 1)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// For every other component with a program file, builds its project setting and returns
        /// false when one of its slave entries names this PLC, the setting's file exists, and the
        /// ConnectedComponent comparison against TypeNo and OtherTypeNo holds. Returns true
        /// otherwise, or after logging an error.
        /// </summary>
        public bool CheckIfHGProgramFileIsOpen(StandardComponent PLCComponent)
        {
            try
            {
                foreach (KeyValuePair<string, string> programFile in documentManager.ActiveDocument.ComponentProgFileDictionary)
                {
                    if (programFile.Key != PLCComponent.Name)
                    {
                        ProjectSettingInformation projectSettingInformation = ProjectManager.GetInstance().CreateProjectSetting(programFile.Key);

                        foreach (MainPortInformation mainPortInformation in projectSettingInformation.PortInfo)
                        {
                            foreach (SlaveInformation slaveInformation in mainPortInformation.SlavesInfo)
                            {
                                if ((slaveInformation.ConnectedComponent != PLCComponent.TypeNo || slaveInformation.ConnectedComponent != PLCComponent.OtherTypeNo) && File.Exists(projectSettingInformation.FileName) && slaveInformation.Name == PLCComponent.Name)
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
            return true;
        }

        /// <summary>
        /// True only when exactly one component is selected and it has a program file name;
        /// exceptions give false.
        /// </summary>
        public bool IsProgramFileLinkedWithSelectedComponent()
        {
            try
            {
                if (!IsMultipleComponentSelected())
                {
                    if (drawingManager.SelectedComponent != null)
                    {
                        if (!string.IsNullOrEmpty(drawingManager.SelectedComponent.ProgramFileName))
                        {
                            return true;
                        }
                        return false;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// An empty name starts a new document in the default path instead of opening a file.
        /// </summary>
        public void Open(string fileName)
        {
            if (fileName == string.Empty)
            {
                NewFile(OptionSetting.DefaultPath);
            }
            else
            {
                OpenFile(fileName);
            }
        }

        /// <summary>
        /// Normalises the template folder: a trailing backslash is added, and a path without ':' is
        /// placed under the startup folder, so "Templates" becomes the startup folder plus
        /// "\Templates\". Section names come from keys "1" to ITEMS under TEMPLATE, and each
        /// template's file and image names are joined to that folder. A repeated TemplateName makes
        /// Add throw, and the catch stops loading the remaining templates.
        /// </summary>
        public void LoadSystemTemplates()
        {
            string fileName = MultiLanguage.Default.GetMLString("TEMPLATEINI_0");
            string section = string.Empty;
            try
            {

                string templatepath = ConfigurationManager.Configuration.Default.Profiles[fileName].GetValue("TEMPLATE", "PATH", "");

                if (!templatepath.EndsWith("\\"))
                {
                    templatepath = templatepath + "\\";
                }
                if(!templatepath.Contains(":"))
                {
                    if(!templatepath.StartsWith("\\"))
                    {
                        templatepath="\\"+templatepath;
                    }
                    templatepath=Application.StartupPath+templatepath;
                }

                int items = ConfigurationManager.Configuration.Default.Profiles[fileName].GetValue("TEMPLATE", "ITEMS", 0);

                for (int index = 1; index <= items; index++)
                {
                    section = ConfigurationManager.Configuration.Default.Profiles[fileName].GetValue("TEMPLATE", index.ToString(), string.Empty);
                    if (section != string.Empty)
                    {
                        SystemTemplate sysTemplate = new SystemTemplate();
                        sysTemplate.Detail = ConfigurationManager.Configuration.Default.Profiles[fileName].GetValue(section, "DETAIL", string.Empty);
                        sysTemplate.FileName = templatepath + ConfigurationManager.Configuration.Default.Profiles[fileName].GetValue(section, "FILE_NAME", string.Empty);
                        sysTemplate.TemplateName = ConfigurationManager.Configuration.Default.Profiles[fileName].GetValue(section, "TEMPLATE_NAME", string.Empty);
                        sysTemplate.ImagePath = templatepath + ConfigurationManager.Configuration.Default.Profiles[fileName].GetValue(section, "IMAGE", string.Empty);
                        if (sysTemplate.ImagePath != string.Empty && System.IO.File.Exists(sysTemplate.ImagePath))
                        {
                            // The bitmap is created from a stream opened on the image file.
                            sysTemplate.Image = new Bitmap(File.OpenRead(sysTemplate.ImagePath));
                        }
                        systemtemplates.Add(sysTemplate.TemplateName, sysTemplate);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR,ex.Message);
            }
        }

        /// <summary>
        /// Skips empty names and files still associated with a component; otherwise asks
        /// CommunicationManager to remove the file, identified by its name without extension.
        /// </summary>
        public void RemoveProgramFile(string programFile)
        {
            if (string.IsNullOrEmpty(programFile) || DocumentManager.GetInstance().IsProgramFileAssociated(programFile))
            {
                return;
            }
            ProgramFile programfiledata = new ProgramFile(Path.GetFileNameWithoutExtension(programFile));
            CommunicationManager.CommunicationManager.Default.RemoveFile(programfiledata);
        }

        /// <summary>
        /// Does what RemoveProgramFile does for a standard component's program file; other
        /// component kinds are ignored.
        /// </summary>
        public void RemoveProgramFileforComponent(IComponent component)
        {
            if (component is StandardComponent)
            {
                StandardComponent stdcomponent = (StandardComponent)component;
                string programFile = stdcomponent.ProgramFileName;

                if (string.IsNullOrEmpty(programFile) || DocumentManager.GetInstance().IsProgramFileAssociated(programFile))
                {
                    return;
                }
                ProgramFile programfiledata = new ProgramFile(Path.GetFileNameWithoutExtension(programFile));

                CommunicationManager.CommunicationManager.Default.RemoveFile(programfiledata);
            }
        }

        public void AddProgramFile(StandardComponent component, string programFile)
        {
            TagManager.AddProgramFile(component, programFile);
        }

        /// <summary>
        /// Records a standard component's program file in the document with an empty second
        /// argument, then registers it with TagManager.
        /// </summary>
        public void AddProgramFileforComponent(IComponent component)
        {
            if (component is StandardComponent)
            {
                StandardComponent stdcomponent = (StandardComponent)component;
                string programFile = stdcomponent.ProgramFileName;
                DocumentManager.GetInstance().AddProgramFile(programFile, string.Empty);
                AddProgramFile(stdcomponent, programFile);
            }
        }
        #endregion

        #region Tools Menu

        public void CustomizeQAT(DevComponents.DotNetBar.QatCustomizeDialogEventArgs e)
        {

            IFileCommand CustomizeQAT = new CustomizeQAT(e);
            CustomizeQAT.Execute();
        }

        /// <summary>
        /// Column keys are resource string names; the flag is stored as given in the Hide settings
        /// of WCFProp, and other keys are ignored.
        /// </summary>
        public void ShowHideTCEColumns(string ColName, bool VisibilityStatus)
        {

            if (ColName == "TAG_NAME_0")
            {
                GetInstance().WCFProp.TCEComponentSettings.HideTagNameColumn = VisibilityStatus;
            }
            else if (ColName == "COMMENT_0")
            {
                GetInstance().WCFProp.TCEComponentSettings.HideComnnetColumn = VisibilityStatus;
            }
        }

        /// <summary>
        /// Runs the system assistant in a new document, only if the close command reports the
        /// current document closed.
        /// </summary>
        public void SystemAssistant()
        {
           CloseFileCommand closeFileCommand = new CloseFileCommand();
           closeFileCommand.Execute();

           if (closeFileCommand.DocumentClosed)
           {
               NewFile(OptionSetting.DefaultPath);
                SystemAssistantManager systemAssistant = new SystemAssistantManager();
                systemAssistant.ExecuteSystemAssistant();
           }
        }
       #endregion

        #endregion

        #region Init Methods

        #region DocumentManager Commands

        public IDrawComponent CreateDrawComponent(Point ptDrawingLocation, string ComponentType)
        {
            return drawingManager.CreateDrawComponent(ptDrawingLocation, ComponentType);
        }

        public int GetComponentCount
        {
            get { return drawingManager.ComponentsCount; }
        }
        #endregion

        #region EditForm DlgBox Events

        /// <summary>
        /// Returns null when the drawing manager throws, after logging the error.
        /// </summary>
        public IDrawComponent GetComponentForEdit(int index)
        {
            try
            {
                return DrawingManager.GetComponentForEdit(index);
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
            return null;
       }
        #endregion

        /// <summary>
        /// A bare file name is resolved against the working folder before CommunicationManager
        /// reads its model type; a path with a folder is used as is.
        /// </summary>
        public string GetModelType(string programFileName)
        {
        string CompletePath=Path.GetDirectoryName(programFileName);

        if (string.IsNullOrEmpty(CompletePath))
        {
            programFileName = DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder() + "\\" + programFileName;
        }
            return CommunicationManager.CommunicationManager.Default.GetModelType(programFileName);
        }

        /// <summary>
        /// TCE's configuration path is the TCE.Config entry in the startup folder; the parent
        /// window handle is set right after it.
        /// </summary>
        public void SetTCEStartupPath()
        {
            string path = Application.StartupPath + "\\" + "TCE.Config";
            CommunicationManager.CommunicationManager.Default.SetPath(path);
            CommunicationManager.CommunicationManager.Default.SetParentHandle();
        }

        /// <summary>
        /// Creates two watchers on the active working folder, for *.tag and *.xrf changes, both
        /// feeding tagFileWatcher_Changed. SynchronizingObject set to the main form makes their
        /// events run on the UI thread. Each call adds another pair of watchers, then
        /// CommunicationManager gets the same folder.
        /// </summary>
        public void SetWorkingPath()
        {
            string path = DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder();
            FileSystemWatcher tagFileWatcher = new FileSystemWatcher(path, "*.tag");
            FileSystemWatcher xrfFileWatcher = new FileSystemWatcher(path, "*.xrf");
            tagFileWatcher.SynchronizingObject = mainForm;
            xrfFileWatcher.SynchronizingObject = mainForm;

            tagFileWatcher.EnableRaisingEvents = true;
            xrfFileWatcher.EnableRaisingEvents = true;

           
            tagFileWatcher.Changed += new FileSystemEventHandler(tagFileWatcher_Changed);
            xrfFileWatcher.Changed += new FileSystemEventHandler(tagFileWatcher_Changed);

            CommunicationManager.CommunicationManager.Default.SetWorkingPath(path);
        }

        /// <summary>
        /// Gives CommunicationManager the active document's backup working folder;
        /// AutoSaveProgramFile calls it before autosaving.
        /// </summary>
        public void SetBackupWorkingPath()
        {
            string path = DocumentManager.GetInstance().ActiveDocument.GetBackUpWorkingFolder();
            CommunicationManager.CommunicationManager.Default.SetBackupWorkingPath(path);
        }

        /// <summary>
        /// Ignored while either mute flag is off. For a .tag or .xrf change, a repeat event for the
        /// same path within 8 seconds of the last accepted one is dropped: events at 0 s and 3 s
        /// for one file give one refresh, and a third at 9 s refreshes again. A different file
        /// refreshes on its first event. Pending UI messages are processed before TCE reloads the
        /// CRW data for the changed file's name.
        /// </summary>
        void tagFileWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            if (!enableRaisingEvents || !enableWCFRaisingEvents)
            {
                return;
            }

            string extension = Path.GetExtension(e.FullPath).ToUpper();

            if (extension == ".TAG" || extension == ".XRF")
            {
                DateTime lessThanTheseConds = DateTime.Now.AddSeconds(-8);
                if (latestRefreshedFile == e.FullPath && latestRefreshedDataTime != lessThanTheseConds && latestRefreshedDataTime > lessThanTheseConds)
                {
                    return;
                }
                latestRefreshedFile = e.FullPath;
                latestRefreshedDataTime = DateTime.Now;

                //File Changed time takes 8 seconds to refresh...this is a logic causes to stop the refres for every 8 seconds.
                Application.DoEvents();
                tceManager.RefreshCRWData(Path.GetFileName(e.FullPath));
            }
        }

        #region TCE Methods
        public void SetTCEState(bool tceState)
        {
            CommunicationManager.CommunicationManager.Default.SetTCEState( tceState);
        }
        
       
        /// <summary>
        /// The selection must be a standard component, since the cast throws otherwise and the
        /// error is logged. After validation, an existing program file in the working folder has
        /// its project settings updated, is registered in the document unless TypeNo is OTHERS, and
        /// gets a new tag file; a missing file only shows a message.
        /// </summary>
        internal void UpdateProgramFileForComponent()
        {
            string programFile = "";
            try
            {
                StandardComponent component = null;
                if (DrawingManager.SelectedEntity != null)
                {
                    component = (StandardComponent)DrawingManager.SelectedComponent;
                }

                if (component == null)
                {
                    return;
                }

                if (!ValidateConfigration(component))
                {
                    return;
                }

                ProjectSettingInformation projectSetting = ProjectManager.GetInstance().CreateProjectSetting(component.Name);
                programFile = DocumentManager.GetInstance().ActiveDocument.GetWorkingFolder() + "\\" + component.ProgramFileName;

                if (File.Exists(programFile))
                {
                    CommunicationManager.CommunicationManager.Default.UpdateProjectFile(projectSetting);
                    if (string.Compare(component.TypeNo, ApplicationConstant.OTHERS, true) != 0)
                    {
                        DocumentManager.GetInstance().AddProgramFile(component.ProgramFileName, string.Empty);
                    }
                    TagManager.CreateTagFile(projectSetting);
                }
                else
                {
                    WCFMessageBox.Show(MultiLanguage.Default.GetMLString("THE_PROGRAM_FILE_REGISTER_0"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.QUESTION, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, ex.Message);
            }
        }

        public void ChangeComponentType(string prgFileName, string ModelType)
        {
            CommunicationManager.CommunicationManager.Default.ChangeComponentType(prgFileName, ModelType);
        }

        /// <summary>
        /// Starting a new document closes TCE's current session.
        /// </summary>
        internal void CreateNewDocument()
        {
            tceManager.Close();
        }
        #endregion
               
        /// <summary>
        /// Mutes the watcher refresh while CommunicationManager saves the tag files, so watcher
        /// events raised during the save are ignored; the flag is turned back on afterwards unless
        /// SaveTagFile throws.
        /// </summary>
        public void SaveTagFiles()
        {
            enableWCFRaisingEvents = false;
           
            CommunicationManager.CommunicationManager.Default.SaveTagFile();
          
            enableWCFRaisingEvents = true;
        }

        /// <summary>
        /// Adds the load record of the power supply drawn by drawComp: every standard component a
        /// power cable joins to it, with the electricity consumption of its unit, and the total
        /// against the supply's capacity. An overloaded supply sets isPowerSupplyOverloaded.
        /// </summary>
        private void CheckPowerSupply(IDrawComponent drawComp)
        {
            StandardComponent powerSupply = (StandardComponent)drawComp.GetComponent();
            PowerSupplyComponent record = new PowerSupplyComponent();
            record.ComponentName = powerSupply.Name;
            record.PowerSupplyElectricCapecity = powerSupply.Property.ElectricalCapacity;
            float total = 0;
            // Only cables attached to the supply whose network is POWERCABLE contribute to the
            // load.
            foreach (IDrawComponent attached in ((DrawComponent)drawComp).AttachedComponents)
            {
                CableComponent cable = attached.GetComponent() as CableComponent;
                if (cable == null || cable.NetworkType != NETWORK.POWERCABLE)
                {
                    continue;
                }
                foreach (string name in cable.AttachedComponents)
                {
                    StandardComponent consumer = documentManager.GetComponent(name) as StandardComponent;
                    // The supply itself is skipped, and only standard components add consumption.
                    if (consumer != null && consumer != powerSupply)
                    {
                        PowerSupplyConnectedComponent connected = new PowerSupplyConnectedComponent();
                        connected.ComponentName = consumer.Name;
                        float consumption = consumer.Property.ElectricityConsumption;
                        connected.ElectricConsumption = consumption.ToString();
                        record.ConnectedComponents.Add(connected);
                        total += consumption;
                    }
                }
            }
            record.TotalElectricConsumption = total.ToString();
            // With capacity 10 and consumers drawing 4 and 7, the total is 11 and the supply is
            // overloaded; a total of exactly 10 is not.
            record.isOverLoaded = total > record.PowerSupplyElectricCapecity;
            // The OR keeps the flag set for the rest of the check once any supply is overloaded.
            isPowerSupplyOverloaded |= record.isOverLoaded;
            PowerSupplies.Add(record);
        }

        /// <summary>
        /// Runs the power check on its own: clears the consumption tree and records, checks each
        /// power supply, and tells the user when the drawing has none. Otherwise it warns once if
        /// any supply is overloaded, fills the tree and shows its dock container. Exceptions are
        /// discarded.
        /// </summary>
        public void ProcessPowerSupplyErrorCheck()
        {
            bool psFlag = false;
            isPowerSupplyOverloaded = false;
            String strMsg = string.Empty;

            try
            {
                mainForm.treeElectricityConsumption.Nodes.Clear();
                PowerSupplies.Clear();

                foreach (IDrawComponent drawComp in drawingManager.Components.List)
                {
                    if (drawComp is DrawStandardComponent && ((StandardComponent)drawComp.GetComponent()).ComponentType.ToUpper() == "PowerSupply".ToUpper())
                    {
                        psFlag = true;
                        CheckPowerSupply(drawComp);
                    }
                }

                if (!psFlag)
                {
                    strMsg = MultiLanguage.Default.GetMLString("ERROR_NO_POWERSUPPLY");
                    
                    WCFMessageBox.Show(strMsg, MultiLanguage.Default.GetMLString("ERROR_CHECKING_0"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.INFORM, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
                    
                    return;
                }

                if (isPowerSupplyOverloaded && PowerSupplies.Count != 0)
                {
                    strMsg = MultiLanguage.Default.GetMLString("ERROR_ELECTRICITYCONSUMPTION_1");
                    WCFMessageBox.Show(strMsg, MultiLanguage.Default.GetMLString("ERROR_CHECKING_0"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.QUESTION, WCFMessageBox.DEFAULTBUTTON.BUTTON1);
                }
                AddElectricityConsumptionInTreeView();
                mainForm.ElectricDockContainerItem.Visible = true;
            }           
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Adds one expanded node per power supply, with column headers, a child row per connected
        /// component holding its consumption, and a total row styled orange-light when overloaded
        /// and gray otherwise.
        /// </summary>
        private void AddElectricityConsumptionInTreeView()
        {
            mainForm.treeElectricityConsumption.Nodes.Clear();

             foreach (PowerSupplyComponent powerComponent in PowerSupplies)
             {
                 DevComponents.AdvTree.Node nd = new DevComponents.AdvTree.Node();
                 nd.Text = powerComponent.ComponentName;

                 CreateCoulmnSubHeader(nd);

                 foreach (PowerSupplyConnectedComponent PwrCmpCon in powerComponent.ConnectedComponents)
                 {
                     DevComponents.AdvTree.Node nd_ConnectedComponents = new DevComponents.AdvTree.Node();
                     DevComponents.AdvTree.Cell cell_ElectConsump = new DevComponents.AdvTree.Cell(PwrCmpCon.ElectricConsumption);
                     nd_ConnectedComponents.Text = PwrCmpCon.ComponentName;
                     nd_ConnectedComponents.Cells.Add(cell_ElectConsump);
                     nd.Nodes.Add(nd_ConnectedComponents);
                  }

                 DevComponents.AdvTree.Node nd_Total = new DevComponents.AdvTree.Node();
                 DevComponents.AdvTree.Cell cell_Total = new DevComponents.AdvTree.Cell(powerComponent.TotalElectricConsumption);
                 nd_Total.Text = MultiLanguage.Default.GetMLString("TOTAL_AMOUNT");
                 if (powerComponent.isOverLoaded)
                 {
                     nd_Total.Style = DevComponents.AdvTree.NodeStyles.OrangeLight;
                 }
                 else
                 {
                     nd_Total.Style = DevComponents.AdvTree.NodeStyles.Gray;
                 }
                 nd_Total.Cells.Add(cell_Total);
                 nd.Nodes.Add(nd_Total);
                 nd.Expanded = true;
                 mainForm.treeElectricityConsumption.Nodes.Add(nd);
             }
        }

        /// <summary>
        /// Gives a supply's child rows two columns, connected component and electricity
        /// consumption, each 200 wide, with localized header text.
        /// </summary>
        private static void CreateCoulmnSubHeader(DevComponents.AdvTree.Node nd)
        {
            DevComponents.AdvTree.ColumnHeader col_ConnCompHdr = new DevComponents.AdvTree.ColumnHeader();
            col_ConnCompHdr.Name = "ColConnectedComponnet";
            col_ConnCompHdr.Text = MultiLanguage.Default.GetMLString("CONNECTED_COMPONENT_0");
            col_ConnCompHdr.Width.Absolute = 200;

            DevComponents.AdvTree.ColumnHeader col_ElectConsHdr = new DevComponents.AdvTree.ColumnHeader();
            col_ElectConsHdr.Name = "ElecConsumption";
            col_ElectConsHdr.Text = MultiLanguage.Default.GetMLString("ELECTRICITY_CONSUMPTION_0");
            col_ElectConsHdr.Width.Absolute = 200;

            nd.NodesColumns.Add(col_ConnCompHdr);
            nd.NodesColumns.Add(col_ElectConsHdr);
        } 
        #endregion
    }
}
