/*
 * Two modes, read-only (0) and normal (1); every other name aliases one of them.
 */
namespace GalroRia.Common.Enums {
    public enum Mode {
        READONLY,
        NORMAL,
        ReadOnly = READONLY, Display = READONLY,
        ReadWrite = NORMAL, READWRITE = NORMAL, Edit_Mode = NORMAL, RECOVER = NORMAL, Window = NORMAL
    }
}
