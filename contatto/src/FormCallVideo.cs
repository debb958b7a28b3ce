using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace contatto
{
    /// <summary>
    /// The video area: shows the no-signal picture, a camera's picture, or the SIP video that the
    /// engine draws into the picture box.
    /// </summary>
    public class FormCallVideo : Form
    {
        private Image myBackgroundImage;

        private IContainer components = null;
        private PictureBox pictureBoxVideo;

        public FormCallVideo(Contatto contatto)
        {
            InitializeComponent();
        }

        /// <summary>Handle of the control the SIP engine draws the remote video into.</summary>
        public int SipVideoHandle { get { return pictureBoxVideo.Handle.ToInt32(); } }

        /// <summary>The no-signal picture, shown whenever no video plays.</summary>
        public Image MyBackgroundImage
        {
            get { return myBackgroundImage; }
            set { myBackgroundImage = value; pictureBoxVideo.Image = value; }
        }

        /// <summary>The video's area on screen, in screen coordinates; set by initSize.</summary>
        public Rectangle VideoRect { get; private set; }

        /// <summary>Loads the picture the camera URL serves (http or file) without blocking the UI.</summary>
        public void playVideo(string url)
        {
            pictureBoxVideo.LoadAsync(url);
        }

        public void stopVideo()
        {
            pictureBoxVideo.CancelAsync();
            pictureBoxVideo.Image = myBackgroundImage;
        }

        public void initSize()
        {
            VideoRect = pictureBoxVideo.RectangleToScreen(pictureBoxVideo.ClientRectangle);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBoxVideo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVideo)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxVideo
            // 
            this.pictureBoxVideo.BackColor = System.Drawing.Color.Black;
            this.pictureBoxVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxVideo.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxVideo.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxVideo.Name = "pictureBoxVideo";
            this.pictureBoxVideo.Size = new System.Drawing.Size(432, 324);
            this.pictureBoxVideo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxVideo.TabIndex = 0;
            this.pictureBoxVideo.TabStop = false;
            // 
            // FormCallVideo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(432, 324);
            this.Controls.Add(this.pictureBoxVideo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormCallVideo";
            this.ShowInTaskbar = false;
            this.Text = "FormCallVideo";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVideo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
