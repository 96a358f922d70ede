/*
 * Tests drive CamForm end to end on the UI thread: each test gets a fresh working folder, shows
 * the form, then acts through its named controls and reads the results back from the controls, the
 * files written and, by reflection, the form's capture. Frames reach the picture boxes through
 * Invoke from a capture thread, so every wait pumps the message loop instead of blocking. Parallel
 * runs are switched off because the tests share the process's working directory, the
 * STUB_NO_CAMERA variable and Application.OpenForms.
 */
using Emgu.CV;
using Emgu.CV.CvEnum;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EmguCVCam.Tests
{
    /// <summary>
    /// Drives CamForm as a user does, under Xvfb, in a working folder of its own: the form shown, its
    /// controls found by name, clicked, double-clicked and scrolled.
    /// </summary>
    public class CamFormTests : IDisposable
    {
        /// <summary>
        /// A random name under the temp folder. The constructor makes it the working directory, so
        /// the relative record/ and capture/ paths the tests check resolve inside it.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly CamForm form;

        public CamFormTests()
        {
            Directory.CreateDirectory(folder);
            Directory.SetCurrentDirectory(folder);
            // Touching a control from a thread other than its own now throws, so a frame handler
            // that skipped Invoke would show up as a failure.
            Control.CheckForIllegalCrossThreadCalls = true;
            form = new CamForm();
            form.Show();
        }

        public void Dispose()
        {
            // Cleared first, so a test that simulated a missing camera cannot leave the next test
            // without one.
            Environment.SetEnvironmentVariable("STUB_NO_CAMERA", null);
            Click("stopButton");
            // Closing a form changes OpenForms, so the loop walks a copied list.
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
            {
                open.Close();
            }
            // Leaves the folder before deleting it, since it is still the working directory.
            Directory.SetCurrentDirectory(Path.GetTempPath());
            Directory.Delete(folder, true);
        }

        T Find<T>(string name, Control parent = null) where T : Control
        {
            // Searches nested controls too. Single throws when the name is missing or repeated, so
            // a renamed control fails the test at once.
            return (T)(parent ?? form).Controls.Find(name, true).Single();
        }

        string Text(string name)
        {
            return Find<Control>(name).Text;
        }

        void Click(string name)
        {
            Find<Button>(name).PerformClick();
        }

        /// <summary>
        /// Raises a protected event handler the way the control does for a user's gesture.
        /// </summary>
        static void Raise(Control control, string method, EventArgs e)
        {
            // Looks the handler up by the exact runtime type of e. MouseEventArgs selects
            // OnMouseDoubleClick(MouseEventArgs), and EventArgs.Empty selects OnScroll(EventArgs).
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        void DoubleClick(string listName, int index)
        {
            ListBox list = Find<ListBox>(listName);
            // An index of -1 clears the selection; tests use it to check that a double-click on
            // nothing opens no form.
            list.SelectedIndex = index;
            Raise(list, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
        }

        VideoCapture Camera
        {
            // Reads the form's private videoCapture field, which Stop_ReleasesCamera expects to be
            // null after stopping.
            get { return (VideoCapture)typeof(CamForm).GetField("videoCapture", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form); }
        }

        static void Pump(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                // Runs queued messages, including the Invoke calls from the capture thread, so
                // frames keep arriving while a test waits.
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
        }

        static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                // Fails with "timed out" after 10 seconds instead of hanging the run.
                Assert.True(watch.ElapsedMilliseconds < 10000, "timed out");
                Pump(20);
            }
        }

        Image Shown
        {
            get { return Find<PictureBox>("camPictureBox").Image; }
        }

        /// <summary>
        /// Waits for a frame other than the one shown now.
        /// </summary>
        void WaitForNewFrame()
        {
            Image before = Shown;
            // Compares references: a new frame means a different Image object in the box.
            WaitFor(() => Shown != null && Shown != before);
        }

        /// <summary>
        /// Clicks a button whose refusal shows a MessageBox; a timer closes the box and returns its text.
        /// </summary>
        string ClickRefused(string name)
        {
            string message = null;
            // A Forms timer ticks on the UI thread inside the message box's modal loop, while
            // Click below is still blocked. If no box appears, Click returns, the timer is
            // disposed and null is returned.
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (sender, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open != form);
                if (box != null)
                {
                    timer.Stop();
                    // The box's text is read from its non-public msgbox_text field, then the box
                    // is closed so Click can return.
                    message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    box.Close();
                }
            };
            timer.Start();
            Click(name);
            timer.Dispose();
            return message;
        }

        string RecordClip()
        {
            Click("playButton");
            WaitForNewFrame();
            Click("recordButton");
            // Ten fresh frames between the two record clicks give the clip enough frames for
            // Record_WritesMp4vAviAt20Fps, which needs at least 5.
            for (int frame = 0; frame < 10; frame++)
            {
                WaitForNewFrame();
            }
            Click("recordButton");
            return Find<ListBox>("recordListBox").Items.Cast<string>().Single();
        }

        static string Probe(string fileName)
        {
            // -count_frames makes ffprobe decode the stream to fill nb_read_frames. csv=p=0 prints
            // bare comma-separated values, which the callers split as tag, width, height, rate,
            // count.
            Process ffprobe = Process.Start(new ProcessStartInfo("ffprobe",
                "-v error -count_frames -show_entries stream=codec_tag_string,width,height,r_frame_rate,nb_read_frames -of csv=p=0 " + fileName)
            { UseShellExecute = false, RedirectStandardOutput = true });
            return ffprobe.StandardOutput.ReadToEnd().Trim();
        }

        [Fact]
        public void Start_LoadsIconAndMakesFolders()
        {
            // A plain new Form carries the default icon, so a different instance shows CamForm
            // loaded its own.
            Assert.NotSame(new Form().Icon, form.Icon);
            Assert.True(Directory.Exists("record"));
            Assert.True(Directory.Exists("capture"));
        }

        [Fact]
        public void Play_ShowsCameraFrames()
        {
            Click("playButton");
            WaitForNewFrame();
            Image first = Shown;
            WaitForNewFrame();
            // Reading Width from a disposed Image throws ArgumentException, so this checks that
            // the replaced frame was disposed.
            Assert.Throws<ArgumentException>(() => first.Width);
            Assert.Equal(new Size(640, 480), Shown.Size);
            Assert.Equal("640*480", Text("screenLabel"));
            Assert.Equal("재생", Text("statusLabel"));
            // The rich text box reports its line breaks as \n.
            Assert.Contains("Frame Width: 640\n", Text("infoRichTextBox"));
        }

        [Fact]
        public void Play_WithNoCamera_IsRefusedUntilOneIsConnected()
        {
            // The variable is read when the camera capture is constructed, so setting it before
            // the click makes that open fail.
            Environment.SetEnvironmentVariable("STUB_NO_CAMERA", "1");
            Assert.Equal("카메라가 연결되어있지 않습니다.", ClickRefused("playButton"));
            Assert.Equal("▶", Text("playButton"));
            // With no camera, a capture click must add nothing to the list.
            Click("captureButton");
            Assert.Empty(Find<ListBox>("captureListBox").Items);
            Environment.SetEnvironmentVariable("STUB_NO_CAMERA", null);
            // The same form must recover once the camera is back; the second capture click comes
            // right after play.
            Click("playButton");
            Click("captureButton");
            WaitForNewFrame();
            Assert.Equal("재생", Text("statusLabel"));
        }

        [Fact]
        public void PlayAgain_PausesThenResumes()
        {
            Click("playButton");
            WaitForNewFrame();
            Click("playButton");
            Assert.Equal("일시정지", Text("statusLabel"));
            // Lets any frame already grabbed before the pause land first. After that, the shown
            // image must stay the same for 500 ms.
            Pump(200);
            Image paused = Shown;
            Pump(500);
            Assert.Same(paused, Shown);
            Click("playButton");
            WaitForNewFrame();
            Assert.Equal("재생", Text("statusLabel"));
        }

        [Fact]
        public void Stop_ReleasesCamera()
        {
            Click("playButton");
            WaitForNewFrame();
            Click("stopButton");
            Assert.Equal("대기중", Text("statusLabel"));
            Assert.Null(Camera);
        }

        [Fact]
        public void WhileRecording_PauseAndStopAreRefused()
        {
            Click("playButton");
            WaitForNewFrame();
            Click("recordButton");
            Assert.Equal("녹음 중에는 일시정지 할수 없습니다.", ClickRefused("playButton"));
            Assert.Equal("녹음 중에는 정지 할수 없습니다.", ClickRefused("stopButton"));
            Assert.Equal("재생", Text("statusLabel"));
            WaitForNewFrame();
            Click("recordButton");
        }

        [Fact]
        public void Record_WritesMp4vAviAt20Fps()
        {
            string fileName = RecordClip();
            // The recording is listed by a relative path: fourteen digits, then .avi.
            Assert.Matches(@"^record/\d{14}\.avi$", fileName);
            Assert.Equal("녹음중지", Text("recordLabel"));
            string[] stream = Probe(fileName).Split(',');
            // The stream tag comes from the fourcc the form passes to the writer. The rate must be
            // 20/1 whatever rate the camera delivered.
            Assert.Equal(new[] { "MP4V", "640", "480", "20/1" }, stream.Take(4));
            Assert.True(int.Parse(stream[4]) >= 5, "frames: " + stream[4]);
        }

        [Fact]
        public void Record_WithNoCamera_IsRefused()
        {
            Assert.Equal("카메라가 연결되어있지 않습니다.", ClickRefused("recordButton"));
            Assert.Empty(Directory.GetFiles("record"));
            Assert.Empty(Find<ListBox>("recordListBox").Items);
        }

        [Fact]
        public void Capture_SavesJpegAndPreviewsIt()
        {
            Click("playButton");
            WaitForNewFrame();
            Click("captureButton");
            string fileName = Find<ListBox>("captureListBox").Items.Cast<string>().Single();
            // A capture name has fourteen digits followed by a 0.
            Assert.Matches(@"^capture/\d{14}0\.jpg$", fileName);
            using (Image saved = Image.FromFile(fileName))
            {
                Assert.Equal(ImageFormat.Jpeg, saved.RawFormat);
                Assert.Equal(new Size(640, 480), saved.Size);
            }

            int before = Application.OpenForms.Count;
            // With no selection, a double-click must not open a preview.
            DoubleClick("captureListBox", -1);
            Assert.Equal(before, Application.OpenForms.Count);
            DoubleClick("captureListBox", 0);
            // The preview is taken to be the most recently opened form.
            Form preview = Application.OpenForms.Cast<Form>().Last();
            Assert.Equal(new Size(640, 480), preview.Controls.OfType<PictureBox>().Single().Image.Size);
        }

        [Fact]
        public void RecordList_DoubleClick_PlaysRecordingBack()
        {
            RecordClip();
            int before = Application.OpenForms.Count;
            DoubleClick("recordListBox", -1);
            Assert.Equal(before, Application.OpenForms.Count);
            DoubleClick("recordListBox", 0);
            RecordFrom player = Application.OpenForms.OfType<RecordFrom>().Single();
            PictureBox picture = Find<PictureBox>("recordPictureBox", player);
            // The player sets its image through Invoke, so WaitFor's message pumping is what lets
            // the first frame appear.
            WaitFor(() => picture.Image != null);
            Assert.Equal(new Size(640, 480), picture.Image.Size);
        }

        [Fact]
        public void Details_ShowsCameraInfo()
        {
            Click("playButton");
            WaitForNewFrame();
            Click("detailButton");
            Form details = Application.OpenForms.Cast<Form>().Last();
            Assert.Equal(Text("infoRichTextBox"), details.Controls.OfType<RichTextBox>().Single().Text);
        }

        [Fact]
        public void Sliders_SetCameraAndFollowIt()
        {
            Click("playButton");
            WaitForNewFrame();
            foreach (var (name, property) in new[] { ("brightness", CapProp.Brightness), ("contrast", CapProp.Contrast), ("sharpness", CapProp.Sharpness) })
            {
                TrackBar trackBar = Find<TrackBar>(name + "TrackBar");
                // Setting Value alone raises no Scroll, so OnScroll is called next to act like a
                // drag.
                trackBar.Value = 40;
                Raise(trackBar, "OnScroll", EventArgs.Empty);
                Assert.Equal(40, Camera.GetCaptureProperty(property));
                // Changed on the capture directly; the form is expected to notice it on its own
                // and move the slider to 70.
                Camera.SetCaptureProperty(property, 70);
                WaitFor(() => trackBar.Value == 70);
            }
        }
    }
}
