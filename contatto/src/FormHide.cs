/*
 * A small, borderless, top-most tab filled by one arrow label. Clicking the label raises
 * OnFormClick. The owner stores PositionOpen and PositionClosed, then calls setPositionOpen or
 * setPositionClosed, each of which moves the form and flips the arrow. MenuIsOpen is only stored
 * here for the owner to track.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace contatto
{
    /// <summary>
    /// The small tab beside the bar. A click anywhere raises OnFormClick; FormMain sets the two
    /// positions and moves the tab between them.
    /// </summary>
    public class FormHide : Form
    {
        public delegate void OnFormClickHandler();
        public event OnFormClickHandler OnFormClick;

        private IContainer components = null;
        private Label labelArrow;

        public FormHide(FormMain formMain)
        {
            InitializeComponent();
        }

        public bool MenuIsOpen { get; set; }
        public Point PositionOpen { get; set; }
        public Point PositionClosed { get; set; }

        /// <summary>Beside the open bar the arrow points right, towards hiding it.</summary>
        public void setPositionOpen()
        {
            // PositionOpen must be set beforehand; otherwise it is the default Point (0, 0).
            Location = PositionOpen;
            labelArrow.Text = ">";
        }

        public void setPositionClosed()
        {
            Location = PositionClosed;
            // The arrow points left, towards opening the bar again.
            labelArrow.Text = "<";
        }

        /// <summary>
        /// Only the label raises the event. The 2 px padding strips on the left, top and bottom
        /// show the orange form background and ignore clicks.
        /// </summary>
        private void labelArrow_Click(object sender, EventArgs e)
        {
            if (OnFormClick != null)
                OnFormClick();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelArrow = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelArrow
            // 
            this.labelArrow.BackColor = System.Drawing.Color.FromArgb(39, 37, 38);
            this.labelArrow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelArrow.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.labelArrow.ForeColor = System.Drawing.Color.White;
            this.labelArrow.Name = "labelArrow";
            this.labelArrow.Text = ">";
            this.labelArrow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelArrow.Click += new System.EventHandler(this.labelArrow_Click);
            // 
            // FormHide
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(151, 78, 1);
            this.ClientSize = new System.Drawing.Size(30, 100);
            this.Controls.Add(this.labelArrow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormHide";
            this.Padding = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FormHide";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
