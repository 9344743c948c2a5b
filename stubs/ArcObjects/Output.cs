// Stand-in for ArcObjects' ESRI.ArcGIS.Output (ArcGIS Desktop is not available here): only the
// types and members that the product calls. The JPEG export gives a white image of the pixel
// bounds as its device (a handle that IActiveView.Output draws to) and writes it at the quality.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Output
{
    public partial interface IExport
    {
        string ExportFileName { get; set; }
        double Resolution { get; set; }
        IEnvelope PixelBounds { get; set; }
        int StartExporting();
        void FinishExporting();
    }

    public partial interface IExportJPEG
    {
        short Quality { get; set; }
    }

    public partial class ExportJPEGClass : IExport, IExportJPEG
    {
        /// <summary>The devices being exported to, by their handle.</summary>
        internal static readonly Dictionary<int, Graphics> Devices = new Dictionary<int, Graphics>();
        private static int lastHandle;
        private Bitmap image;
        private int hDC;

        public string ExportFileName { get; set; }
        public double Resolution { get; set; } = 96;
        public IEnvelope PixelBounds { get; set; }
        public short Quality { get; set; } = 100;

        public int StartExporting()
        {
            image = new Bitmap((int)(PixelBounds.XMax - PixelBounds.XMin), (int)(PixelBounds.YMax - PixelBounds.YMin));
            Graphics g = Graphics.FromImage(image);
            g.Clear(Color.White);
            Devices[hDC = ++lastHandle] = g;
            return hDC;
        }

        public void FinishExporting()
        {
            Devices[hDC].Dispose();
            Devices.Remove(hDC);
            EncoderParameters quality = new EncoderParameters(1);
            quality.Param[0] = new EncoderParameter(Encoder.Quality, (long)Quality);
            image.Save(ExportFileName, ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid), quality);
            image.Dispose();
        }
    }
}
