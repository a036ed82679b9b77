/*
 * Groups constants shared across the application: component kinds, error-check keys, folder
 * fragments, export tags, error-control codes and network names. It also provides two lookups over
 * network names. ComponentTypes.GetCableType maps a NETWORK value to a cable component kind, and
 * NETWORK.getPortSettingTab maps it to a port settings tab. Both compare whole, case-sensitive
 * strings, so callers must pass the NETWORK values exactly as written.
 */
namespace GalroRia.Common.Types
{
    public class StanderdComponentType
    {
        public const string PLC = "PLC";
        public const string HG = "HG";
        public const string Barcode = "Barcode";
        public const string RFID = "RFID";
        public const string Printer = "Printer";
        public const string PC = "PC";
        public const string POWERSUPPLY = "PowerSupply";
    }

    public class ErrorCheckConstantsKeys
    {
        public const string BOM = "BOM";
        public const string CONNECTION = "CONNECTION";
        public const string SAVE = "SAVE";
        public const string PORT = "PORT";
    }

    public class ApplicationConstant
    {
        public const string TEMPFOLDER = "Temp";
        public const string COMPANYNAME = "TALVINIA";
        public const string Master = "Master";
        public const string Slave = "Slave";

        /// <summary>
        /// Both paths start with a backslash so they can be appended directly to a base folder
        /// path.
        /// </summary>
        public const string TALVINIA_WINDCFG_PATH = "\\Talvinia\\WindCFG";
        public const string TALVINIA_PATH = "\\Talvinia";


        // QRC9.1 Empty Units Node Selection
        public const string WebServerUnit = "Web Server Unit(FC3A/FC4A/FC5A)";

        //Changed the tags for Excel file exports as per F1.2 column header
        public const string TEMPLATE = "TEMPLATE";
        /// <summary>
        /// Exported data carries the string values, not the constant names, so this tag appears as
        /// "ITEMS".
        /// </summary>
        public const string ITEMCOUNTS = "ITEMS";
        public const string FILE_NAME = "FILE_NAME";
        public const string DETAIL = "DETAIL";
        public const string TEMPLATE_NAME = "TEMPLATE_NAME";
        public const string PATH = "PATH";
        public const string IMAGE = "IMAGE";

        /// <summary>
        /// Declared static rather than const, so unlike its neighbours it can be reassigned at run
        /// time and cannot be used as a case label.
        /// </summary>
        public static string OTHERS = "OTHERS";
        /// <summary>
        /// Data holds the values PLCDEVICE and PDDEVICE, not the constant names.
        /// </summary>
        public const string HOSTDEVICE = "PLCDEVICE";
        public const string HGDEVICE = "PDDEVICE";


        //QRC 9.2 constants

        public const int NVCODE = 1;
        public const int LDRCODE = 2;
    }



    public class ComponentTypes
    {
        public const string STANDARDCOMPONENT = "STANDARDCOMPONENT";
        public const string CABLECOMPONENT = "CABLE";
        public const string MULTICABLECOMPONENT = "MULTICABLE";
        public const string NETWORKCABLECOMPONENT = "NETWORKCABLE";
        public const string OPTIONALUNIT = "OPTIONALUNIT";
        public const string ACCESSORY = "ACCESSORY";
        public const string PICTURE = "PICTURECOMPONENT";
        public const string TEXTCOMPONENT = "TEXTCOMPONENT";

        public static string GetCableType(string networkType)
        {
            // Example: "Modbus Master/Slave" gives NETWORKCABLE and "1:N Communication" gives
            // MULTICABLE; a null or unknown name falls through to CABLE, the same as Serial.
            switch (networkType)
            {
                case NETWORK.SERIAL:
                case NETWORK.PARALLEL:
                case NETWORK.USB:
                case NETWORK.POWERCABLE:
                    return CABLECOMPONENT;
                case NETWORK.ETHERNET:
                case NETWORK.OILINK:
                case NETWORK.MODBUSMASTERSLAVE:
                case NETWORK.DATALINK:
                    return NETWORKCABLECOMPONENT;
                case NETWORK.ONEISTONCOMMUNICATIONETHERNET:
                case NETWORK.ONEISTONCOMMUNICATION:
                    return MULTICABLECOMPONENT;
            }

            return CABLECOMPONENT;
        }
    }

    //QRC 9.2 - Added for PrintPreView (Error Control)
    public class ErrorOnControl
    {
        /// <summary>
        /// The codes are strings, so "0" for no error has to be compared as text, not as an
        /// integer.
        /// </summary>
        public const string PROFRAMFILE = "1";
        public const string COMPONENTNAME = "2";
        public const string ACCESSORY = "3";
        public const string OPTIONALUNIT = "4";
        public const string CURRENTFLOW = "5";
        public const string NOERROR = "0";

    }

    public static class NETWORK
    {
        public const string SERIAL = "Serial";
        public const string OILINK = "O/I Link";
        public const string ETHERNET = "Ethernet";
        public const string PARALLEL = "Parallel";
        public const string USB = "USB";
        public const string ONEISTONCOMMUNICATION = "1:N Communication";
        public const string ONEISTONCOMMUNICATIONETHERNET = "1:N Communication (Ethernet)";
        public const string MODBUSMASTERSLAVE = "Modbus Master/Slave";
        public const string DATALINK = "Data Link";
        public const string POWERCABLE = "PowerCable";

        public const string MASTERSLAVETAB = "MASTERSLAVE";
        public const string DEVICENOTAB = "DEVICENO";
        public static string getPortSettingTab(string cableType)
        {
            // Serial, Parallel, USB, Ethernet and PowerCable return an empty string, and so do
            // unknown or null names.
            switch (cableType)
            {
                case NETWORK.DATALINK:
                case NETWORK.MODBUSMASTERSLAVE:
                case NETWORK.OILINK:
                    return NETWORK.MASTERSLAVETAB;
                case NETWORK.ONEISTONCOMMUNICATIONETHERNET:
                case NETWORK.ONEISTONCOMMUNICATION:
                    return NETWORK.DEVICENOTAB;
            }

            return string.Empty;
        }
    }
}
