using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace Funkcie
{
    /// <summary>Úprava obrázkov (loga) na rozmer v milimetroch pre dané rozlíšenie.</summary>
    public class ImageHandler
    {
        /// <summary>Rozmer v bodoch pre šírku a výšku v mm (mm2inch = 1/25.4) pri rozlíšení grafiky g.</summary>
        public Size dpiHandler(Graphics g, float width, float height, float mm2inch)
        {
            return new Size((int)Math.Round(width * mm2inch * g.DpiX), (int)Math.Round(height * mm2inch * g.DpiY));
        }

        /// <summary>
        /// Uloží obrázok filePath zmenšený do rozmeru maxWidth x maxHeight (so zachovaním pomeru,
        /// ak keepRatio) ako JPEG s kvalitou quality do súboru savePath.
        /// </summary>
        public bool Save(string filePath, int maxWidth, int maxHeight, int quality, string savePath, bool keepRatio)
        {
            try
            {
                using (Image img = Image.FromFile(filePath))
                {
                    int w = maxWidth, h = maxHeight;
                    if (keepRatio)
                    {
                        float r = Math.Min((float)maxWidth / img.Width, (float)maxHeight / img.Height);
                        w = Math.Max(1, (int)(img.Width * r));
                        h = Math.Max(1, (int)(img.Height * r));
                    }
                    using (Bitmap bmp = new Bitmap(w, h))
                    {
                        using (Graphics gr = Graphics.FromImage(bmp))
                        {
                            gr.InterpolationMode = InterpolationMode.HighQualityBicubic;
                            gr.Clear(Color.White);
                            gr.DrawImage(img, 0, 0, w, h);
                        }
                        ImageCodecInfo jpg = ImageCodecInfo.GetImageEncoders().FirstOrDefault(c => c.FormatID == ImageFormat.Jpeg.Guid);
                        EncoderParameters pars = new EncoderParameters(1);
                        pars.Param[0] = new EncoderParameter(Encoder.Quality, (long)quality);
                        if (jpg != null) bmp.Save(savePath, jpg, pars);
                        else bmp.Save(savePath, ImageFormat.Jpeg);
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
