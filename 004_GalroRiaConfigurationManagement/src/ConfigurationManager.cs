/*
 * Loads and saves the application's settings through the shared Configuration profiles, and
 * answers lookups built from them: component and cable property files, mappings from type number
 * to program-file extension, and which ports a component pairing may use. A single instance,
 * reached through Default, reads the NV2_FILEEXTENSION, NV3_FILEEXTENSION and
 * WINDLDR_FILEEXTENSION sections when the type is first used. Component data, view settings,
 * connection diagrams and port settings are loaded only when their Load methods are called, and
 * the getters read what those loads stored. Grid, option, zoom, display and TCE settings live in
 * one WCFProp object that the Update methods write back to the ini profile key by key. Port
 * lookups walk a chain of dictionaries from the primary component to the secondary type number,
 * then prune a copy of the port list with the configured validation rules.
 */
using System;
using System.Collections.Generic;
using GalroRia.ConfigurationManager;
using GalroRia.ResourceManager;
using System.Xml;
using System.Drawing;
using GalroRia.ConfigurationManagement.ConfigurationDataObjects.AvailablePortSettings;
using GalroRia.Common.Serialization;
using GalroRia.Common;
using GalroRia.Common.Enums;
using System.Collections;
using GalroRia.Common.Types;
using System.IO;

namespace GalroRia.ConfigurationManagement
{
    public class ConfigurationManager
    {
        /// <summary>
		/// Section names
		/// </summary>
		private const string OPTIONS = "OPTIONS";
		/// <summary>
		/// ZOOM is a section holding ZOOM_SCALE; MRU_COUNT is read from the RECENT_FILE_LIST
		/// section, and DEFAULT from OPTIONS.
		/// </summary>
		private const string ZOOM = "ZOOM";
		private const string MRU_COUNT = "MRU_COUNT";
		private const string ZOOM_SCALE= "ZOOM_SCALE";
		private const string DEFAULT = "DEFAULT";
	
		/// <summary>
		/// GRID names the section holding the grid keys below, and is also the key for the ShowGrid
		/// flag inside SYSTEM_CONFIGURATION_VIEW.
		/// </summary>
		private const string GRID = "GRID";
		private const string COLOR = "COLOR";
		private const string SNAPTOGRID = "SNAPTOGRID";
		private const string GRIDSTYLE = "GRID_STYLE";
		private const string VERTICAL_INTERVAL = "VERT_INTERVAL";
		private const string HORIZANTAL_INTERVAL = "HORZ_INTERVAL";
		

        /// <summary>
        /// Section names
        /// </summary>
        private const string GALRORIA_INI = "GALRORIA_INI_0";
        /// <summary>
        /// GALRORIA_INI above is not a section but a multi-language key whose string names the
        /// profile used by every settings read and write here. RECENT_FILE_LIST holds the FILE1,
        /// FILE2, ... entries written by UpdateMRUList, and SYSTEM_CONFIGURATION_VIEW holds the
        /// four display flags.
        /// </summary>
        private const string RECENT_FILE_LIST = "RECENT_FILE_LIST";
        private const string SYSTEM_CONFIGURATION_VIEW = "SYSTEM_CONFIGURATION_VIEW";
        private const string COMPONENTNAME = "COMPONENTNAME";
        private const string TYPENO = "TYPENO";
        private const string PROGRAMFILENAME = "PROGRAMFILENAME";
        private const string PLC = "PLC";
        private const string HG = "HG";
        private const string BARCODE = "BARCODE";
        private const string RFID = "RFID";
        private const string OPENNET = "FC3A";
        /// <summary>
        /// Sections whose key/value pairs map a type-number prefix (key) to a program-file
        /// extension (value); the constructor turns them into AppConfigList entries.
        /// </summary>
        private const string NV3_FILEEXTENSION = "NV3_FILEEXTENSION";
        private const string NV2_FILEEXTENSION = "NV2_FILEEXTENSION";
        private const string WINDLDR_FILEEXTENSION = "WINDLDR_FILEEXTENSION";


        /// <summary>
        /// Rule types compared with Validation.Ruletype in Validate; each selects a different check
        /// for one configured item.
        /// </summary>
        private const string OPTIONALUNIT = "OptionalUnit";
        private const string OPTIONALUNITWITHCOUNT = "OptionalUnitWithCount";
        private const string ACCESSORY = "Accessory";
        private const string ACCESSORYWITHCOUNT = "AccessoryWithCount";
        private const string COMPONENT = "Component";

        /// <summary>
        /// Created by the static initializer; the constructor is private, so every caller shares
        /// these dictionaries and the one WCFProp.
        /// </summary>
        private static ConfigurationManager configurationManager = new ConfigurationManager();
        /// <summary>
        /// Base folder for component files. GetComponentFolderPath and GetCommonFolderPath read it,
        /// so it must be set before LoadConfigurationData runs.
        /// </summary>
        private string applicationPath;
        /// <summary>
        /// Stays null until LoadConnectionDigramData reads a file; GetConnectionProperty needs it
        /// loaded.
        /// </summary>
        private ConnectionProperties connectionProperties;

        /// <summary>
        /// Keyed by the section name each file was loaded from and filled with Add, so a section
        /// name listed twice throws during loading.
        /// </summary>
        private Dictionary<string, ComponentProperties> standardComponentProperties = new Dictionary<string, ComponentProperties>();
        private Dictionary<string, CableComponentProperties> cableComponentProperties=new Dictionary<string,CableComponentProperties>();
        /// <summary>
        /// Port tree and validation lists, filled by LoadPortSettingsData and read by
        /// GetAvailablePorts and Validate.
        /// </summary>
        private PortSettingsProperties portSettingsProperties = new PortSettingsProperties();
        /// <summary>
        /// Entries are added in constructor order: NV2 section, then NV3, then WindLDR. Lookups
        /// return the first match, so this order decides which entry wins when two prefixes both
        /// fit.
        /// </summary>
        private List<AppConfiguration> AppConfigList =new List<AppConfiguration>();

        /// <summary>
        /// Holds the entry stored under the key CABLE, refreshed after each cable load;
        /// GetNetworkProperty forwards to it.
        /// </summary>
        private CableComponentProperties cableProperties = new CableComponentProperties();
        
        /// <summary>
        /// Null until LoadAppConfigData runs. The load methods fill it and the Update methods read
        /// it, so updating before loading fails inside each updater's catch.
        /// </summary>
        WCFProp wcfProp = null;

        #region ctor and dtor

        /// <summary>
        /// Runs once, from the static field initializer. Each reader catches and logs its own
        /// failure, so a missing section leaves fewer AppConfigList entries instead of failing type
        /// initialization.
        /// </summary>
        private ConfigurationManager()
		{
            GetNVAppConfiguration();
            GetNV3AppConfiguration();
            GetLDRAppConfuguration();
        }

        #endregion ctor and dtor

        #region public properties
        
          public Dictionary<string, ComponentProperties> StandardComponentProperties
        {
            get { return this.standardComponentProperties; }
            set { this.standardComponentProperties = value; }
        }
         public String ApplicationPath
        {
            get { return this.applicationPath; }
            set { this.applicationPath = value; }
        }
        /// <summary>
        /// Needs to get the object using this property
        /// </summary>
        public static ConfigurationManager Default
        {
            get
            {
                return ConfigurationManager.configurationManager;
            }
        }
        public Dictionary<string, CableComponentProperties> CableComponentProperties
        {
            get { return cableComponentProperties; }
            set { cableComponentProperties = value; }
        }

        #endregion public properties

        #region Public Methods


        /// <summary>
        /// Reads the profile named by the multi-language string COMPONENTE_0. The values of its
        /// CATEGORIES section name further sections, and each of those lists the component sections
        /// to load. Call it once, after ApplicationPath is set, because the loaders add to the
        /// dictionaries with Add.
        /// </summary>
        public void LoadConfigurationData()
        {
            string profileInfo = MultiLanguage.Default.GetMLString("COMPONENTE_0");
            // Get all the categories
            ArrayList listKeys = new ArrayList();
            // The values are copied into a list first, so the loop runs over a snapshot rather
            // than the profile's own collection.
            listKeys.AddRange(Configuration.Default.Profiles[profileInfo].Sections["CATEGORIES"].KeyValueItem.Values);
            foreach (Object windConfigurationManager in listKeys)
            {
                Section configurationSection = Configuration.Default.Profiles[profileInfo].Sections[windConfigurationManager.ToString()];
                LoadConfigurationData(configurationSection,profileInfo);
            }
        }
        private void LoadConfigurationData(Section section,string profileInfo)
        {
          // Each value is itself a section name in the same profile and describes one component.
          foreach ( KeyValuePair<string,string> dictItr in section.KeyValueItem)
            {             
                // Any value containing CABLE, anywhere in its text, is loaded as cable data;
                // everything else is loaded as a standard component.
                if(!dictItr.Value.Contains("CABLE"))
                    this.LoadComponentProperties(profileInfo, dictItr.Value);
                else
                {
                    this.LoadCableComponentProperties(profileInfo, dictItr.Value);
                    // TryGetValue sets cableProperties to null when no entry is keyed CABLE, so
                    // GetNetworkProperty then depends on a later cable section adding one.
                    cableComponentProperties.TryGetValue("CABLE", out cableProperties);
                }
                   
            }
        }

       /// <summary>
		/// Reads application configuration data from the ini file.
		/// </summary>
		public void LoadAppConfigData()
		{
			// The null check makes this a one-time load. wcfProp is created before the readers
			// run, so if one of them throws, later calls still skip loading and keep the partly
			// filled object.
			if(wcfProp == null)
			{
				wcfProp = new WCFProp();
				loadWCFPropData();
			}
			
		}

        /// <summary>
        /// Loads the app configuration data
        /// </summary>
        private void loadWCFPropData()
        {
            // handle each individual section
            loadGridSettings();
            // Order matters for failures. The grid, option and zoom readers have no catch, so an
            // exception in one stops the readers after it. The display and TCE readers log their
            // own errors.
            loadOptionSettings();
            loadZoomScale(); // added for the zoom scale
            loadDisplaySettings();

            LoadTCEStttings();
        }

        /// <summary>
        /// loads the "Show Tag Name" & "Show Comment"
        /// setting.
        /// </summary>
        private void LoadTCEStttings()
        {
            try
            {
                string profileInfo = MultiLanguage.Default.GetMLString(GALRORIA_INI);

                // A missing key defaults to true. A value other than True or False (any case)
                // makes Convert.ToBoolean throw; the error is logged and any flag already set
                // stays set.
                wcfProp.TCEComponentSettings.HideTagNameColumn = Convert.ToBoolean(
                Configuration.Default.Profiles[profileInfo].GetValue("TCEGRIDDETTINGS",
                "SHOW_TAG_NAME", true.ToString()));

                wcfProp.TCEComponentSettings.HideComnnetColumn = Convert.ToBoolean(
                Configuration.Default.Profiles[profileInfo].GetValue("TCEGRIDDETTINGS",
                "SHOW_COMMENT", true.ToString()));
            }
            catch (Exception e)
            {
                Logger.Default.Log(e);
            }
        }


        /// <summary>
        /// Loads the display setting from the ini file.
        /// </summary>
        private void loadDisplaySettings()
        {
            try
            {
                DisplaySettings displaySetting = new DisplaySettings();
                // The object is attached before its flags are read, so a parse failure leaves
                // WCFProp with a DisplaySettings whose remaining flags keep their defaults.
                wcfProp.DisplaySetting = displaySetting;

                string profileInfo = MultiLanguage.Default.GetMLString(GALRORIA_INI);
                // A missing key yields the empty default, which Convert.ToBoolean rejects. Each
                // flag must therefore be present as True or False; the values
                // UpdateDisplaySettings writes round-trip.
                displaySetting.ShowName = Convert.ToBoolean(Configuration.Default.Profiles[profileInfo].GetValue(SYSTEM_CONFIGURATION_VIEW, COMPONENTNAME,""));
                displaySetting.ShowProgramFileName = Convert.ToBoolean(Configuration.Default.Profiles[profileInfo].GetValue(SYSTEM_CONFIGURATION_VIEW, PROGRAMFILENAME,""));
                displaySetting.ShowType = Convert.ToBoolean(Configuration.Default.Profiles[profileInfo].GetValue(SYSTEM_CONFIGURATION_VIEW, TYPENO,""));
                displaySetting.ShowGrid = Convert.ToBoolean(Configuration.Default.Profiles[profileInfo].GetValue(SYSTEM_CONFIGURATION_VIEW,GRID,""));
            }
            catch (Exception exception)
            {
                Logger.Default.Log(WCFLogLevel.CRITICAL, "Failed to load the apllication display settings----\n" + exception.Message);
            }
        }

        /// <summary>
		/// This is to handle the zoomvalue set in GalroRia.ini.
		/// </summary>
		private void loadZoomScale()
		{
			string profileInfo = MultiLanguage.Default.GetMLString(GALRORIA_INI);

			// Convert.ToSingle parses with the current culture. An empty or missing value throws
			// FormatException, and nothing in this method catches it.
			string scale = Configuration.Default.Profiles[profileInfo].GetValue(ZOOM,ZOOM_SCALE,"");
		
			wcfProp.ZoomScale = (float)Convert.ToSingle(scale);
		}


        /// <summary>
        /// Gets the Grid settings.
        /// </summary>
        private void loadGridSettings()
        {
            // Each key is parsed without a catch, so a missing interval, style or color throws out
            // of LoadAppConfigData before wcfProp.GridSetting is assigned. A style value of 1
            // selects Dotted; any other number selects CheckGrid.
            GridSettings GridSetting = new GridSettings();
            string profileInfo = MultiLanguage.Default.GetMLString(GALRORIA_INI);
            
           GridSetting.HorizontalInterval =
            Convert.ToInt32(Configuration.Default.Profiles[profileInfo].GetValue(
            GRID,HORIZANTAL_INTERVAL,""));

           GridSetting.VerticalInterval =
            Convert.ToInt32(Configuration.Default.Profiles[profileInfo].GetValue(
            GRID, VERTICAL_INTERVAL, ""));

            // Convert the int value to gridstyle enum
            GridSetting.GridStyle =  Convert.ToInt32(Configuration.Default.Profiles[profileInfo].GetValue(
            GRID, GRIDSTYLE, "")) == 1 ? GridStyle.Dotted : GridStyle.CheckGrid;

           // The color is stored as a signed ARGB integer: for example, -16777216 is 0xFF000000,
           // opaque black. UpdateGridSettings writes it back with ToArgb.
           GridSetting.GridColor =
            Color.FromArgb(Convert.ToInt32(Configuration.Default.Profiles[profileInfo].GetValue(
            GRID, COLOR, "")));
           
           // Unlike the other grid keys, a missing SNAPTOGRID defaults to True.
           GridSetting.SnapToGrid =
               Convert.ToBoolean(Configuration.Default.Profiles[profileInfo].GetValue(
           GRID, SNAPTOGRID, bool.TrueString));

           wcfProp.GridSetting = GridSetting;
        } 

        /// <summary>
		/// Gets the Option settings.
		/// </summary>
		private void loadOptionSettings()
		{
			// Only the default path is read; a missing key leaves it as the empty string.
			OptionSettings options = new OptionSettings();
			
			string profileInfo = MultiLanguage.Default.GetMLString(GALRORIA_INI);
					
			options.DefaultPath = Configuration.Default.Profiles[profileInfo].GetValue(
				OPTIONS, DEFAULT, "");
					
			wcfProp.OptionsSetting = options;
		}

        /// <summary>
        /// Trims the key before the lookup and turns a miss into PropertyException, so a normal
        /// return always carries a non-null value. A null key throws from Trim.
        /// </summary>
        public void GetStandardComponentProperties(string key, out ComponentProperties componentProperties)
        {
            this.StandardComponentProperties.TryGetValue(key.Trim(), out componentProperties);
            if (componentProperties == null)
                throw new GalroRia.Common.PropertyException();
        }
         /// <summary>
         /// Same contract as GetStandardComponentProperties, over the cable dictionary.
         /// </summary>
         public void GetCableComponentProperties(string key, out CableComponentProperties cableComponentProperties)
        {
            this.CableComponentProperties.TryGetValue(key.Trim(), out cableComponentProperties);
            if (cableComponentProperties == null)
                throw new GalroRia.Common.PropertyException();
        }
         /// <summary>
         /// Returns the shared object itself, so changes made through it are what the Update
         /// methods later write. It is null before LoadAppConfigData.
         /// </summary>
         public WCFProp GetWCFProp()
		{
			return wcfProp;
		}

        #region Update configuration settings
        /// <summary>
        /// Updates the configuration settings to the ini file.
        /// </summary>
        public void UpdateAppConfigData()
        {
            // Each updater sets its keys and writes the profile on its own, so a failure in one
            // does not stop the others, and earlier writes stay on disk.
            UpdateGridSettings();
            UpdateOptionsSettings();
            UpdateZoomScale();
            UpdateDisplaySettings();
            // updates the tce grid cell component settings
            this.UpdateTCESettings();
          
        }

        /// <summary>
        /// Saves the tce grid cell component settings.
        /// </summary>
        private void UpdateTCESettings()
        {
            try
            {
                string profileInfo = MultiLanguage.Default.GetMLString(GALRORIA_INI);

                // The section name TCEGRIDDETTINGS and these keys must match LoadTCEStttings
                // exactly. Bools are written as True or False, which Convert.ToBoolean reads back.
                Configuration.Default.Profiles[profileInfo].SetValue("TCEGRIDDETTINGS",
                    "SHOW_TAG_NAME",this.wcfProp.TCEComponentSettings.HideTagNameColumn.ToString());

                Configuration.Default.Profiles[profileInfo].SetValue("TCEGRIDDETTINGS",
                    "SHOW_COMMENT",this.wcfProp.TCEComponentSettings.HideComnnetColumn.ToString());

                Configuration.Default.Profiles[profileInfo].Write();
            }
            catch 
            {}
        }

        private void UpdateDisplaySettings()
        {
            try
            {
                string profileInfo = MultiLanguage.Default.GetMLString(GALRORIA_INI);
                
                // Convert.ToString of a bool gives True or False, the form loadDisplaySettings
                // parses.
                Configuration.Default.Profiles[profileInfo].SetValue(SYSTEM_CONFIGURATION_VIEW, COMPONENTNAME,
                    Convert.ToString(wcfProp.DisplaySetting.ShowName));
               
                Configuration.Default.Profiles[profileInfo].SetValue(
                    SYSTEM_CONFIGURATION_VIEW, PROGRAMFILENAME, Convert.ToString(wcfProp.DisplaySetting.ShowProgramFileName));
      
                Configuration.Default.Profiles[profileInfo].SetValue(
                    SYSTEM_CONFIGURATION_VIEW,TYPENO,Convert.ToString(wcfProp.DisplaySetting.ShowType));

                Configuration.Default.Profiles[profileInfo].SetValue(
                    SYSTEM_CONFIGURATION_VIEW, GRID, Convert.ToString(wcfProp.DisplaySetting.ShowGrid));
                
                Configuration.Default.Profiles[profileInfo].Write();
               
                
            }
            catch (Exception exception)
            {
                Logger.Default.Log(WCFLogLevel.CRITICAL, "Failed to update DisplaySettings \n" + exception.Message);
            }
        }

        /// <summary>
        /// Updates the grid settings.
        /// </summary>
        private void UpdateGridSettings()
        {
            try
            {
                string profileInfo = MultiLanguage.Default.GetMLString(GALRORIA_INI);
                
                // Intervals, style and color are passed as numbers. The style is stored as the
                // enum's integer value, and loadGridSettings maps only 1 back to Dotted.
                Configuration.Default.Profiles[profileInfo].SetValue(
                    GRID, HORIZANTAL_INTERVAL,wcfProp.GridSetting.HorizontalInterval);
                
                Configuration.Default.Profiles[profileInfo].SetValue(
                    GRID,VERTICAL_INTERVAL,wcfProp.GridSetting.VerticalInterval);
                Configuration.Default.Profiles[profileInfo].SetValue(
                    GRID, GRIDSTYLE, Convert.ToInt32(wcfProp.GridSetting.GridStyle));

                Configuration.Default.Profiles[profileInfo].SetValue(
					GRID,COLOR, wcfProp.GridSetting.GridColor.ToArgb());

				Configuration.Default.Profiles[profileInfo].SetValue(
								GRID,
								SNAPTOGRID,
								wcfProp.GridSetting.SnapToGrid.ToString());

				Configuration.Default.Profiles[profileInfo].Write();
            }
            catch (Exception)
            { }
        }

        /// <summary>
		/// Updates the option settings from settings dialog.
		/// </summary>
		public void UpdateOptionsSettings()
		{
			try
			{
				string profileInfo = MultiLanguage.Default.GetMLString(GALRORIA_INI);
				// Writes only DEFAULT in OPTIONS. Failures, including a null wcfProp, are
				// swallowed.
				Configuration.Default.Profiles[profileInfo].SetValue(
					OPTIONS, DEFAULT, wcfProp.OptionsSetting.DefaultPath);		
				Configuration.Default.Profiles[profileInfo].Write();
			}
			catch(Exception)
			{}
		}

		/// <summary>
        /// This is used to update the most recently used file list to the ini file.
		/// </summary>
		public void UpdateMRUList(Stack MRUList, int MRUMaxCount)
		{	
			// First removes FILE1 up to FILEn, for n equal to MRUMaxCount, so entries left over
			// from a longer earlier list disappear. It then writes the stack in enumeration order,
			// top first: after pushing a, b, c the keys become FILE1=c, FILE2=b, FILE3=a.
			string profileInfo = MultiLanguage.Default.GetMLString(GALRORIA_INI);

			for(int index = 1; index <= MRUMaxCount; index++)
			{
				try
				{
					// Each removal has its own catch, so a failure on one key still lets the later
					// keys be removed.
					Configuration.Default.Profiles[profileInfo].RemoveEntry(RECENT_FILE_LIST, 
					"FILE" + index.ToString());
				}
				catch
				{}

			}
			
			int cont = 1;

			foreach(string file in MRUList)
			{	
				Configuration.Default.Profiles[profileInfo].SetValue(RECENT_FILE_LIST, "FILE" + cont.ToString(), file);
				cont++;

			}
			// Just to be safe do this...
            System.IO.File.SetAttributes(Configuration.Default.Profiles[profileInfo].Name, System.IO.FileAttributes.Normal);

			// The profile's Name is used as the file path; setting its attributes to Normal clears
			// a read-only flag before the write. Unlike the other updaters, nothing in this method
			// catches a failure.
			Configuration.Default.Profiles[profileInfo].Write();

		}

		/// <summary>
		/// This is updates the zoom value to the ini file.
		/// </summary>
		public void UpdateZoomScale()
		{
			try
			{
                string profileInfo = MultiLanguage.Default.GetMLString(GALRORIA_INI);

                // Persists the value last set by Zoom or by loadZoomScale.
                Configuration.Default.Profiles[profileInfo].SetValue(
                  ZOOM, ZOOM_SCALE, wcfProp.ZoomScale);

                Configuration.Default.Profiles[profileInfo].Write();
                
			}
			catch(Exception)
			{}
      
        }
        #endregion Update configuration settings
        /// <summary>
        /// Gets the MRU count value to be stored.
        /// </summary>
        /// <returns>MRU value.</returns>
        public int getMRUCount()
        {
            try
            {
                string profileInfo = MultiLanguage.Default.GetMLString(GALRORIA_INI);

                // 10 is both the default for a missing key and the fallback when the read throws.
                int MRUCountvalue = Configuration.Default.Profiles[profileInfo].GetValue(RECENT_FILE_LIST, MRU_COUNT, 10);

                return MRUCountvalue;
            }
            catch(Exception)
            {}

            return 10;
        }

        /// <summary>
        /// Returns ApplicationPath\ConfigurationData\ followed by the folder part of
        /// COMPONENT_INI_PATH in the main profile; unlike GetComponentFolderPath, no file name is
        /// appended. Example: with ApplicationPath C:\App and COMPONENT_INI_PATH Data\comp.ini, the
        /// result is C:\App\ConfigurationData\Data.
        /// </summary>
        public string GetCommonFolderPath(string profileInfo, string sectionName)
        {

            string componentFilePath = Configuration.Default.Profiles[profileInfo].GetValue(sectionName, "PROPERTY_INI", string.Empty);

            string profileInfo1 = MultiLanguage.Default.GetMLString(GALRORIA_INI);

             string defFolderName = Path.GetDirectoryName(Configuration.Default.Profiles[profileInfo1].GetValue("INI_BOM_DESCRIPTOR", "COMPONENT_INI_PATH", string.Empty));


            if (componentFilePath.StartsWith("\\"))
            {
                componentFilePath = string.Format("{0}\\ConfigurationData\\{1}", ApplicationPath, defFolderName);
            }
            else
            {
                componentFilePath = string.Format("{0}\\ConfigurationData\\{1}", ApplicationPath, defFolderName);
            }

            return componentFilePath;
        }
        #region Loading IOM port settings
        public void LoadConnectionDigramData(string ConnectionDiagramFilePath)
        {
            // Loads only while connectionProperties is null, so the first existing file wins and
            // later calls with other paths do nothing. A missing file is ignored.
            if (File.Exists(ConnectionDiagramFilePath) && connectionProperties == null)
            {
                SerializationManager sManager = new SerializationManager();
                // SerializationManager.DeSerialize receives the file name and folder separately,
                // and returns the name that ConnectionProperties.DeSerialize then reads.
                string FileName = sManager.DeSerialize(System.IO.Path.GetFileName(ConnectionDiagramFilePath)
                    , System.IO.Path.GetDirectoryName(ConnectionDiagramFilePath));
                connectionProperties = new ConnectionProperties();
                connectionProperties.DeSerialize(FileName);
            }
        }
        public void LoadPortSettingsData(string PortSettingsFilePath)
        {
            // Runs on every call with an existing file, deserializing into the same
            // portSettingsProperties instance. A missing file leaves it untouched.
            if (File.Exists(PortSettingsFilePath))
            {
                SerializationManager sManager = new SerializationManager();
                string FileName = sManager.DeSerialize(System.IO.Path.GetFileName(PortSettingsFilePath)
                    , System.IO.Path.GetDirectoryName(PortSettingsFilePath));
                portSettingsProperties.DeSerialize(FileName);
            }
        }

        /// <summary>
        /// Walks portSettingsProperties from the primary component, through its type number, the
        /// cable type, the secondary component and its type number, to reach the port list and the
        /// rule names. A TryGetValue miss sets its out variable to null, which stops the walk. Any
        /// exception is swallowed, so callers must handle an empty or null AvailablePorts.
        /// </summary>
        public void GetAvailablePorts(string primaryComponent, List<string> OptionalUnits, List<string> Accessories, string ComponentTypeNo, string cableType, string secondaryComponent, string secondaryComponentTypeNo, out PortsAvailable AvailablePorts)
        {
            PrimaryComponentAvailablePort pAvailablePort = new PrimaryComponentAvailablePort();
            PrimaryTypeNoAvailablePort pTypeNo = new PrimaryTypeNoAvailablePort();
            CableComponentAvailablePort cAvailablerPort = new CableComponentAvailablePort();
            SecondaryComponentAvailablePort sAvailablePort = new SecondaryComponentAvailablePort();
            GalroRia.ConfigurationManagement.ConfigurationDataObjects.AvailablePortSettingsgs.SecondaryTypeNoAvailablePort sTypeNo = new GalroRia.ConfigurationManagement.ConfigurationDataObjects.AvailablePortSettingsgs.SecondaryTypeNoAvailablePort();
            AvailablePorts = new PortsAvailable();
            ConnectionRules Rules = new ConnectionRules();
            try
            {
                // primaryComponent and cableType are trimmed before lookup; secondaryComponent is
                // looked up exactly as given.
                portSettingsProperties.PrimaryComponents.TryGetValue(primaryComponent.Trim(), out pAvailablePort);
                if (pAvailablePort != null)
                {
                    string ttt = string.Empty;
                    // Picks the type-number key. A type number containing * uses its first four
                    // characters plus *. Otherwise the eight-character wildcard is tried before
                    // the four-character one, then the exact trimmed number. For ABCD-EFGH12 the
                    // keys tried are ABCD-EFG*, then ABCD*, then ABCD-EFGH12.
                    if (ComponentTypeNo.Contains("*"))
                        ttt = ComponentTypeNo.Substring(0, 4) + "*";
                    else if (ComponentTypeNo.Length >= 8 && pAvailablePort.PrimaryTypeNo.ContainsKey(ComponentTypeNo.Substring(0, 8) + "*"))
                    {
                        ttt = ComponentTypeNo.Substring(0, 8) + "*";
                    }
                    else if (ComponentTypeNo.Length >= 5 && pAvailablePort.PrimaryTypeNo.ContainsKey(ComponentTypeNo.Substring(0, 4) + "*"))
                    {
                        ttt = ComponentTypeNo.Substring(0, 4) + "*";
                    }
                    else
                        ttt = ComponentTypeNo.Trim();
                    // A key that matches none of these falls back to the entry stored under the
                    // empty-string key.
                    if (pAvailablePort.PrimaryTypeNo.ContainsKey(ttt))
                        pAvailablePort.PrimaryTypeNo.TryGetValue(ttt, out pTypeNo);
                    else
                        pAvailablePort.PrimaryTypeNo.TryGetValue("", out pTypeNo);

                }
                // Each later step runs only when the previous lookup produced an entry.
                if (pTypeNo != null)
                {
                    pTypeNo.CableComponents.TryGetValue(cableType.Trim(), out cAvailablerPort);
                }
                if (cAvailablerPort != null)
                {
                    cAvailablerPort.SecondaryComponent.TryGetValue(secondaryComponent, out sAvailablePort);
                }
                if (sAvailablePort != null)
                {

                    string ttt = string.Empty;
                    // The secondary type number uses the same scheme without the eight-character
                    // wildcard: * in the input, then the first four characters plus *, then the
                    // exact trimmed value, then the empty-string key.
                    if (secondaryComponentTypeNo.Contains("*"))
                        ttt = secondaryComponentTypeNo.Substring(0, 4) + "*";
                    else if (secondaryComponentTypeNo.Length >= 5 && sAvailablePort.SecondaryTypeNo.ContainsKey(secondaryComponentTypeNo.Substring(0, 4) + "*"))
                    {
                        ttt = secondaryComponentTypeNo.Substring(0, 4) + "*";
                    }
                    else
                        ttt = secondaryComponentTypeNo.Trim();
                    if (sAvailablePort.SecondaryTypeNo.ContainsKey(ttt))
                        sAvailablePort.SecondaryTypeNo.TryGetValue(ttt, out sTypeNo);
                    else
                        sAvailablePort.SecondaryTypeNo.TryGetValue("", out sTypeNo);

                }
                if (sTypeNo != null)
                {
                    // The port list and the rule list sit under the fixed keys AvailablePorts and
                    // Rules.
                    sTypeNo.PortsAvailable.TryGetValue("AvailablePorts", out AvailablePorts);
                    sTypeNo.ConnectionRules.TryGetValue("Rules", out Rules);
                }
                else
                {
                    cAvailablerPort.SecondaryComponent.TryGetValue("Unknown", out sAvailablePort);
                }
                // to validate the available ports. The rules change a copy, so the loaded
                // settings keep every port for later lookups.
                if (Rules != null)
                {
                    AvailablePorts = AvailablePorts.Clone();
                    Validate(OptionalUnits, Accessories, ComponentTypeNo, ref AvailablePorts, Rules);
                }
            }
            catch (Exception)
            {

            }
            
        }

        /// <summary>
        /// For each rule name, looks up its Validation list and runs the configured items against
        /// it; a rule name is also the name of the port it adds or removes. Inside one Validation,
        /// a break ends only the item loop, so the next Validation for the same rule can still
        /// re-add or remove the port, and the last one to act decides. Exceptions are logged, and
        /// any changes already made stay.
        /// </summary>
        private void Validate(List<string> OptionalUnits, List<string> Accessories, string ComponentTypeNo, ref PortsAvailable AvailablePorts, ConnectionRules Rules)
        {
            try
            {
                foreach (string rule in Rules.rules)
                {
                    // TryGetValue replaces this new list; on a miss the rule is skipped and its
                    // port stays as listed.
                    List<Validation> ValidationItems = new List<Validation>();

                    if (portSettingsProperties.Validations.TryGetValue(rule, out ValidationItems))
                    {
                        foreach (Validation v in ValidationItems)
                        {
                            foreach (string item in v.Items)
                            {
                                bool result = false;
                                //  Validation for Optional Unit
                                if (v.Ruletype == OPTIONALUNIT)
                                {
                                    // With no optional units, the port is dropped unless
                                    // ExceptionType, minus its trailing *, occurs in the component
                                    // type number. For example, ExceptionType ABCD* keeps the port
                                    // for ABCD-1234 even with no units.
                                    if (OptionalUnits.Count == 0 && (v.ExceptionType == string.Empty || !ComponentTypeNo.Contains(v.ExceptionType.TrimEnd('*'))))
                                    {
                                        result = false;
                                    }
                                    else
                                    {
                                        result = true;
                                    }
                                    if (!result)
                                    {
                                        AvailablePorts.AvailablePorts.Remove(rule);
                                        break;
                                    }
                                    // A matching exception type forces the port into the list,
                                    // whatever units are fitted.
                                    if (v.ExceptionType != string.Empty && ComponentTypeNo.Contains(v.ExceptionType.TrimEnd('*')))
                                    {
                                        if (!AvailablePorts.AvailablePorts.Contains(rule))
                                        {
                                            AvailablePorts.AvailablePorts.Add(rule);
                                        }
                                        break;
                                    }
                                    // to execute the optional unit rule
                                    result = ExecuteOptionalUnitRule(ComponentTypeNo, item, v, rule, OptionalUnits, ref AvailablePorts);
                                    // A true result means this item satisfied the rule, so the
                                    // remaining items are skipped; on false, the next item gets a
                                    // chance.
                                    if (result == true)
                                    {
                                        break;
                                    }
                                }

                                //  Validation for Accessories 
                                if (v.Ruletype == ACCESSORY)
                                {
                                    // Same scheme as the optional-unit branch, applied to the
                                    // accessory list.
                                    if (Accessories.Count == 0 && (v.ExceptionType == string.Empty || !ComponentTypeNo.Contains(v.ExceptionType.TrimEnd('*'))))
                                    {
                                        result = false;
                                    }
                                    else
                                    {
                                        result = true;
                                    }
                                    if (!result)
                                    {
                                        AvailablePorts.AvailablePorts.Remove(rule);
                                        break;
                                    }
                                    if (v.ExceptionType != string.Empty && ComponentTypeNo.Contains(v.ExceptionType.TrimEnd('*')))
                                    {
                                        if (!AvailablePorts.AvailablePorts.Contains(rule))
                                        {
                                            AvailablePorts.AvailablePorts.Add(rule);
                                        }
                                        break;
                                    }
                                    // to execute the accessory rule
                                    result = ExecuteAccessoryRule(ComponentTypeNo, item, v, rule, Accessories, ref AvailablePorts);
                                    if (result == true)
                                    {
                                        break;
                                    }
                                }
                                // Validation for Accessories with count
                                if (v.Ruletype == ACCESSORYWITHCOUNT)
                                {
                                    // This indicates there are no accessories in the present configuration plus there are no accessories measuring the type defined in the ini file
                                    result = (Accessories.Count == 0 ? false :  ExecuteAccessoriesWithCountRule(Accessories, AvailablePorts, rule, v, item));
                                    // Count rules act on the first item only: either outcome
                                    // breaks the item loop, and a false result drops the port.
                                    if (result)
                                        break;
                                    else
                                    {
                                        AvailablePorts.AvailablePorts.Remove(rule);
                                        break;
                                    }
                                }
                                // Validation for Optional Unit with count
                                if (v.Ruletype == OPTIONALUNITWITHCOUNT)
                                {
                                    // This indicates there are no optional units in the present configuration plus there are no optional units measuring the type defined in the ini file
                                    result = (OptionalUnits.Count == 0 ? false : ExecuteOptionalUnitWithCountRule(OptionalUnits, AvailablePorts, rule, v, item));
                                    // Same first-item handling as the accessory count rule,
                                    // applied to optional units.
                                    if (result)
                                        break;
                                    else
                                    {
                                        AvailablePorts.AvailablePorts.Remove(rule);
                                        break;
                                    }
                                }
                                // Component rules need no units. The item's prefix is matched
                                // against the type number, and after a miss the next item is
                                // tried.
                                if (v.Ruletype == COMPONENT)
                                {
                                    // to execute the component rule
                                    result = ExecuteComponentRule(ComponentTypeNo, AvailablePorts, rule, item);
                                    if (result == true)
                                    {
                                        break;
                                    }
                                }
                            }
                        }

                    }

                }
            }
            catch (Exception)
            {
                Logger.Default.Log(WCFLogLevel.INFO, "Port setting validation failed");
            }
        }

        /// <summary>
        /// Scans the units in order. The first unit not containing the item's prefix drops the port
        /// and returns false; a matching unit adds a missing port and returns true. If the port is
        /// already listed and every unit matches, it returns false, so Validate tries the next
        /// item. Example: item XY*, units [XY-1, ZZ], port absent: the port is added at XY-1 and
        /// the method returns true.
        /// </summary>
        private bool ExecuteOptionalUnitRule(string ComponentTypeNo, string item, Validation ValidationItems, string ruleName, List<string> OptionalUnits, ref PortsAvailable AvailablePorts)
        {
            foreach (string ou in OptionalUnits)
            {
                if (!ou.Contains(item.TrimEnd('*')))
                {
                    AvailablePorts.AvailablePorts.Remove(ruleName);
                    return false;
                }
                if (!AvailablePorts.AvailablePorts.Contains(ruleName))
                {
                    AvailablePorts.AvailablePorts.Add(ruleName);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Any accessory containing the item's prefix keeps the port and returns true. Non-matching
        /// accessories before it remove the port, but a later match puts it back. Returns false
        /// only when no accessory matches.
        /// </summary>
        private bool ExecuteAccessoryRule(string ComponentTypeNo, string item, Validation ValidationItems, string ruleName, List<string> Accessories, ref PortsAvailable AvailablePorts)
        {
            foreach (string ou in Accessories)
            {
                if (!ou.Contains(item.TrimEnd('*')))
                {
                    AvailablePorts.AvailablePorts.Remove(ruleName);
                }
                else
                {
                    if (!AvailablePorts.AvailablePorts.Contains(ruleName))
                    {
                        AvailablePorts.AvailablePorts.Add(ruleName);
                    }
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns true as soon as a unit matches and Quanitiy allows. A non-matching unit returns
        /// false only when it actually removed the port; otherwise the scan continues and ends with
        /// false. Example: Quanitiy 2, units [X-1, X-2], item X*, port absent: X-1 matches, 2 &lt;=
        /// 2, the port is added and the method returns true.
        /// </summary>
        private bool ExecuteOptionalUnitWithCountRule(List<string> OptionalUnits, PortsAvailable AvailablePorts, string ruleName, Validation ValidationItems, string item)
        {
            foreach (string ou in OptionalUnits)
            {
                // Matches the trimmed unit exactly, or by the part before a trailing "*". The Contains
                // check below can then only succeed, so a match keeps the port. The first non-matching
                // unit removes the port if it is listed. Quanitiy is compared with the total unit
                // count, not the number of matching units.
                if ((item == ou.Trim() || (item.EndsWith("*") && ou.Trim().Contains(item.TrimEnd('*')))) && ValidationItems.Quanitiy <= OptionalUnits.Count)
                {
                    if (!ou.Trim().Contains(item.TrimEnd('*')))
                    {
                        AvailablePorts.AvailablePorts.Remove(ruleName);
                        return false;
                    }
                    if (!AvailablePorts.AvailablePorts.Contains(ruleName))
                    {
                        AvailablePorts.AvailablePorts.Add(ruleName);
                        return true;
                    }
                    return true;
                }
                else
                {
                    if (AvailablePorts.AvailablePorts.Contains(ruleName))
                    {
                        AvailablePorts.AvailablePorts.Remove(ruleName);
                        return false;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same logic as ExecuteOptionalUnitWithCountRule, applied to accessories. An item equal to
        /// a trimmed accessory, or a trailing-* prefix contained in one, keeps the port when
        /// Quanitiy does not exceed the total accessory count. The first non-matching accessory
        /// drops a listed port.
        /// </summary>
        private bool ExecuteAccessoriesWithCountRule(List<string> Accessories, PortsAvailable AvailablePorts, string ruleName, Validation ValidationItems, string item)
        {
            foreach (string Acc in Accessories)
            {
                if ((item == Acc.Trim() || (item.EndsWith("*") && Acc.Trim().Contains(item.TrimEnd('*')))) && ValidationItems.Quanitiy <= Accessories.Count)
                {
                    if (!Acc.Trim().Contains(item.TrimEnd('*')))
                    {
                        AvailablePorts.AvailablePorts.Remove(ruleName);
                        return false;
                    }
                    if (!AvailablePorts.AvailablePorts.Contains(ruleName))
                    {
                        AvailablePorts.AvailablePorts.Add(ruleName);
                        return true;
                    }
                    return true;
                }
                else
                {
                    if (AvailablePorts.AvailablePorts.Contains(ruleName))
                    {
                        AvailablePorts.AvailablePorts.Remove(ruleName);
                        return false;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// A substring test: item AB12* keeps the port for any type number containing AB12 anywhere
        /// in it, and otherwise removes it. Returns whether the port was kept.
        /// </summary>
        private bool ExecuteComponentRule(string ComponentTypeNo, PortsAvailable AvailablePorts, string ruleName, string item)
        {
            if (ComponentTypeNo.Contains(item.TrimEnd('*')))
            {
                if (!AvailablePorts.AvailablePorts.Contains(ruleName))
                {
                    AvailablePorts.AvailablePorts.Add(ruleName);
                }
                return true;
            }
            else
            {
                AvailablePorts.AvailablePorts.Remove(ruleName);
                return false;
            }
        }


        /// <summary>
        /// Needs LoadConnectionDigramData to have loaded a file first; before that,
        /// connectionProperties is null and the lookup throws NullReferenceException. A miss throws
        /// PropertyException.
        /// </summary>
        public void GetConnectionProperty(string key, out ConnectionProperty connectionProperty)
        {
            connectionProperties.Connections.TryGetValue(key.Trim(), out connectionProperty);
            if (connectionProperty == null)
                throw new GalroRia.Common.PropertyException();
        }

        /// <summary>
        /// Forwards to the cable entry keyed CABLE, set in LoadConfigurationData. Before that call
        /// it is the instance from the field initializer; after a load without such an entry it is
        /// null.
        /// </summary>
        public void GetNetworkProperty(string networkName, out NetworkProperty networkProperty)
        {
            cableProperties.GetNetworkProperty(networkName,out networkProperty);
        }
        #endregion Loading IOM port settings
        /// <summary>
        /// Changes only the in-memory value; UpdateZoomScale or UpdateAppConfigData writes it to
        /// the ini. Throws if LoadAppConfigData has not run, because wcfProp is still null.
        /// </summary>
        public void Zoom(float ZoomScale)
        {
            wcfProp.ZoomScale = ZoomScale;
            
        }

        /// <summary>
        /// Returns the live list, not a copy, so changes made by callers affect every later lookup.
        /// </summary>
        public List<AppConfiguration> GetAppConfiguration()
        {
            return AppConfigList;
        }

        /// <summary>
        /// Returns the Section of the first entry whose AppName matches exactly, or an empty string
        /// when none does. With the loaders here, NV entries give NV and LDR entries give LDR.
        /// </summary>
        public string Section(string AppName)
        {
            foreach (AppConfiguration item in AppConfigList)
            {
                if (item.AppName == AppName)
                    return item.Section;
            }
            return string.Empty;
        }

        #endregion Public Methods

        #region Private methods

        /// <summary>
        /// Turns the key/value pairs of NV3_FILEEXTENSION into entries mapping a type-number prefix
        /// to an extension, tagged as the NV application. Pairs are taken from index 1 on, so the
        /// section's first pair is not mapped. A missing section throws; the error is logged at
        /// verbose level and the list is left unchanged.
        /// </summary>
        private void GetNV3AppConfiguration()
        {
            try
            {
                if (AppConfigList != null)
                {
                    ArrayList keys = new ArrayList();
                    ArrayList values = new ArrayList();
                    ArrayList listKeys = new ArrayList();
                    string profileInfo = MultiLanguage.Default.GetMLString(GALRORIA_INI);
                    keys.AddRange(Configuration.Default.Profiles[profileInfo].Sections[NV3_FILEEXTENSION].KeyValueItem.Keys);
                    values.AddRange(Configuration.Default.Profiles[profileInfo].Sections[NV3_FILEEXTENSION].KeyValueItem.Values);
                    // Keys and Values of the same section are copied separately; the equal-count
                    // check pairs them by index, keys[i] with values[i].
                    if (keys.Count == values.Count)
                    {
                        for (int cnt = 1; cnt < keys.Count; cnt++)
                        {
                            // AppConfiguration is a value type here, filled field by field and
                            // copied into the list.
                            AppConfiguration app;
                            app.TypeNo = keys[cnt].ToString();
                            app.Extention = values[cnt].ToString();
                            app.AppName = ApplicationTypes.NV.ToString();
                            app.Section = "NV";
                            AppConfigList.Add(app);
                        }
                    }
                }

            }
            catch (Exception e)
            {
                Logger.Default.Log(WCFLogLevel.VERBOSE, e.Message);
            }
        }
        /// <summary>
        /// Same as GetNV3AppConfiguration, for NV2_FILEEXTENSION. It runs first in the constructor,
        /// so its prefixes are matched before the NV3 and LDR ones.
        /// </summary>
        private void GetNVAppConfiguration()
        {
            try
            {
                if (AppConfigList != null)
                {
                    ArrayList keys = new ArrayList();
                    ArrayList values = new ArrayList();
                    ArrayList listKeys = new ArrayList();
                    string profileInfo = MultiLanguage.Default.GetMLString(GALRORIA_INI);
                    keys.AddRange(Configuration.Default.Profiles[profileInfo].Sections[NV2_FILEEXTENSION].KeyValueItem.Keys);
                    values.AddRange(Configuration.Default.Profiles[profileInfo].Sections[NV2_FILEEXTENSION].KeyValueItem.Values);
                    if (keys.Count == values.Count)
                    {
                        for (int cnt = 1; cnt < keys.Count; cnt++)
                        {
                            AppConfiguration app;
                            app.TypeNo = keys[cnt].ToString();
                            app.Extention = values[cnt].ToString();
                            app.AppName = ApplicationTypes.NV.ToString();
                            app.Section = "NV";
                            AppConfigList.Add(app);
                        }
                    }
                }

            }
            catch (Exception e)
            {
                Logger.Default.Log(WCFLogLevel.VERBOSE, e.Message);
            }
        }
        /// <summary>
        /// Same scheme for WINDLDR_FILEEXTENSION, tagging entries as LDR with section LDR; these
        /// entries are checked last.
        /// </summary>
        private void GetLDRAppConfuguration()
        {
            try
            {
                if (AppConfigList != null)
                {
                    ArrayList keys = new ArrayList();
                    ArrayList values = new ArrayList();
                    string profileInfo = MultiLanguage.Default.GetMLString(GALRORIA_INI);
                    keys.AddRange(Configuration.Default.Profiles[profileInfo].Sections[WINDLDR_FILEEXTENSION].KeyValueItem.Keys);
                    values.AddRange(Configuration.Default.Profiles[profileInfo].Sections[WINDLDR_FILEEXTENSION].KeyValueItem.Values);
                    if (keys.Count == values.Count)
                    {
                        for (int cnt = 1; cnt < keys.Count; cnt++)
                        {
                            AppConfiguration app;
                            app.TypeNo = keys[cnt].ToString();
                            app.Extention = values[cnt].ToString();
                            app.AppName = ApplicationTypes.LDR.ToString();
                            app.Section = "LDR";
                            AppConfigList.Add(app);
                        }
                    }
                }

            }
            catch (Exception e)
            {
                Logger.Default.Log(WCFLogLevel.VERBOSE, e.Message);
            }
        }
        /// <summary>
        /// Cuts the type number at its first hyphen and returns the application of the first
        /// AppConfigList entry whose TypeNo starts it. For example, ABCD-1234 becomes ABCD and
        /// matches an entry with TypeNo AB or ABCD. A number without a hyphen is compared whole; a
        /// null number ends in the catch and gives NONE.
        /// </summary>
        public ApplicationTypes GetApplicationTypeForTypeNo(string TypeNo)
        {
            try
            {

                if (!string.IsNullOrEmpty(TypeNo) && TypeNo.IndexOf("-") >= 0)
                    TypeNo = TypeNo.Substring(0,TypeNo.IndexOf("-"));
                    for (int cnt = 0; cnt < AppConfigList.Count; cnt++)
                    {
                        if (TypeNo.StartsWith(AppConfigList[cnt].TypeNo))
                        {
                            return GetApplicationType(AppConfigList[cnt].AppName);
                        }
                    }
                
            }
            catch
            {

            }
            return ApplicationTypes.NONE;
        }
        /// <summary>
        /// Like GetApplicationTypeForTypeNo, but returns the extension, and it requires a hyphen:
        /// without one, Substring gets length -1 and throws, and the catch returns an empty string.
        /// </summary>
        public string GetProgramFileExt(string TypeNo)
        {
            try
            {
                if (!string.IsNullOrEmpty(TypeNo))
                    TypeNo = TypeNo.Substring(0, TypeNo.IndexOf("-"));
                for (int cnt = 0; cnt < AppConfigList.Count; cnt++)
                {
                    if (TypeNo.StartsWith( AppConfigList[cnt].TypeNo))
                    {
                        return AppConfigList[cnt].Extention;
                    }
                }

            }
            catch
            {

            }
            return string.Empty;
        }
        /// <summary>
        /// Reverse lookup by extension. Path.GetExtension includes the leading dot, and the
        /// comparison is exact and case-sensitive, so the stored extension must have the same form.
        /// Returns the first matching prefix plus *, for example ABCD*.
        /// </summary>
        public string GetModelTypeForProframFile(string fileName)
        {
            string ext = Path.GetExtension(fileName);
            try
            {
                if (!string.IsNullOrEmpty(ext))
                {
                    for (int cnt = 0; cnt < AppConfigList.Count; cnt++)
                    {
                        if (ext == AppConfigList[cnt].Extention)
                        {
                            string tt = AppConfigList[cnt].TypeNo;
                            return tt + "*";
                        }
                    }
                }
            }
            catch
            {

            }
            return string.Empty;
        }

        /// <summary>
        /// Resolves the section's PROPERTY_INI file; when it exists, parses it as XML into a
        /// ComponentProperties stored under the section name. A missing file is skipped silently.
        /// </summary>
        private void LoadComponentProperties(string profileInfo, string sectionName)
        {

            string fileName = GetComponentFolderPath(profileInfo, sectionName);

            if (File.Exists(fileName))
            {
                SerializationManager sManager = new SerializationManager();
                ComponentProperties toleranceProperties = new ComponentProperties();
                toleranceProperties.DeSerialize(getXmlDocument(fileName));
                StandardComponentProperties.Add(sectionName, toleranceProperties);
            }
        }
        /// <summary>
        /// Same as LoadComponentProperties, but stores a CableComponentProperties in the cable
        /// dictionary. The local variable shadows the cableProperties field, which the caller sets
        /// separately.
        /// </summary>
        private void LoadCableComponentProperties(string profileInfo, string sectionName)
        {

            string fileName = GetComponentFolderPath(profileInfo, sectionName);

            if (File.Exists(fileName))
            {
                CableComponentProperties cableProperties = new CableComponentProperties();
                cableProperties.DeSerialize(getXmlDocument(fileName));
                CableComponentProperties.Add(sectionName, cableProperties);
            }
        }
        /// <summary>
        /// Returns the parsed document, or null after logging a failure. Setting XmlResolver to
        /// null on both the document and the reader stops external DTDs and entities from being
        /// fetched during loading.
        /// </summary>
        private XmlDocument getXmlDocument(String filename)
        {
            try
            {
                // Open the file and build an xml reader
                // Load the xmldocument with the data.
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                XmlTextReader xmlDocReader = new XmlTextReader(filename);
                xmlDocReader.XmlResolver = null;
                // Load then continues from the reader's current position, after this first node.
                xmlDocReader.Read();  // read xmldeclaration

                xmlDoc.Load(xmlDocReader);

                return xmlDoc;
            }
            catch (Exception e)
            {
                Logger.Default.Log(e);
                return null;
            }
        }
        public string GetComponentFolderPath(string profileInfo, string sectionName)
        {
           
            string componentFilePath = Configuration.Default.Profiles[profileInfo].GetValue(sectionName,"PROPERTY_INI",string.Empty);
            string profileInfo1 = MultiLanguage.Default.GetMLString(GALRORIA_INI);

            string defFolderName=Path.GetDirectoryName(Configuration.Default.Profiles[profileInfo1].GetValue("INI_BOM_DESCRIPTOR","COMPONENT_INI_PATH",string.Empty));
            
           
            // A leading backslash is dropped so the separator is not doubled; other values,
            // including relative subfolders, are appended as they are.
            if (componentFilePath.StartsWith("\\"))
            {
                componentFilePath = string.Format("{0}\\ConfigurationData\\{1}\\{2}", applicationPath,defFolderName, componentFilePath.Substring(1));
                
            }
            else
            {
                componentFilePath = string.Format("{0}\\ConfigurationData\\{1}\\{2}", applicationPath, defFolderName, componentFilePath);
              
            }

            return componentFilePath;
        }
        /// <summary>
        /// Maps a stored AppName back to the enum by comparing it with each member's name; an
        /// unknown name gives NONE.
        /// </summary>
        private ApplicationTypes GetApplicationType(string ApplicationName)
        {
            if (ApplicationName == ApplicationTypes.LDR.ToString())
                return ApplicationTypes.LDR;
            if (ApplicationName == ApplicationTypes.NV.ToString())
                return ApplicationTypes.NV;
            if (ApplicationName == ApplicationTypes.NVS.ToString())
                return ApplicationTypes.NVS;
            if (ApplicationName == ApplicationTypes.INTEGREX.ToString())
                return ApplicationTypes.INTEGREX;
            return ApplicationTypes.NONE;
        }
        #endregion Private methods
    }
}
