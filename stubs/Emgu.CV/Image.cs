// Stand-in for Emgu.CV's Image (the library is not served here): a frame given as a Bitmap.
using System.Drawing;

namespace Emgu.CV
{
    public class Image<TColor, TDepth>
    {
        internal Image(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        public Bitmap Bitmap { get; }
    }
}
