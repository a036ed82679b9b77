/*
 * Holds a system template's file name, template name, detail text, image path and loaded bitmap as
 * plain properties with no logic. ImagePath and Image are separate values, and nothing here loads
 * the bitmap from the path.
 */
using System.Drawing;

namespace GalroRia.Data
{
    public class SystemTemplate
    {
        string fileName = string.Empty;
        string templateName = string.Empty;
        string detail = string.Empty;
        string imagePath = string.Empty;

        Bitmap image = null;

        public SystemTemplate()
        {
        }

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        public string TemplateName
        {
            get { return templateName; }
            set { templateName = value; }
        }

        public string Detail
        {
            get { return detail; }
            set { detail = value; }
        }

        public Bitmap Image
        {
            get { return image; }
            set { image = value; }
        }

        public string ImagePath
        {
            get { return imagePath; }
            set { imagePath = value; }
        }
    }
}
