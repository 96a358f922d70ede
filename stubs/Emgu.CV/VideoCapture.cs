// Stand-in for Emgu.CV's VideoCapture (the library is not served here). A file is decoded by Debian's
// ffmpeg. Camera 0 is a stand-in device, not a real camera: its frames are ffmpeg's generated test
// source at 640x480 and 30 fps, and its other properties only keep what is set; with the environment
// variable STUB_NO_CAMERA set it reads nothing, as when no camera is connected. Frames come through
// a pipe as raw bgr24.
using Emgu.CV.CvEnum;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;

namespace Emgu.CV
{
    public class VideoCapture : IDisposable
    {
        readonly Dictionary<CapProp, double> properties = new Dictionary<CapProp, double>();
        Process ffmpeg = null;
        Thread grabber = null;
        byte[] newestFrame = null;
        volatile bool isPaused = false;
        volatile bool isStopped = false;

        /// <summary>
        /// Raised on the grab thread for every frame read.
        /// </summary>
        public event EventHandler ImageGrabbed;

        public VideoCapture(int camIndex)
            : this(Environment.GetEnvironmentVariable("STUB_NO_CAMERA") == null ? "-f lavfi -i testsrc=size=640x480:rate=30" : "-i /dev/null", "-re ")
        {
        }

        public VideoCapture(string fileName) : this("-i \"" + fileName + "\"", "")
        {
        }

        /// <summary>
        /// Reads the stream's size and rate with ffprobe; a source it cannot read stays unopened.
        /// </summary>
        VideoCapture(string input, string readOptions)
        {
            string[] stream = StartFFmpeg("ffprobe", "-v error -show_entries stream=width,height,r_frame_rate -of csv=p=0 " + input, false)
                .StandardOutput.ReadToEnd().Trim().Split(',', '/');
            if (stream.Length < 4)
            {
                return;
            }
            properties[CapProp.FrameWidth] = int.Parse(stream[0]);
            properties[CapProp.FrameHeight] = int.Parse(stream[1]);
            properties[CapProp.Fps] = double.Parse(stream[2], CultureInfo.InvariantCulture) / double.Parse(stream[3], CultureInfo.InvariantCulture);
            // -re reads the generated source in real time, as a camera delivers it.
            ffmpeg = StartFFmpeg("ffmpeg", "-v error -nostdin " + readOptions + input + " -f rawvideo -pix_fmt bgr24 -", false);
        }

        public bool IsOpened
        {
            get { return ffmpeg != null; }
        }

        public int Width
        {
            get { return (int)GetCaptureProperty(CapProp.FrameWidth); }
        }

        public int Height
        {
            get { return (int)GetCaptureProperty(CapProp.FrameHeight); }
        }

        /// <summary>
        /// Starts the grab thread, or resumes it after Pause.
        /// </summary>
        public void Start()
        {
            isPaused = false;
            if (grabber != null || !IsOpened)
            {
                return;
            }
            Stream stream = ffmpeg.StandardOutput.BaseStream;
            grabber = new Thread(() => Grab(stream)) { IsBackground = true };
            grabber.Start();
        }

        public void Pause()
        {
            isPaused = true;
        }

        public void Stop()
        {
            isStopped = true;
        }

        /// <summary>
        /// Copies the newest frame into the given Mat; false before the first frame.
        /// </summary>
        public bool Retrieve(Mat image)
        {
            byte[] frame = newestFrame;
            if (frame == null)
            {
                return false;
            }
            image.Size = new System.Drawing.Size(Width, Height);
            image.Data = frame;
            return true;
        }

        public double GetCaptureProperty(CapProp index)
        {
            lock (properties)
            {
                double value;
                properties.TryGetValue(index, out value);
                return value;
            }
        }

        public bool SetCaptureProperty(CapProp property, double value)
        {
            lock (properties)
            {
                properties[property] = value;
            }
            return true;
        }

        public void Dispose()
        {
            isStopped = true;
            if (ffmpeg != null)
            {
                if (!ffmpeg.HasExited)
                {
                    ffmpeg.Kill();
                }
                ffmpeg.Dispose();
                ffmpeg = null;
            }
        }

        /// <summary>
        /// Reads whole frames until Stop, Dispose or the end of the stream.
        /// </summary>
        void Grab(Stream stream)
        {
            try
            {
                int size = Width * Height * 3;
                while (!isStopped)
                {
                    if (isPaused)
                    {
                        Thread.Sleep(10);
                        continue;
                    }
                    byte[] frame = new byte[size];
                    for (int read = 0, count; read < size; read += count)
                    {
                        if ((count = stream.Read(frame, read, size - read)) <= 0)
                        {
                            return;
                        }
                    }
                    newestFrame = frame;
                    ImageGrabbed?.Invoke(this, EventArgs.Empty);
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
                // Dispose released the pipe while a frame was being read.
            }
        }

        internal static Process StartFFmpeg(string program, string arguments, bool writesInput)
        {
            return Process.Start(new ProcessStartInfo(program, arguments)
            {
                UseShellExecute = false,
                RedirectStandardInput = writesInput,
                RedirectStandardOutput = !writesInput
            });
        }
    }
}
