using System;

namespace GalroRia.Common
{
    /// <summary>
    /// Specified file extesion is invalid.
    /// </summary>
    public class InvalidFileExtensionException : Exception
    {
        /// <summary>
        /// Carries no message, so callers tell what failed by the exception type alone.
        /// </summary>
        public InvalidFileExtensionException()
            :base()
        {

        }
    }

    /// <summary>
    /// Invalid configuration file.
    /// </summary>
    public class InvalidConfigurationFileException : Exception
    {
        public InvalidConfigurationFileException()
            : base()
        {

        }
    }

    /// <summary>
    /// Dialog is not found.
    /// </summary>
    public class DialogNotFoundException : Exception
    {
        /// <summary>
        /// Thrown by DialogFactory.CreateMLDialog when the selected dialog type has no class name
        /// registered.
        /// </summary>
        public DialogNotFoundException()
            : base()
        {

        }
    }

    /// <summary>
    /// Invalid property.
    /// </summary>
    public class PropertyException : Exception
    {
        public PropertyException()
            : base()
        {

        }
    }
}
