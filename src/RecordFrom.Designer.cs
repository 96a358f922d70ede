namespace EmguCVCam
{
    partial class RecordFrom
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
            this.recordPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.recordPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // recordPictureBox
            // 
            this.recordPictureBox.BackColor = System.Drawing.SystemColors.InfoText;
            this.recordPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.recordPictureBox.Location = new System.Drawing.Point(0, 0);
            this.recordPictureBox.Name = "recordPictureBox";
            this.recordPictureBox.Size = new System.Drawing.Size(640, 480);
            this.recordPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.recordPictureBox.TabIndex = 0;
            this.recordPictureBox.TabStop = false;
            // 
            // RecordFrom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.recordPictureBox);
            this.Name = "RecordFrom";
            this.Text = "RecordFrom";
            this.Load += new System.EventHandler(this.RecordFrom_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RecordFrom_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.recordPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox recordPictureBox;
    }
}
