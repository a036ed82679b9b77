/*
 * Read-write serial settings: baud rate is a long, data and stop bits are ushort, and parity and
 * flow control are strings.
 */
namespace GalroRia.Common {

    public interface ICommunicationSettings {
        #region Properties

        long BaudRate { get; set; }
        ushort DataBit { get; set; }
        ushort StopBit { get; set; }
        string Parity { get; set; }
        string FlowControl { get; set; }
        #endregion Properties
    }
}
