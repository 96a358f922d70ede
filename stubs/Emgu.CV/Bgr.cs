// Stand-in for Emgu.CV.Structure's Bgr (the library is not served here): names the colour order of an
// Image, used as a type argument only.
namespace Emgu.CV.Structure
{
    public struct Bgr
    {
    }
}
