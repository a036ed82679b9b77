/*
 * Checks the configuration catalogue as the program loads it at start-up. ShippedConfiguration
 * copies the ConfigurationData folder from the test output into a new temp folder, points the two
 * ini profiles at that copy and fills ConfigurationManager.Default from it. Each test instance
 * calls Load, but only the first call does the work. The tests then read components, units, ports,
 * networks and connections from the shared manager, and check the port rule, the exceptions for
 * unknown types and broken files, and the settings written back to the ini. Tests that change
 * files or profiles restore them in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using GalroRia.Common;
using GalroRia.Common.Enums;
using GalroRia.ConfigurationManagement;
using GalroRia.ConfigurationManagement.ConfigurationDataObjects.AvailablePortSettings;
using GalroRia.ConfigurationManager;
using GalroRia.ResourceManager;
using Xunit;

namespace GalroRia.Tests
{
    using ConfigurationManager = GalroRia.ConfigurationManagement.ConfigurationManager;

    /// <summary>
    /// The shipped ConfigurationData (copied into the test output) in a temp folder, registered
    /// and loaded into ConfigurationManager.Default once per test run, as the program does at
    /// start-up. Tests that need the catalogue call Load().
    /// </summary>
    public static class ShippedConfiguration
    {
        /// <summary>
        /// Guards folder so that tests running in parallel load the configuration once. folder is
        /// set only after every load step has returned, so a load that throws is tried again on the
        /// next call.
        /// </summary>
        static readonly object sync = new object();
        static string folder;

        public static string Load()
        {
            lock (sync)
            {
                if (folder != null)
                    return folder;
                // A new folder for each run, named by a GUID in N form (32 hex digits, no
                // hyphens), so files the tests write or change never touch the copy in the test
                // output.
                string dir = Path.Combine(Path.GetTempPath(), "GalroRia" + Guid.NewGuid().ToString("N"));
                Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConfigurationData"), Path.Combine(dir, "ConfigurationData"));
                Logger.LoggerInfo = new LoggerInfo();
                // Profiles are registered under keys read from MultiLanguage, the same way the
                // tests look them up later. The component profile is registered before
                // LoadConfigurationData, which reads the component catalogue through it; the test
                // that swaps this profile shows this.
                Register("GALRORIA_INI_0", Path.Combine(dir, "ConfigurationData", "GalroRia.ini"));
                Register("COMPONENTE_0", Path.Combine(dir, "ConfigurationData", "Component", "ComponentE.ini"));
                ConfigurationManager.Default.ApplicationPath = dir;
                ConfigurationManager.Default.LoadAppConfigData();
                ConfigurationManager.Default.LoadConfigurationData();
                ConfigurationManager.Default.LoadConnectionDigramData(Path.Combine(dir, "ConfigurationData", "ConnectionDiagram", "Connection.xml"));
                ConfigurationManager.Default.LoadPortSettingsData(Path.Combine(dir, "ConfigurationData", "PortSettings.xml"));
                return folder = dir;
            }
        }

        static void Register(string resourceKey, string path)
        {
            // Creates an INI profile under the looked-up key, points it at the file and reads it.
            // Name has to be set before Read, because Read loads the file of that name.
            string key = MultiLanguage.Default.GetMLString(resourceKey);
            Configuration.Default.SetProfileInfo(ConfigType.INI_PROFILE, key);
            Configuration.Default.Profiles[key].Name = path;
            Configuration.Default.Profiles[key].Read();
        }

        /// <summary>
        /// Copies the folder tree recursively. File.Copy without overwrite would throw on an
        /// existing file, which cannot happen in a new temp folder.
        /// </summary>
        static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string sub in Directory.GetDirectories(from))
                Copy(sub, Path.Combine(to, Path.GetFileName(sub)));
        }
    }

    /// <summary>
    /// Tests in this collection run one after another, so they never change the shared manager or
    /// the ini files at the same time.
    /// </summary>
    [Collection("ShippedConfiguration")]
    public class ConfigurationManagementTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so Load is called every time and returns the
        /// folder loaded by the first call.
        /// </summary>
        public ConfigurationManagementTests()
        {
            ShippedConfiguration.Load();
        }

        static ComponentProperties Catalogue(string componentType)
        {
            ComponentProperties properties;
            // Throws PropertyException for a type the catalogue does not hold, as
            // UnknownComponentTypeOrNetworkRaisesPropertyException shows.
            ConfigurationManager.Default.GetStandardComponentProperties(componentType, out properties);
            return properties;
        }

        [Fact]
        public void ShippedCatalogueHoldsComponentsUnitsNetworksAndConnections()
        {
            // Assert.Equal compares the keys in sequence, so the components must come in exactly
            // this order.
            Assert.Equal(new[] { "PLC", "HG", "Barcode", "POWERSUPPLY" }, ConfigurationManager.Default.StandardComponentProperties.Keys);
            ComponentProperties plc = Catalogue("PLC");
            Assert.True(plc.ComponentDialogInfo.ConfigurePort);
            // Units holds a base type, so the CPU unit is read through the ComponentProperty cast.
            ComponentProperty cpu = (ComponentProperty)plc.Units["FC5A-D16RK1"];
            Assert.Equal(new[] { "PORT1", "PORT2" }, cpu.Ports.Keys);
            Assert.Equal(new System.Drawing.Point(60, 69), cpu.Ports["PORT2"].StartLocation);
            Assert.Equal("DOWN", cpu.Ports["PORT2"].Direction);
            Assert.Equal(20, cpu.Ports["PORT2"].Length);
            Assert.Equal(new[] { "FC4A-N16B1", "FC4A-R161" }, cpu.OptionalUnits);
            OptionalUnitInformation input = cpu.OptionalUnitInformations["FC4A-N16B1"];
            Assert.Equal(7, input.MaxUnit);
            Assert.True(input.Docking);
            Assert.Equal(new System.Drawing.Point(90, 0), input.ComponentPosition);
            ComponentProperty written = new ComponentProperty();
            // A Serialize and DeSerialize round trip keeps the optional unit list and each
            // optional unit's position.
            written.DeSerialize(cpu.Serialize());
            Assert.Equal(cpu.OptionalUnits, written.OptionalUnits);
            Assert.Equal(new System.Drawing.Point(90, 0), written.OptionalUnitInformations["FC4A-N16B1"].ComponentPosition);
            Assert.Equal("TOP", cpu.AccessoryProperty["FC4A-PC1"].Dock);
            Assert.Equal(40.0, ((OptionalUnitProperty)plc.OptionalUnits["FC4A-N16B1"]).CurrentFlow);
            Assert.Equal("Communication adapter", plc.Accessories["FC4A-PC1"].UnitProperties["Name"]);
            OtherComponentProperty other = (OtherComponentProperty)plc.OtherUnits["XC-100"];
            Assert.Equal("1", other.Code);
            Assert.Single(other.Ports);
            Assert.Equal("Operator Interface", Catalogue("HG").ComponentDialogInfo.Title);

            CableComponentProperties cable;
            ConfigurationManager.Default.GetCableComponentProperties("CABLE", out cable);
            Assert.Equal(new[] { "Serial", "Ethernet", "1:N Communication", "PowerCable" }, cable.NetworkTypes);
            NetworkProperty serial;
            ConfigurationManager.Default.GetNetworkProperty("Serial", out serial);
            Assert.Equal(new[] { "9600", "19200", "38400" }, serial.NetworkCommunicationSettings.BaudRates);
            Assert.Equal(2f, serial.PenWidth);

            ConnectionProperty connection;
            ConfigurationManager.Default.GetConnectionProperty("Serial", out connection);
            Assert.Equal(19200L, connection.CommunicationDefaultSetting.BaudRate);
            // The PLC to HG combination is picked as the one that lists two component type ports;
            // First throws if there is none.
            Combination plcHg = connection.Combinations.First(c => c.ComponentTypePorts.Count == 2);
            Assert.Equal("Serial_PLC_HG.html", plcHg.Diagram);
            Assert.Equal(new[] { "FC5A*", "HG2G*" }, plcHg.ComponentTypePorts.Select(p => p.TypeNo));
            // Every network of the cable except PowerCable must have a connection property, since
            // GetConnectionProperty throws PropertyException for a network it does not know.
            foreach (string network in cable.NetworkTypes.Where(n => n != "PowerCable"))
                ConfigurationManager.Default.GetConnectionProperty(network, out connection);
        }

        [Fact]
        public void PortRuleKeepsPort2OnlyWithItsAccessory()
        {
            PortsAvailable ports;
            // The arguments are the component type, two lists (the second holds fitted
            // accessories, as the next call shows), the CPU type number, the network, and HG with
            // its type number. Without accessory FC4A-PC1, only Port 1 is offered.
            ConfigurationManager.Default.GetAvailablePorts("PLC", new List<string>(), new List<string>(), "FC5A-D16RK1", "Serial", "HG", "HG2G-5FT22TF", out ports);
            Assert.Equal(new[] { "Port 1" }, ports.AvailablePorts);
            Assert.Equal("Port 1", ports.DefaultPort);
            ConfigurationManager.Default.GetAvailablePorts("PLC", new List<string>(), new List<string> { "FC4A-PC1" }, "FC5A-D16RK1", "Serial", "HG", "HG2G-5FT22TF", out ports);
            Assert.Equal(new[] { "Port 1", "Port 2" }, ports.AvailablePorts);
            // a later lookup leaves the ports given out before as they were
            PortsAvailable withAccessory = ports;
            ConfigurationManager.Default.GetAvailablePorts("PLC", new List<string>(), new List<string>(), "FC5A-D16RK1", "Serial", "HG", "HG2G-5FT22TF", out ports);
            Assert.Equal(new[] { "Port 1", "Port 2" }, withAccessory.AvailablePorts);
            // An unknown component type with null lists gives an empty port list instead of an
            // exception.
            ConfigurationManager.Default.GetAvailablePorts("Robot", null, null, "R-1", "Serial", "HG", "HG2G-5FT22TF", out ports);
            Assert.Empty(ports.AvailablePorts);
        }

        [Fact]
        public void UnknownComponentTypeOrNetworkRaisesPropertyException()
        {
            ComponentProperties properties;
            Assert.Throws<PropertyException>(() => ConfigurationManager.Default.GetStandardComponentProperties("Robot", out properties));
            ConnectionProperty connection;
            Assert.Throws<PropertyException>(() => ConfigurationManager.Default.GetConnectionProperty("Token Ring", out connection));
            NetworkProperty network;
            // Unlike the two calls above, an unknown network here gives null rather than an
            // exception.
            ConfigurationManager.Default.GetNetworkProperty("Token Ring", out network);
            Assert.Null(network);
        }

        [Fact]
        public void MissingCatalogueFileIsSkippedAndBrokenOneThrows()
        {
            string component = Path.Combine(ShippedConfiguration.Load(), "ConfigurationData", "Component");
            // Broken.xml stops after an open tag, so it cannot be parsed.
            File.WriteAllText(Path.Combine(component, "Broken.xml"), "<Root><DialogInfo>");
            IniFile ini = new IniFile { Name = Path.Combine(component, "Test.ini") };
            // The test ini lists one category, TEST. Its entries MISSING and BROKEN point through
            // PROPERTY_INI to a file that does not exist and to the broken one.
            File.WriteAllText(ini.Name, "[CATEGORIES]\n1=TEST\n[TEST]\nTEXT=Test\n1=MISSING\n2=BROKEN\n[MISSING]\nPROPERTY_INI=Missing.xml\n[BROKEN]\nPROPERTY_INI=Broken.xml\n");
            ini.Read();
            string key = MultiLanguage.Default.GetMLString("COMPONENTE_0");
            IProfile shipped = Configuration.Default.Profiles[key];
            // The component profile is swapped for the test ini so that LoadConfigurationData
            // reads it. It is put back in finally so the original profile is registered again
            // afterwards.
            Configuration.Default.Profiles[key] = ini;
            try
            {
                // MISSING comes first and is passed over; the unreadable BROKEN file ends the load.
                Assert.Throws<NullReferenceException>(() => ConfigurationManager.Default.LoadConfigurationData());
                Assert.False(ConfigurationManager.Default.StandardComponentProperties.ContainsKey("MISSING"));
                // so does a catalogue that lists one type number twice
                XmlDocument twice = new XmlDocument();
                twice.LoadXml("<Root><Units><SearchTitle>T</SearchTitle><NoOfProperties>0</NoOfProperties><Unit ID=\"1\"><TypeNo>T-1</TypeNo></Unit><Unit ID=\"2\"><TypeNo>T-1</TypeNo></Unit></Units></Root>");
                // Units are keyed by TypeNo, so two units with T-1 raise ArgumentException.
                Assert.Throws<ArgumentException>(() => new ComponentProperties().DeSerialize(twice));
            }
            finally
            {
                Configuration.Default.Profiles[key] = shipped;
            }
        }

        [Fact]
        public void WCFPropIsReadFromTheIniAndWrittenBack()
        {
            WCFProp prop = ConfigurationManager.Default.GetWCFProp();
            // These values come from the GalroRia.ini copy read by LoadAppConfigData.
            Assert.Equal(10, prop.GridSetting.HorizontalInterval);
            Assert.Equal(GridStyle.Dotted, prop.GridSetting.GridStyle);
            Assert.True(prop.GridSetting.SnapToGrid);
            Assert.Equal(1f, prop.ZoomScale);
            Assert.True(prop.DisplaySetting.ShowName);
            Assert.False(prop.DisplaySetting.ShowType);
            Assert.True(prop.TCEComponentSettings.HideTagNameColumn);

            IProfile profile = Configuration.Default.Profiles[MultiLanguage.Default.GetMLString("GALRORIA_INI_0")];
            try
            {
                // Zoom and the change to prop both reach the file through UpdateAppConfigData, so
                // prop is the object the manager writes from. A new IniFile reads the file itself
                // rather than the loaded profile.
                ConfigurationManager.Default.Zoom(1.5f);
                prop.DisplaySetting.ShowType = true;
                ConfigurationManager.Default.UpdateAppConfigData();
                IniFile written = new IniFile { Name = profile.Name };
                written.Read();
                Assert.Equal(1.5, written.GetValue("ZOOM", "ZOOM_SCALE", 0.0));
                Assert.Equal("True", written.GetValue("SYSTEM_CONFIGURATION_VIEW", "TYPENO", ""));
                // An unchanged value, the horizontal grid interval, is written back as well.
                Assert.Equal("10", written.GetValue("GRID", "HORZ_INTERVAL", ""));
            }
            finally
            {
                // Writes the original zoom and ShowType back, so the ini and prop are as before
                // for other tests.
                ConfigurationManager.Default.Zoom(1f);
                prop.DisplaySetting.ShowType = false;
                ConfigurationManager.Default.UpdateAppConfigData();
            }
        }

        [Fact]
        public void UnitRulesAreReadFromTheCatalogue()
        {
            XmlDocument doc = new XmlDocument();
            // One unit carries each kind of rule, and one optional unit has a positioning rule.
            // List entries are read as values in document order, whatever their tag or attributes.
            doc.LoadXml("<Root><Units><SearchTitle>S</SearchTitle><NoOfProperties>0</NoOfProperties><Unit>"
                + "<TypeNo>U-1</TypeNo><ProductName>P</ProductName><Comment>C</Comment><Image>I</Image>"
                + "<InvalidCombination><Type>A-1</Type><OptionalUnits><U ID=\"1\">B-1</U><U ID=\"2\">B-2</U></OptionalUnits></InvalidCombination>"
                + "<ExpansionOptionalUnit><ExpansionLimit>3</ExpansionLimit><OptionalUnits><U>X-1</U></OptionalUnits></ExpansionOptionalUnit>"
                + "<EssentialAccessoryCombinations><E><EssentialAccessoryType>E-1</EssentialAccessoryType><AccessoryTypes><A>F-1</A></AccessoryTypes></E></EssentialAccessoryCombinations>"
                + "<UpDown>0</UpDown></Unit></Units>"
                + "<OptionalUnits><SearchTitle>S</SearchTitle><NoOfProperties>0</NoOfProperties><OU><TypeNo>A-1</TypeNo>"
                + "<PositioningRule><Left>B*,C*</Left></PositioningRule></OU></OptionalUnits></Root>");
            ComponentProperties catalogue = new ComponentProperties();
            catalogue.DeSerialize(doc);

            ComponentProperty unit = (ComponentProperty)catalogue.Units["U-1"];
            Assert.Equal("A-1", unit.InvalidCombination.Type);
            Assert.Equal(new[] { "B-1", "B-2" }, unit.InvalidCombination.OptionalUnits);
            Assert.Equal(3, unit.ExpansionOptionalUnit.ExpansionLimit);
            Assert.Equal(new[] { "X-1" }, unit.ExpansionOptionalUnit.OptionalUnits);
            // Essential accessory combinations are keyed by the tag of each entry, here E.
            Assert.Equal("E-1", unit.EssentialAccessoryCombinations["E"].EssentialAccessoryType);
            PositioningRule rule = ((OptionalUnitProperty)catalogue.OptionalUnits["A-1"]).PositioningRule;
            Assert.Equal("B*,C*", rule.Left);
            // A side missing from PositioningRule reads as an empty string, not null.
            Assert.Equal(string.Empty, rule.Right);
        }
    }
}
