// Stand-in for Emgu.CV's Image (the library is not served here): a frame given as a Bitmap.
using System;
using System.Drawing;

namespace Emgu.CV
{
    public class Image<TColor, TDepth> : IDisposable
    {
        internal Image(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        /// <summary>
        /// Holds the image's pixels, so it is valid only until the image is disposed.
        /// </summary>
        public Bitmap Bitmap { get; }

        public void Dispose()
        {
            Bitmap.Dispose();
        }
    }
}
