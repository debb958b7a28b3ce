/*
 * Hosts two call views, a full one and a reduced one, inside a single borderless, topmost panel,
 * and switches which of the two is visible. Both child forms are made non-top-level so they can
 * sit in panel1 as controls, and Load sizes them to the panel. MyViewMode is read when the
 * container's visibility changes, and hiding the container resets it to Full. A request from the
 * reduced view and a line switch both bring up the full view.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace contatto
{
    public class FormCallContainer : Form
    {
        private configuration ui_configuration;
        private Contatto contatto;
        private FormCall formCall;
        private FormCallReduced formCallReduced;
        private FormCallVideo formCallVideo;
        private CallViewMode myViewMode;
        private FormIncomingCall formIncomingCall;

        private IContainer components = null;
        private Panel panel1;

        public FormCallContainer(configuration ui_configuration, Contatto contatto)
        {
            InitializeComponent();
            this.contatto = contatto;
            this.ui_configuration = ui_configuration;

            formCallVideo = new FormCallVideo(this.contatto);
            formIncomingCall = new FormIncomingCall();

            formCallReduced = new FormCallReduced(this.ui_configuration, this.contatto);
            // TopLevel must be false before the form is added to panel1.Controls, because WinForms
            // throws when a top-level form is added as a child control.
            formCallReduced.TopLevel = false;
            formCallReduced.OnShowExtendedView += new FormCallReduced.OnShowExtendedViewHandler(formCallReduced_OnShowExtendedView);

            formCall = new FormCall(ui_configuration, contatto);
            formCall.TopLevel = false;

            contatto.OnIncomingCall += new Contatto.OnIncomingCallHandler(contatto_OnIncomingCall);
            contatto.OnLineSwitched += new Contatto.OnLineSwitchedEventHandler(contatto_OnLineSwitched);

            panel1.Controls.Add(formCall);
            panel1.Controls.Add(formCallReduced);
        }

        void contatto_OnLineSwitched(object sender, LineSwitchedEventArgs e)
        {
            // A line switch reuses the extend handler, so it shows the full view without changing
            // myViewMode.
            formCallReduced_OnShowExtendedView();
        }

        void contatto_OnIncomingCall(object sender, IncomingCallEventArgs e)
        {
        }

        
        /// <summary>
        /// The value takes effect only at the next show or hide, since only VisibleChanged reads
        /// it.
        /// </summary>
        public CallViewMode MyViewMode
        {
            get { return myViewMode; }
            set { myViewMode = value; }
        }

        public int SipVideoHandle
        {
            // Reads the handle from the video form, which is created here but not added to panel1.
            get { return formCallVideo.SipVideoHandle; }
        }

        void formCallReduced_OnShowExtendedView()
        {
            formCall.Visible = true;
            formCallReduced.Visible = false;
        }

        private void FormCallContainer_VisibleChanged(object sender, EventArgs e)
        {
            // Hiding resets the mode, so Reduced must be set again before each show, or the full
            // view appears.
            if (this.Visible == false)
                myViewMode = CallViewMode.Full;

            switch (myViewMode)
            {
                case CallViewMode.Full:
                    formCall.Visible = true;
                    formCallReduced.Visible = false;
                    break;
                case CallViewMode.Reduced:
                    formCallReduced.Visible = true;
                    formCall.Visible = false;
                    break;
                // Any other mode leaves both child views as they were.
                default:
                    break;
            }
        }

        private void FormCallContainer_Load(object sender, EventArgs e)
        {
            // The sizes are copied once, on first load.
            formCall.Width = panel1.Width;
            formCall.Height = panel1.Height;

            formCallReduced.Width = panel1.Width;
            formCallReduced.Height = panel1.Height;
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(924, 600);
            this.panel1.TabIndex = 0;
            // 
            // FormCallContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(924, 600);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormCallContainer";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FormCallContainer";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormCallContainer_Load);
            this.VisibleChanged += new System.EventHandler(this.FormCallContainer_VisibleChanged);
            this.ResumeLayout(false);
        }
    }
}
