/*
 * Declares an empty public class with no members or behavior.
 */
using GalroRia.Common;

namespace GalroRia.ConfigurationManagement.ConfigurationManagement {
    public class ComponentTypes {
    }
}
