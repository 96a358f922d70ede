/*
 * A webcam viewer that opens the default camera (index 0) on Play, shows each grabbed frame in the
 * picture box, can write frames to a timestamped AVI in the record folder and saves JPEG snapshots
 * to the capture folder. Frames arrive on the capture's grab thread in Capture_ImageGrabbed, which
 * retrieves into the shared currentFrame under frameLock, marshals the display onto the UI thread,
 * writes to videoWriter while isRecording is set, and copies camera properties into the track
 * bars. The button handlers guard the state: Stop and Pause are refused while recording, and
 * Record needs an opened capture. A Stopwatch plus a 20 ms UI timer show the elapsed recording
 * time.
 */
using Emgu.CV;
using Emgu.CV.Structure;
using Emgu.CV.CvEnum;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EmguCVCam
{
    public partial class CamForm : Form
    {
        /// <summary>
        /// Null means no camera is open: Play creates it, and Stop disposes it and sets it back to
        /// null.
        /// </summary>
        VideoCapture videoCapture = null;// 전역변수
        VideoWriter videoWriter = null;
        /// <summary>
        /// Defaults that Play replaces with the camera's reported frame size; the VideoWriter frame
        /// size is taken from these two fields.
        /// </summary>
        int videoWidth = 640;
        int videoHeight = 480;
        Mat currentFrame = new Mat();
        /// <summary>
        /// Held by the grab thread while it fills or writes currentFrame, and by the UI thread while
        /// it saves a snapshot or closes the writer.
        /// </summary>
        object frameLock = new object();
        /// <summary>
        /// The image whose Bitmap the picture box shows; the Bitmap uses its pixels, so both are
        /// disposed only when the next frame replaces them.
        /// </summary>
        Image<Bgr, byte> shownImage = null;
        bool isRecording = false;
        bool isPlaying = false;
        /// <summary>
        /// Passed to VideoWriter as the file's frame rate.
        /// </summary>
        int fps = 20;// frames per second
        string recordFileName = null;
        /// <summary>
        /// Both folder paths are relative, so they resolve against the process's current directory.
        /// </summary>
        string recordFolder = "record";
        string captureFolder = "capture";
        int totalFrames;
        int currentFrameNo = 0;
        System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
        Timer timer = new Timer();
        public CamForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates both folders (CreateDirectory does nothing if they already exist) and wires the
        /// track bar and timer events that the designer does not wire.
        /// </summary>
        private void CamForm_Load(object sender, EventArgs e)
        {
            // 녹화저장 폴더 생성
            Directory.CreateDirectory(recordFolder);

            //캡쳐저장 폴더 생성
            Directory.CreateDirectory(captureFolder);

            brightnessTrackBar.Scroll += Brightness_Scroll;
            contrastTrackBar.Scroll += Contrast_Scroll;
            sharpnessTrackBar.Scroll += Sharpness_Scroll;
            timer.Tick += Timer_Tick;
            // While recording, the elapsed-time label is refreshed about 50 times a second.
            timer.Interval = 20;
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            timerLabel.Invoke(new Action(() =>
            {
                // TimeSpan.ToString gives the hh:mm:ss.fffffff form, which matches the reset text
                // "00:00:00.0000000" used when recording stops.
                timerLabel.Text = stopwatch.Elapsed.ToString();
            }));
        }

        private void playButton_Click(object sender, EventArgs e)
        {
            // + 재생버튼 클릭시 재생 or 일시정지
            try
            {
                if (!isPlaying)
                {
                    // When a paused capture exists and no recording is running, this disposes it
                    // and sets videoCapture to null, so resuming from pause reopens the camera in
                    // the branch below instead of restarting the old capture.
                    stopButton.PerformClick(); // 타 쓰레드 간섭으로 에러나는 일을 줄이기 위해 정지버튼 이벤트 실행
                    playButton.Text = "||";
                    statusLabel.Text = "재생";
                    isPlaying = true;
                    if (videoCapture == null) // null일때(파일을 읽어서 재생한 적이 없을때)
                    {
                        // 비디오 캡쳐객체 초기화 (생성자 인자값 0 : 내장 카메라)
                        videoCapture = new VideoCapture(0);

                        // The unopened capture is released and the form goes back to waiting, so the
                        // next Play click opens the camera again.
                        if (!videoCapture.IsOpened)
                        {
                            videoCapture.Dispose();
                            videoCapture = null;
                            isPlaying = false;
                            playButton.Text = "▶";
                            statusLabel.Text = "대기중";
                            MessageBox.Show("카메라가 연결되어있지 않습니다.");
                            return;
                        }

                        // For example, a 1280x720 camera gives screenLabel "1280*720" and makes
                        // later recordings 1280x720.
                        videoWidth = videoCapture.Width;
                        videoHeight = videoCapture.Height;

                        screenLabel.Text = $"{videoWidth}*{videoHeight}";
                        // 이미지를 캡처할때마다 발생(Event)
                        videoCapture.ImageGrabbed += Capture_ImageGrabbed;
                        // 비디오 정보얻기
                        infoRichTextBox.AppendText("Convert RGB : " + videoCapture.GetCaptureProperty(CapProp.ConvertRgb) + "\n");
                        // These lines run on every opening, including each resume from pause, so
                        // the info box gains one more block of properties each time.
                        infoRichTextBox.AppendText("Exposure control done by camera: " + videoCapture.GetCaptureProperty(CapProp.AutoExposure) + "\n");
                        infoRichTextBox.AppendText("Exposure: " + videoCapture.GetCaptureProperty(CapProp.Exposure) + "\n");
                        infoRichTextBox.AppendText("Frame Height: " + videoCapture.GetCaptureProperty(CapProp.FrameHeight) + "\n");
                        infoRichTextBox.AppendText("Frame Width: " + videoCapture.GetCaptureProperty(CapProp.FrameWidth) + "\n");
                        infoRichTextBox.AppendText("Gain: " + videoCapture.GetCaptureProperty(CapProp.Gain) + "\n");
                        infoRichTextBox.AppendText("Gamma: " + videoCapture.GetCaptureProperty(CapProp.Gamma) + "\n");
                        infoRichTextBox.AppendText("Hue: " + videoCapture.GetCaptureProperty(CapProp.Hue) + "\n");
                        infoRichTextBox.AppendText("Saturation: " + videoCapture.GetCaptureProperty(CapProp.Saturation) + "\n");
                        infoRichTextBox.AppendText("Sharpness: " + videoCapture.GetCaptureProperty(CapProp.Sharpness) + "\n");
                        infoRichTextBox.AppendText("Trigger: " + videoCapture.GetCaptureProperty(CapProp.Trigger) + "\n");
                        infoRichTextBox.AppendText("Trigger Delay: " + videoCapture.GetCaptureProperty(CapProp.TriggerDelay) + "\n");
                        infoRichTextBox.AppendText("White balance blue u : " + videoCapture.GetCaptureProperty(CapProp.WhiteBalanceBlueU) + "\n");
                        infoRichTextBox.AppendText("White balance red v : " + videoCapture.GetCaptureProperty(CapProp.WhiteBalanceRedV) + "\n");
                        infoRichTextBox.AppendText("Max DC1394: " + videoCapture.GetCaptureProperty(CapProp.Dc1394Max) + "\n");
                        infoRichTextBox.AppendText("Current Capture Mode: " + videoCapture.GetCaptureProperty(CapProp.Mode) + "\n");
                        infoRichTextBox.AppendText("Monocrome : " + videoCapture.GetCaptureProperty(CapProp.Monocrome) + "\n");
                        infoRichTextBox.AppendText("Rectification : " + videoCapture.GetCaptureProperty(CapProp.Rectification) + "\n");
                        infoRichTextBox.AppendText("Preview (tricky property, returns cpnst char* indeed ): " + videoCapture.GetCaptureProperty(CapProp.Plan3Input) + "\n");
                    }
                    // Starts the background grab loop that raises ImageGrabbed for each frame.
                    videoCapture.Start();
                }
                else
                {
                    if (isRecording) // 녹화중은 비디오 스트리밍을 일시정지하면 안됨
                    {
                        MessageBox.Show("녹음 중에는 일시정지 할수 없습니다.");
                        return;
                    }
                    playButton.Text = "▶";
                    statusLabel.Text = "일시정지";
                    isPlaying = false;
                    // Pausing only stops grabbing; the next Play disposes this capture and opens a
                    // new one.
                    videoCapture.Pause(); // 스트리밍 일시정지
                }
            }
            catch { }
        }

        /// <summary>
        /// Recording can be ended only through the Record button, because Stop is refused while
        /// isRecording is set.
        /// </summary>
        private void stopButton_Click(object sender, EventArgs e)
        {
            // + 정지버튼 클릭시 재생 종료
            try
            {
                if (isRecording)
                {
                    MessageBox.Show("녹음 중에는 정지 할수 없습니다."); // 녹화중은 비디오 스트리밍을 정지하면 안됨
                    return;
                }
                // With no open capture nothing changes, not even the status label. This is the
                // usual path when Play calls PerformClick before the camera has ever been opened.
                if (videoCapture == null || (videoCapture != null && videoCapture.IsOpened == false)) // null이거나 null이 아니고 종료상태면
                {
                    return;
                }
                statusLabel.Text = "대기중";
                if (videoCapture != null)
                {
                    if (videoCapture.IsOpened)
                    {
                        videoCapture.Stop();
                    }
                    videoCapture.Dispose();
                    videoCapture = null;
                }
                // Releases any writer still held, so no file handle outlives the capture.
                if (videoWriter != null)
                {
                    videoWriter.Dispose();
                    videoWriter = null;
                }
                isPlaying = false;
                isRecording = false;
                playButton.Text = "▶";
            }
            catch { }
        }

        private void recordButton_Click(object sender, EventArgs e)
        {
            // + 녹화버튼 클릭시 녹화 시작 or 종료
            try
            {
                if (videoCapture == null || (videoCapture != null && videoCapture.IsOpened == false)) // 캡쳐객체가 없거나 닫혀있을때
                {
                    MessageBox.Show("카메라가 연결되어있지 않습니다.");
                    return;
                }

                if (!isRecording)
                {
                    // The name is a 14-digit stamp running from year down to seconds, so two
                    // recordings started in the same second get the same path.
                    recordFileName = Path.Combine(recordFolder, $"{(DateTime.Now.ToString("yyyyMMddHHmmss"))}.avi");
                    // 비디오 라이터 객체 초기화
                    videoWriter = new VideoWriter(recordFileName, VideoWriter.Fourcc('M', 'P', '4', 'V'),
                        fps, new Size(videoWidth, videoHeight), true);
                    // The stopwatch counts the recording time and the timer shows it;
                    // stopwatch.Reset on stop zeroes it, so each recording starts from zero.
                    timer.Start();
                    stopwatch.Start();
                    recordButton.Text = "■"; // 녹화시작버튼 클릭시 버튼 문자변경(■)
                    recordLabel.Text = "녹음중 (" + recordFileName + ")";
                    // 녹화 플래그 true로 변경
                    isRecording = true;
                }
                else
                {
                    timer.Stop();
                    stopwatch.Reset();
                    recordButton.Text = "●"; // 녹화종료시 버튼 문자변경(●)
                    // The flag is cleared before the lock is taken. A grab-thread write that
                    // already read the flag as true then finds videoWriter null inside the lock
                    // and skips the write.
                    isRecording = false;
                    lock (frameLock)
                    {
                        if (videoWriter != null)
                        {
                            // Dispose finalises the file; under the lock, so no frame is being
                            // written to it, and nulled, so no later frame reaches it.
                            videoWriter.Dispose();
                            videoWriter = null;
                        }
                    }
                    // Listing the finished file lets a double click open it.
                    recordListBox.Items.Add(recordFileName);
                    recordLabel.Text = "녹음중지";
                    timerLabel.Text = "00:00:00.0000000";
                }
            }
            catch { }
        }

        private void captureButton_Click(object sender, EventArgs e)
        {
            // Nothing is saved before the first frame has arrived.
            if (videoCapture != null && currentFrame != null && !currentFrame.IsEmpty)
            {
                // The seconds stamp is followed by currentFrameNo, so two snapshots taken in the
                // same second with an unchanged number share a name.
                string fileName = Path.Combine(captureFolder, DateTime.Now.ToString("yyyyMMddHHmmss") + currentFrameNo.ToString() + ".jpg");
                // The lock keeps the grab thread from retrieving into currentFrame while it is
                // being encoded; Mat.Save picks JPEG from the extension.
                lock (frameLock)
                {
                    currentFrame.Save(fileName);
                }
                captureListBox.Items.Add(fileName);
            }
        }

        private void recordListBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (recordListBox.SelectedItem == null)
            {
                return;
            }
            // The selected path string is passed to a new RecordFrom window, shown without
            // blocking this form.
            RecordFrom form = new RecordFrom(recordListBox.SelectedItem.ToString());
            form.Show();
        }

        /// <summary>
        /// Runs on the capture's background thread for every grabbed frame; controls are set through
        /// Invoke, on the UI thread.
        /// </summary>
        private void Capture_ImageGrabbed(object sender, EventArgs e)
        {
            try
            {
                // Retrieve decodes the newly grabbed frame into the shared Mat, reusing it rather
                // than allocating one per frame.
                lock (frameLock)
                {
                    videoCapture.Retrieve(currentFrame);
                }
                // Invoke blocks this thread until the UI thread has run the action. Because this
                // thread is the only one that retrieves into currentFrame, the conversion below
                // reads it without the lock.
                camPictureBox.Invoke(new Action(() =>
                {
                    // The previous image and Bitmap are kept until the new ones are installed, so
                    // the picture box never holds a disposed Bitmap.
                    Image<Bgr, byte> lastImage = shownImage;
                    Image lastBitmap = camPictureBox.Image;
                    shownImage = currentFrame.ToImage<Bgr, byte>();
                    camPictureBox.Image = shownImage.Bitmap;
                    lastBitmap?.Dispose();
                    lastImage?.Dispose();
                }));
                // Sleeps for as many milliseconds as the camera's reported FPS value; a camera
                // reporting 30 fps gives a 30 ms pause per frame.
                System.Threading.Thread.Sleep((int)videoCapture.GetCaptureProperty(CapProp.Fps));
                // The flag is read outside the lock; the null check inside covers a recording stop
                // that lands in between.
                if (isRecording)
                {
                    // 비디오 파일에 프레임을 순서대로 기록
                    lock (frameLock)
                    {
                        if (videoWriter != null)
                        {
                            videoWriter.Write(currentFrame);
                        }
                    }
                }

                // TrackBar.Value throws outside its range (brightness 0–100, contrast and
                // sharpness 0–200). For example, a camera brightness of -64 throws here, the empty
                // catch swallows it, and the contrast and sharpness sliders are not updated for
                // that frame; the frame was already shown and written.
                int brightness = (int)(videoCapture.GetCaptureProperty(CapProp.Brightness));
                // Setting Value in code does not raise Scroll, so this sync does not send the
                // value back to the camera.
                brightnessTrackBar.Invoke(new Action(() => brightnessTrackBar.Value = brightness));
                int contrast = (int)(videoCapture.GetCaptureProperty(CapProp.Contrast));
                contrastTrackBar.Invoke(new Action(() => contrastTrackBar.Value = contrast));
                int sharpness = (int)(videoCapture.GetCaptureProperty(CapProp.Sharpness));
                sharpnessTrackBar.Invoke(new Action(() => sharpnessTrackBar.Value = sharpness));
            }
            catch
            {

            }
        }

        /// <summary>
        /// Sends the slider value to the camera. The next grabbed frame reads back what the camera
        /// accepted and moves the slider to it.
        /// </summary>
        private void Brightness_Scroll(object sender, EventArgs e)
        {
            if (videoCapture != null)
            {
                videoCapture.SetCaptureProperty(CapProp.Brightness, brightnessTrackBar.Value);
            }
        }

        /// <summary>
        /// Like Brightness_Scroll, but for contrast on a 0–200 slider.
        /// </summary>
        private void Contrast_Scroll(object sender, EventArgs e)
        {
            if (videoCapture != null)
            {
                videoCapture.SetCaptureProperty(CapProp.Contrast, contrastTrackBar.Value);
            }
        }

        /// <summary>
        /// Like Brightness_Scroll, but for sharpness on a 0–200 slider.
        /// </summary>
        private void Sharpness_Scroll(object sender, EventArgs e)
        {
            if (videoCapture != null)
            {
                videoCapture.SetCaptureProperty(CapProp.Sharpness, sharpnessTrackBar.Value);
            }
        }

        private void captureListBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (captureListBox.SelectedItem == null)
            {
                return;
            }
            // Image.FromFile keeps the file locked while the preview window is open; closing it
            // disposes the image.
            Form form = new Form()
            {
                Width = 640,
                Height = 480,
                Controls = { new PictureBox()
                {
                    Dock = DockStyle.Fill,
                    SizeMode = PictureBoxSizeMode.StretchImage,
                    Image = Image.FromFile(captureListBox.SelectedItem.ToString())
                } }
            };
            // Controls[0] is the PictureBox, the only control added to this window.
            form.FormClosed += (formSender, formArgs) => ((PictureBox)form.Controls[0]).Image.Dispose();
            form.Show();
        }

        private void detailButton_Click(object sender, EventArgs e)
        {
            // The window gets a copy of the info text at the moment of the click; later appends do
            // not reach it.
            Form form = new Form()
            {
                Width = 400,
                Height = 600,
                Controls = {new RichTextBox()
                {
                    Multiline = true,Dock = DockStyle.Fill,Text = infoRichTextBox.Text
                    } }
            };
            form.Show();
        }

        private void recordFolderButton_Click(object sender, EventArgs e)
        {
            // The relative path is handed to Process.Start, resolved against the same current
            // directory that Load created the folder in.
            System.Diagnostics.Process.Start(recordFolder);
        }

        /// <summary>
        /// Same as recordFolderButton_Click, but for the capture folder.
        /// </summary>
        private void captureFolderButton_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(captureFolder);
        }
    }
}
