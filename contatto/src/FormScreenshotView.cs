/*
 * Browses the files of one folder under the common application data directory. Each time the form
 * becomes visible the name list is rebuilt from that folder. Picking a name loads the file and
 * shows it zoomed to fit the picture box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace contatto
{
    /// <summary>
    /// Screenshot archive view: lists the files in the screenshot folder whenever it is shown and
    /// displays the chosen one. Files are read into memory so they stay unlocked.
    /// </summary>
    public class FormScreenshotView : Form
    {
        private const string pathToScreenshots = @"\tci\FlatClientPC-Ext\Screenshots\";

        /// <summary>
        /// Computed once per form instance. The constant ends with a backslash, so file names are
        /// appended directly.
        /// </summary>
        private string screenshotFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + pathToScreenshots;

        private IContainer components = null;
        private ListBox listBoxFiles;
        private PictureBox pictureBoxScreenshot;

        public FormScreenshotView()
        {
            InitializeComponent();
        }

        private void FormScreenshotView_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
                return;
            // Cleared first so that files removed since the last showing disappear. A missing
            // folder leaves the list empty.
            listBoxFiles.Items.Clear();
            if (Directory.Exists(screenshotFolder))
                foreach (string file in Directory.GetFiles(screenshotFolder))
                    listBoxFiles.Items.Add(Path.GetFileName(file));
        }

        private void listBoxFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxFiles.SelectedItem != null)
                pictureBoxScreenshot.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(screenshotFolder + listBoxFiles.SelectedItem)));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listBoxFiles = new System.Windows.Forms.ListBox();
            this.pictureBoxScreenshot = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxScreenshot)).BeginInit();
            this.SuspendLayout();
            // 
            // listBoxFiles
            // 
            this.listBoxFiles.BackColor = System.Drawing.Color.Black;
            this.listBoxFiles.Dock = System.Windows.Forms.DockStyle.Left;
            this.listBoxFiles.ForeColor = System.Drawing.Color.White;
            this.listBoxFiles.Name = "listBoxFiles";
            this.listBoxFiles.Size = new System.Drawing.Size(250, 560);
            this.listBoxFiles.Sorted = true;
            this.listBoxFiles.SelectedIndexChanged += new System.EventHandler(this.listBoxFiles_SelectedIndexChanged);
            // 
            // pictureBoxScreenshot
            // 
            this.pictureBoxScreenshot.BackColor = System.Drawing.Color.Black;
            this.pictureBoxScreenshot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxScreenshot.Name = "pictureBoxScreenshot";
            this.pictureBoxScreenshot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // FormScreenshotView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(39, 37, 38);
            this.ClientSize = new System.Drawing.Size(924, 600);
            this.Controls.Add(this.pictureBoxScreenshot);
            this.Controls.Add(this.listBoxFiles);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormScreenshotView";
            this.Padding = new System.Windows.Forms.Padding(20);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FormScreenshotView";
            this.TopMost = true;
            this.VisibleChanged += new System.EventHandler(this.FormScreenshotView_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxScreenshot)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
