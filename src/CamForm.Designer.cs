namespace EmguCVCam
{
    partial class CamForm
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CamForm));
            this.playButton = new System.Windows.Forms.Button();
            this.stopButton = new System.Windows.Forms.Button();
            this.recordButton = new System.Windows.Forms.Button();
            this.statusLabel = new System.Windows.Forms.Label();
            this.recordListBox = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.captureListBox = new System.Windows.Forms.ListBox();
            this.screenLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.sharpnessTrackBar = new System.Windows.Forms.TrackBar();
            this.label4 = new System.Windows.Forms.Label();
            this.contrastTrackBar = new System.Windows.Forms.TrackBar();
            this.label3 = new System.Windows.Forms.Label();
            this.brightnessTrackBar = new System.Windows.Forms.TrackBar();
            this.infoRichTextBox = new System.Windows.Forms.RichTextBox();
            this.timerLabel = new System.Windows.Forms.Label();
            this.recordLabel = new System.Windows.Forms.Label();
            this.recordFolderButton = new System.Windows.Forms.Button();
            this.captureFolderButton = new System.Windows.Forms.Button();
            this.detailButton = new System.Windows.Forms.Button();
            this.captureButton = new System.Windows.Forms.Button();
            this.camPictureBox = new System.Windows.Forms.PictureBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contrastTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brightnessTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.camPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // playButton
            // 
            this.playButton.Font = new System.Drawing.Font("굴림", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.playButton.ForeColor = System.Drawing.Color.Blue;
            this.playButton.Location = new System.Drawing.Point(12, 623);
            this.playButton.Name = "playButton";
            this.playButton.Size = new System.Drawing.Size(45, 48);
            this.playButton.TabIndex = 1;
            this.playButton.Text = "▶";
            this.playButton.UseVisualStyleBackColor = true;
            this.playButton.Click += new System.EventHandler(this.playButton_Click);
            // 
            // stopButton
            // 
            this.stopButton.Font = new System.Drawing.Font("굴림", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.stopButton.Location = new System.Drawing.Point(61, 623);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(45, 48);
            this.stopButton.TabIndex = 2;
            this.stopButton.Text = "■";
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // recordButton
            // 
            this.recordButton.Font = new System.Drawing.Font("굴림", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.recordButton.ForeColor = System.Drawing.Color.Red;
            this.recordButton.Location = new System.Drawing.Point(110, 623);
            this.recordButton.Name = "recordButton";
            this.recordButton.Size = new System.Drawing.Size(45, 48);
            this.recordButton.TabIndex = 3;
            this.recordButton.Text = "●";
            this.recordButton.UseVisualStyleBackColor = true;
            this.recordButton.Click += new System.EventHandler(this.recordButton_Click);
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(210, 623);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(40, 14);
            this.statusLabel.TabIndex = 4;
            this.statusLabel.Text = "대기중";
            // 
            // recordListBox
            // 
            this.recordListBox.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.recordListBox.FormattingEnabled = true;
            this.recordListBox.ItemHeight = 14;
            this.recordListBox.Location = new System.Drawing.Point(666, 35);
            this.recordListBox.Name = "recordListBox";
            this.recordListBox.Size = new System.Drawing.Size(266, 228);
            this.recordListBox.TabIndex = 5;
            this.recordListBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.recordListBox_MouseDoubleClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new System.Drawing.Point(668, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 14);
            this.label1.TabIndex = 6;
            this.label1.Text = "| 녹음항목";
            // 
            // captureListBox
            // 
            this.captureListBox.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.captureListBox.FormattingEnabled = true;
            this.captureListBox.ItemHeight = 14;
            this.captureListBox.Location = new System.Drawing.Point(666, 309);
            this.captureListBox.Name = "captureListBox";
            this.captureListBox.Size = new System.Drawing.Size(266, 200);
            this.captureListBox.TabIndex = 9;
            this.captureListBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.captureListBox_MouseDoubleClick);
            // 
            // screenLabel
            // 
            this.screenLabel.AutoSize = true;
            this.screenLabel.Location = new System.Drawing.Point(210, 657);
            this.screenLabel.Name = "screenLabel";
            this.screenLabel.Size = new System.Drawing.Size(14, 14);
            this.screenLabel.TabIndex = 11;
            this.screenLabel.Text = "*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Location = new System.Drawing.Point(668, 285);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label2.Size = new System.Drawing.Size(57, 14);
            this.label2.TabIndex = 10;
            this.label2.Text = "| 캡쳐항목";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.sharpnessTrackBar);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.contrastTrackBar);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.brightnessTrackBar);
            this.groupBox1.Location = new System.Drawing.Point(666, 515);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(266, 166);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 115);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 14);
            this.label5.TabIndex = 13;
            this.label5.Text = "| sharpness";
            // 
            // sharpnessTrackBar
            // 
            this.sharpnessTrackBar.AutoSize = false;
            this.sharpnessTrackBar.Location = new System.Drawing.Point(10, 132);
            this.sharpnessTrackBar.Maximum = 200;
            this.sharpnessTrackBar.Name = "sharpnessTrackBar";
            this.sharpnessTrackBar.Size = new System.Drawing.Size(244, 24);
            this.sharpnessTrackBar.TabIndex = 12;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 67);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 14);
            this.label4.TabIndex = 11;
            this.label4.Text = "| contrast";
            // 
            // contrastTrackBar
            // 
            this.contrastTrackBar.AutoSize = false;
            this.contrastTrackBar.Location = new System.Drawing.Point(10, 84);
            this.contrastTrackBar.Maximum = 200;
            this.contrastTrackBar.Name = "contrastTrackBar";
            this.contrastTrackBar.Size = new System.Drawing.Size(244, 24);
            this.contrastTrackBar.TabIndex = 10;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 14);
            this.label3.TabIndex = 9;
            this.label3.Text = "| brightness";
            // 
            // brightnessTrackBar
            // 
            this.brightnessTrackBar.AutoSize = false;
            this.brightnessTrackBar.Location = new System.Drawing.Point(10, 35);
            this.brightnessTrackBar.Maximum = 100;
            this.brightnessTrackBar.Name = "brightnessTrackBar";
            this.brightnessTrackBar.Size = new System.Drawing.Size(244, 24);
            this.brightnessTrackBar.TabIndex = 8;
            // 
            // infoRichTextBox
            // 
            this.infoRichTextBox.Location = new System.Drawing.Point(443, 620);
            this.infoRichTextBox.Name = "infoRichTextBox";
            this.infoRichTextBox.Size = new System.Drawing.Size(149, 52);
            this.infoRichTextBox.TabIndex = 13;
            this.infoRichTextBox.Text = "";
            // 
            // timerLabel
            // 
            this.timerLabel.AutoSize = true;
            this.timerLabel.Location = new System.Drawing.Point(542, 582);
            this.timerLabel.Name = "timerLabel";
            this.timerLabel.Size = new System.Drawing.Size(110, 14);
            this.timerLabel.TabIndex = 17;
            this.timerLabel.Text = "00:00:00.0000000";
            // 
            // recordLabel
            // 
            this.recordLabel.AutoSize = true;
            this.recordLabel.Location = new System.Drawing.Point(12, 582);
            this.recordLabel.Name = "recordLabel";
            this.recordLabel.Size = new System.Drawing.Size(54, 14);
            this.recordLabel.TabIndex = 18;
            this.recordLabel.Text = "녹음 중지";
            // 
            // recordFolderButton
            // 
            this.recordFolderButton.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.recordFolderButton.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.recordFolderButton.Image = global::EmguCVCam.Properties.Resources.icons8_open_26;
            this.recordFolderButton.Location = new System.Drawing.Point(896, 1);
            this.recordFolderButton.Name = "recordFolderButton";
            this.recordFolderButton.Size = new System.Drawing.Size(36, 32);
            this.recordFolderButton.TabIndex = 16;
            this.recordFolderButton.UseVisualStyleBackColor = true;
            this.recordFolderButton.Click += new System.EventHandler(this.recordFolderButton_Click);
            // 
            // captureFolderButton
            // 
            this.captureFolderButton.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.captureFolderButton.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.captureFolderButton.Image = global::EmguCVCam.Properties.Resources.icons8_open_26;
            this.captureFolderButton.Location = new System.Drawing.Point(896, 276);
            this.captureFolderButton.Name = "captureFolderButton";
            this.captureFolderButton.Size = new System.Drawing.Size(36, 32);
            this.captureFolderButton.TabIndex = 15;
            this.captureFolderButton.UseVisualStyleBackColor = true;
            this.captureFolderButton.Click += new System.EventHandler(this.captureFolderButton_Click);
            // 
            // detailButton
            // 
            this.detailButton.Font = new System.Drawing.Font("나눔고딕", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.detailButton.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.detailButton.Image = global::EmguCVCam.Properties.Resources.icons8_view_details_26;
            this.detailButton.Location = new System.Drawing.Point(598, 620);
            this.detailButton.Name = "detailButton";
            this.detailButton.Size = new System.Drawing.Size(54, 51);
            this.detailButton.TabIndex = 14;
            this.detailButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.detailButton.UseVisualStyleBackColor = true;
            this.detailButton.Click += new System.EventHandler(this.detailButton_Click);
            // 
            // captureButton
            // 
            this.captureButton.BackgroundImage = global::EmguCVCam.Properties.Resources.icons8_screenshot_501;
            this.captureButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.captureButton.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.captureButton.ForeColor = System.Drawing.Color.DarkTurquoise;
            this.captureButton.Location = new System.Drawing.Point(159, 623);
            this.captureButton.Name = "captureButton";
            this.captureButton.Size = new System.Drawing.Size(45, 48);
            this.captureButton.TabIndex = 8;
            this.captureButton.UseVisualStyleBackColor = true;
            this.captureButton.Click += new System.EventHandler(this.captureButton_Click);
            // 
            // camPictureBox
            // 
            this.camPictureBox.BackColor = System.Drawing.SystemColors.InfoText;
            this.camPictureBox.Location = new System.Drawing.Point(12, 14);
            this.camPictureBox.Name = "camPictureBox";
            this.camPictureBox.Size = new System.Drawing.Size(640, 560);
            this.camPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.camPictureBox.TabIndex = 0;
            this.camPictureBox.TabStop = false;
            // 
            // CamForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(944, 685);
            this.Controls.Add(this.recordLabel);
            this.Controls.Add(this.timerLabel);
            this.Controls.Add(this.recordFolderButton);
            this.Controls.Add(this.captureFolderButton);
            this.Controls.Add(this.detailButton);
            this.Controls.Add(this.infoRichTextBox);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.screenLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.captureListBox);
            this.Controls.Add(this.captureButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.recordListBox);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.recordButton);
            this.Controls.Add(this.stopButton);
            this.Controls.Add(this.playButton);
            this.Controls.Add(this.camPictureBox);
            this.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CamForm";
            this.Text = "EmguCVCam";
            this.Load += new System.EventHandler(this.CamForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contrastTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brightnessTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.camPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox camPictureBox;
        private System.Windows.Forms.Button playButton;
        private System.Windows.Forms.Button stopButton;
        private System.Windows.Forms.Button recordButton;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.ListBox recordListBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button captureButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox captureListBox;
        private System.Windows.Forms.Label screenLabel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TrackBar brightnessTrackBar;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TrackBar sharpnessTrackBar;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TrackBar contrastTrackBar;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RichTextBox infoRichTextBox;
        private System.Windows.Forms.Button detailButton;
        private System.Windows.Forms.Button captureFolderButton;
        private System.Windows.Forms.Button recordFolderButton;
        private System.Windows.Forms.Label timerLabel;
        private System.Windows.Forms.Label recordLabel;
    }
}
