/*
 * Shows a "no camera" entry followed by the phone book's cameras, and rebuilds that list each time
 * the form becomes visible. Picking an entry sets the camera ID and video type of one number of
 * MyContact, the one at NumberIndex, so both properties must be set before the form is shown. Back
 * raises OnButtonBackClick with that contact.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace contatto
{
    /// <summary>
    /// Lists the phone book's cameras plus "no camera"; choosing one attaches it to number
    /// NumberIndex of MyContact. Back hands the changed contact on.
    /// </summary>
    public class FormCameraSelect : Form
    {
        public delegate void OnButtonBackHandler(Contact myContact);
        public event OnButtonBackHandler OnButtonBackClick;

        public int NumberIndex { get; set; }
        public Contact MyContact { get; set; }

        private PhoneBook phoneBook;

        private IContainer components = null;
        private ListBox listBoxCameras;
        private Button buttonBack;

        public FormCameraSelect(PhoneBook phoneBook)
        {
            InitializeComponent();
            this.phoneBook = phoneBook;
        }

        private void FormCameraSelect_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
                return;
            // Clearing first keeps the entries from piling up on each showing. A null CameraList
            // still leaves the "no camera" entry in the list.
            listBoxCameras.Items.Clear();
            listBoxCameras.Items.Add(new Camera(-1, "no camera", ""));
            listBoxCameras.Items.AddRange(phoneBook.CameraList ?? new Camera[0]);
        }

        private void listBoxCameras_SelectedIndexChanged(object sender, EventArgs e)
        {
            Camera camera = (Camera)listBoxCameras.SelectedItem;
            // Nothing is selected, so the number stays unchanged.
            if (camera == null)
                return;
            PhoneNumber number = MyContact.PhoneNumbers[NumberIndex];
            number.AttachedCameraID = camera.ID;
            // The "no camera" entry has ID -1, which gives VideoType.None. Any ID of 0 or more,
            // for example 3, gives VideoType.Camera.
            number.VideoType = camera.ID < 0 ? VideoType.None : VideoType.Camera;
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            if (OnButtonBackClick != null)
                OnButtonBackClick(MyContact);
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
            this.listBoxCameras = new System.Windows.Forms.ListBox();
            this.buttonBack = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBoxCameras
            // 
            this.listBoxCameras.BackColor = System.Drawing.Color.FromArgb(39, 37, 38);
            this.listBoxCameras.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBoxCameras.DisplayMember = "Name";
            this.listBoxCameras.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxCameras.ForeColor = System.Drawing.Color.White;
            this.listBoxCameras.IntegralHeight = false;
            this.listBoxCameras.Name = "listBoxCameras";
            this.listBoxCameras.SelectedIndexChanged += new System.EventHandler(this.listBoxCameras_SelectedIndexChanged);
            // 
            // buttonBack
            // 
            this.buttonBack.BackColor = System.Drawing.Color.FromArgb(151, 78, 1);
            this.buttonBack.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(301, 44);
            this.buttonBack.Text = "Back";
            this.buttonBack.UseVisualStyleBackColor = false;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // FormCameraSelect
            // 
            this.BackColor = System.Drawing.Color.FromArgb(39, 37, 38);
            this.ClientSize = new System.Drawing.Size(301, 600);
            this.Controls.Add(this.listBoxCameras);
            this.Controls.Add(this.buttonBack);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormCameraSelect";
            this.Text = "FormCameraSelect";
            this.VisibleChanged += new System.EventHandler(this.FormCameraSelect_VisibleChanged);
            this.ResumeLayout(false);
        }
    }
}
