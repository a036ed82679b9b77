/*
 * File commands numbered 0 to 8; the trailing aliases add spellings for New, Open and Close.
 */
namespace GalroRia.Common.Types {
    public enum FileCommands {
        New,
        Open,
        Close,
        Save,
        SaveAs,
        Properties,
        Print,
        MRU,
        Exit,
        NEW = New, NewWCF = New, CloseWCF = Close, OPEN = Open, OpenWCF = Open, OpenFileCommand = Open
    }
}
