using System;
using System.Drawing.Imaging;
using System.Collections;
using System.Reflection;

namespace GalroRia
{
    /// <summary>
    /// This class represents the file format for saving an image from a capture.
    /// </summary>
    public class PrintControllerFormat
    {		
        /// <summary>
        /// These fields are set only inside Formats, and the private constructor keeps other code
        /// from creating instances.
        /// </summary>
        string _Name = string.Empty;
        ImageFormat _Format;
        ImageCodecInfo _Codec;
        
        #region public methods

        /// <summary>
        /// Get the name of the format;
        /// </summary>
        public string Name
        {
            get { return _Name; }
        }
		
        /// <summary>
        /// Get the ImageFormat.
        /// </summary>
        public ImageFormat Format
        {
            get { return _Format; }
        }

        /// <summary>
        /// Get the encoder associated with the format.
        /// </summary>
        public ImageCodecInfo Codec
        {
            get { return _Codec; }
        }

        #endregion
		
        #region public static methods
		
        /// <summary>
        /// The private constructor.
        /// </summary>
        PrintControllerFormat()
        { }

        /// <summary>
        /// Get all of the supported formats.
        /// </summary>
        public static PrintControllerFormat[] Formats
        {
            // Builds a new array on every read and repeats the reflection and encoder lookup each
            // time, so cache the result if it is read often.
            get
            {
                ArrayList alst = new ArrayList();
                Type t = typeof(ImageFormat);
                PropertyInfo[] props = t.GetProperties(BindingFlags.Public | BindingFlags.Static);
                PrintControllerFormat f;
                foreach (PropertyInfo p in props)
                {
                    // Only static properties typed ImageFormat count, so each entry is one of Bmp,
                    // Png, Jpeg and the like, named after its property.
                    if (p.PropertyType == t)
                    {
                        f = new PrintControllerFormat();
                        f._Name = p.Name;
                        f._Format = (ImageFormat)p.GetValue(null, null);
                        // This is null when no installed encoder matches, so a format can be
                        // listed yet be unusable for saving.
                        f._Codec = GetImageCodecInfo(f._Format);
                        alst.Add(f);
                    }

                }
                PrintControllerFormat[] fs = new PrintControllerFormat[alst.Count];
                alst.CopyTo(fs);
                return fs;
            }
        }

        /// <summary>
        /// Get the encoder associated with an ImageFormat.
        /// </summary>
        /// <param name="format">The image format to search for.</param>
        /// <returns>The ImageCodecInfo used to encode this format.</returns>
        public static ImageCodecInfo GetImageCodecInfo(ImageFormat format)
        {
            foreach (ImageCodecInfo esi in ImageCodecInfo.GetImageEncoders())
            {
                if (esi.FormatID == format.Guid)
                    return esi;
            }
            return null;
        }

        #endregion
    }
}
