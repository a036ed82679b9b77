/*
 * Error report contract: error number, component name and an untyped error list.
 */
using System.Collections;

namespace GalroRia.Data
{
    public interface IError
    {
        string ErrorNo { get; set; }
        string ComponentName { get; set; }
        ArrayList ErrorList { get; set; }
    }
}
