/*
 * Three password outcomes; Cancelled, Error and Success alias Cancel, InValid and Valid.
 */
namespace GalroRia.Data.Enums
{
    public enum PasswordStatus
    {
        InValid,
        Valid,
        Cancel,
        Cancelled = Cancel, Error = InValid, Success = Valid
    }
}
