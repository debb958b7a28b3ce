/*
 * A borderless, top-most 924x600 view filled by a web browser. Assigning URL stores the string and
 * starts navigation at once. Reading URL returns the last assigned string, not the page the
 * browser went on to show.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace contatto
{
    /// <summary>
    /// Full view with a web browser; setting URL navigates there.
    /// </summary>
    public class FormBrowser : Form
    {
        private string url;

        private IContainer components = null;
        private WebBrowser webBrowser1;

        public FormBrowser()
        {
            InitializeComponent();
        }

        public string URL
        {
            get { return url; }
            set
            {
                url = value;
                webBrowser1.Navigate(value);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Name = "webBrowser1";
            // 
            // FormBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(39, 37, 38);
            this.ClientSize = new System.Drawing.Size(924, 600);
            this.Controls.Add(this.webBrowser1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormBrowser";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FormBrowser";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
