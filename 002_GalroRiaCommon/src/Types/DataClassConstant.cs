/*
 * Two string identifiers, PortInformation and ConnectorInformation, for port and connector data.
 */
namespace GalroRia.Common.Types
{
    public static class DataClassConstant
    {
        public const string Port = "PortInformation";
        public const string Connector = "ConnectorInformation";
    }
}
