// Stand-in for Emgu.CV's Mat (the library is not served here): one frame of 8-bit BGR pixels.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace Emgu.CV
{
    public class Mat
    {
        /// <summary>
        /// Rows of Size.Width * 3 bytes, blue, green, red; each retrieved frame is a new array, never
        /// changed after.
        /// </summary>
        internal byte[] Data;
        internal Size Size;

        /// <summary>
        /// True until a frame is retrieved into it.
        /// </summary>
        public bool IsEmpty
        {
            get { return Data == null; }
        }

        /// <summary>
        /// Writes the image format that the file's extension names.
        /// </summary>
        public void Save(string fileName)
        {
            string extension = Path.GetExtension(fileName).ToLowerInvariant();
            ImageFormat format = extension == ".png" ? ImageFormat.Png : extension == ".bmp" ? ImageFormat.Bmp : ImageFormat.Jpeg;
            using (Bitmap bitmap = ToBitmap())
            {
                bitmap.Save(fileName, format);
            }
        }

        public Image<TColor, TDepth> ToImage<TColor, TDepth>()
        {
            return new Image<TColor, TDepth>(ToBitmap());
        }

        /// <summary>
        /// 32bpp ARGB, which libgdiplus draws at any size; a 24bpp bitmap drawn unscaled shows
        /// nothing under Mono.
        /// </summary>
        Bitmap ToBitmap()
        {
            byte[] data = Data;
            Bitmap bitmap = new Bitmap(Size.Width, Size.Height, PixelFormat.Format32bppArgb);
            BitmapData bits = bitmap.LockBits(new Rectangle(Point.Empty, Size), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            int[] row = new int[Size.Width];
            for (int y = 0; y < Size.Height; y++)
            {
                for (int x = 0, i = y * Size.Width * 3; x < Size.Width; x++, i += 3)
                {
                    row[x] = unchecked((int)0xFF000000) | data[i + 2] << 16 | data[i + 1] << 8 | data[i];
                }
                Marshal.Copy(row, 0, bits.Scan0 + y * bits.Stride, Size.Width);
            }
            bitmap.UnlockBits(bits);
            return bitmap;
        }
    }
}
