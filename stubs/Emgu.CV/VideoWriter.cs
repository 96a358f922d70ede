// Stand-in for Emgu.CV's VideoWriter (the library is not served here): frames go as raw bgr24 through a
// pipe to Debian's ffmpeg, which encodes them as MPEG-4 into the file, its stream tagged with the fourcc.
using System;
using System.Diagnostics;
using System.Drawing;

namespace Emgu.CV
{
    public class VideoWriter : IDisposable
    {
        Process ffmpeg = null;

        public VideoWriter(string fileName, int fourcc, double fps, Size frameSize, bool isColor)
        {
            string tag = new string(new[] { (char)(fourcc & 255), (char)(fourcc >> 8 & 255), (char)(fourcc >> 16 & 255), (char)(fourcc >> 24 & 255) });
            ffmpeg = VideoCapture.StartFFmpeg("ffmpeg", FormattableString.Invariant(
                $"-v error -y -f rawvideo -pix_fmt bgr24 -s {frameSize.Width}x{frameSize.Height} -r {fps} -i - -c:v mpeg4 -vtag {tag} \"{fileName}\""), true);
        }

        public static int Fourcc(char c1, char c2, char c3, char c4)
        {
            return c1 | c2 << 8 | c3 << 16 | c4 << 24;
        }

        /// <summary>
        /// Appends one frame; after Dispose it writes nothing.
        /// </summary>
        public void Write(Mat frame)
        {
            lock (this)
            {
                ffmpeg?.StandardInput.BaseStream.Write(frame.Data, 0, frame.Data.Length);
            }
        }

        /// <summary>
        /// Finishes the file; a second call does nothing.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (ffmpeg == null)
                {
                    return;
                }
                ffmpeg.StandardInput.Close();
                ffmpeg.WaitForExit();
                ffmpeg.Dispose();
                ffmpeg = null;
            }
        }
    }
}
