using Emgu.CV;
using Emgu.CV.Structure;
using Emgu.CV.CvEnum;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EmguCVCam
{
    /// <summary>
    /// Plays a finished recording back, at the frame rate written in its header.
    /// </summary>
    public partial class RecordFrom : Form
    {
        VideoCapture videoCapture = null;
        Mat currentFrame = new Mat();
        /// <summary>
        /// The image whose Bitmap the picture box shows; the Bitmap uses its pixels, so both are
        /// disposed only when the next frame replaces them.
        /// </summary>
        Image<Bgr, byte> shownImage = null;

        public RecordFrom(string fileName)
        {
            InitializeComponent();
            Text = fileName;
            videoCapture = new VideoCapture(fileName);
        }

        private void RecordFrom_Load(object sender, EventArgs e)
        {
            if (videoCapture.IsOpened)
            {
                ClientSize = new Size(videoCapture.Width, videoCapture.Height);
            }
            videoCapture.ImageGrabbed += Capture_ImageGrabbed;
            videoCapture.Start();
        }

        /// <summary>
        /// Runs on the capture's background thread for every frame of the file; the picture box is
        /// set through Invoke, on the UI thread.
        /// </summary>
        private void Capture_ImageGrabbed(object sender, EventArgs e)
        {
            try
            {
                VideoCapture capture = (VideoCapture)sender;
                capture.Retrieve(currentFrame);
                recordPictureBox.Invoke(new Action(() =>
                {
                    Image<Bgr, byte> lastImage = shownImage;
                    Image lastBitmap = recordPictureBox.Image;
                    shownImage = currentFrame.ToImage<Bgr, byte>();
                    recordPictureBox.Image = shownImage.Bitmap;
                    lastBitmap?.Dispose();
                    lastImage?.Dispose();
                }));
                // 녹화 파일의 FPS에 맞춰 다음 프레임까지 대기
                System.Threading.Thread.Sleep((int)(1000 / capture.GetCaptureProperty(CapProp.Fps)));
            }
            catch
            {

            }
        }

        private void RecordFrom_FormClosed(object sender, FormClosedEventArgs e)
        {
            videoCapture.Stop();
            videoCapture.Dispose();
        }
    }
}
