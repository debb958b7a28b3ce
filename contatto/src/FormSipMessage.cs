/*
 * Lists the Contatto's SIP messages in a borderless, topmost form filled by a single list box. The
 * list is rebuilt from contatto.SipMessages whenever the form becomes visible and whenever the
 * Contatto raises OnTextMessageReceived, so it mirrors that collection instead of piling up
 * entries.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace contatto
{
    /// <summary>
    /// Message view: lists contatto's received SIP messages, refreshed when shown and when a new
    /// message arrives.
    /// </summary>
    public class FormSipMessage : Form
    {
        private Contatto contatto;

        private IContainer components = null;
        private ListBox listBoxMessages;

        public FormSipMessage(Contatto contatto)
        {
            InitializeComponent();
            this.contatto = contatto;
            // InitializeComponent has to run first so listBoxMessages exists when this handler
            // fires; the handler rebuilds the list even while the form is hidden.
            contatto.OnTextMessageReceived += new Contatto.OnTextMessageReceivedHandler(contatto_OnTextMessageReceived);
        }

        void contatto_OnTextMessageReceived(object sender, TextMessageReceivedEventArgs e)
        {
            refreshMessages();
        }

        private void FormSipMessage_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged fires on hiding as well as on showing; only showing rebuilds the
            // list.
            if (Visible)
                refreshMessages();
        }

        private void refreshMessages()
        {
            listBoxMessages.Items.Clear();
            if (contatto.SipMessages != null)
                listBoxMessages.Items.AddRange(contatto.SipMessages.ToArray());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listBoxMessages = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // listBoxMessages
            // 
            this.listBoxMessages.BackColor = System.Drawing.Color.Black;
            this.listBoxMessages.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBoxMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxMessages.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.listBoxMessages.ForeColor = System.Drawing.Color.White;
            this.listBoxMessages.Name = "listBoxMessages";
            // 
            // FormSipMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(39, 37, 38);
            this.ClientSize = new System.Drawing.Size(924, 600);
            this.Controls.Add(this.listBoxMessages);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormSipMessage";
            this.Padding = new System.Windows.Forms.Padding(20);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FormSipMessage";
            this.TopMost = true;
            this.VisibleChanged += new System.EventHandler(this.FormSipMessage_VisibleChanged);
            this.ResumeLayout(false);
        }
    }
}
