using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;

namespace GalroRia
{
    /// <summary>
    /// Prints each page into an image file SysConfigImage&lt;n&gt; in a folder instead of on a
    /// printer, n counting from 0. The page is drawn at its size in hundredths of an inch times
    /// the scale; quality applies to formats whose encoder takes it (JPEG).
    /// </summary>
    public class PrintControllerFile : PrintController
    {
        ImageFormat _Format;
        float _Scale;
        long _Quality;
        string _Folder;
        Bitmap _Page;
        Graphics _Graphics;
        int _PageNo;

        public PrintControllerFile(ImageFormat format, float scale, long quality, string folder)
        {
            _Format = format;
            _Scale = scale;
            _Quality = quality;
            _Folder = folder;
        }

        /// <summary>
        /// No printer is asked for its settings, so printing works without one.
        /// </summary>
        public override void OnStartPrint(PrintDocument document, PrintEventArgs e)
        {
            _PageNo = 0;
        }

        public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
        {
            _Page = new Bitmap((int)(e.PageBounds.Width * _Scale), (int)(e.PageBounds.Height * _Scale));
            _Graphics = Graphics.FromImage(_Page);
            _Graphics.Clear(Color.White);
            _Graphics.ScaleTransform(_Scale, _Scale);
            return _Graphics;
        }

        public override void OnEndPage(PrintDocument document, PrintPageEventArgs e)
        {
            string file = Path.Combine(_Folder, "SysConfigImage" + _PageNo++ + "." + _Format.ToString().ToLower());
            if (_Format.Guid == ImageFormat.Jpeg.Guid)
            {
                EncoderParameters parameters = new EncoderParameters(1);
                parameters.Param[0] = new EncoderParameter(Encoder.Quality, _Quality);
                _Page.Save(file, PrintControllerFormat.GetImageCodecInfo(_Format), parameters);
            }
            else
            {
                _Page.Save(file, _Format);
            }
            _Graphics.Dispose();
            _Page.Dispose();
        }
    }
}
