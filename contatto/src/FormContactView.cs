/*
 * Displays one contact's name, picture and up to three phone numbers, and turns button presses
 * into events for the owner. Assigning MyContact fills the controls through showContact, which
 * needs the controls and numberButtons built by the constructor first. Each number button stores
 * its number in Tag, and one shared click handler reads it back to raise OnMakeCall. Edit and
 * delete pass the currently shown contact, while back passes nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace contatto
{
    /// <summary>
    /// Shows MyContact with its picture and one call button per number; edit, delete and back are
    /// left to the subscriber.
    /// </summary>
    public class FormContactView : Form
    {
        public delegate void OnButtonBackHandler();
        public delegate void OnMakeCallHandler(string number);
        public delegate void OnEditContactHandler(Contact myContact);
        public delegate void OnDeleteContactHandler(Contact myContact);
        public event OnButtonBackHandler OnButtonBackClick;
        public event OnMakeCallHandler OnMakeCall;
        public event OnEditContactHandler OnEditContact;
        public event OnDeleteContactHandler OnDeleteContact;

        private Contact myContact;
        /// <summary>
        /// Fixed three slots in screen order, so only the first three numbers of a contact get a
        /// button.
        /// </summary>
        private Button[] numberButtons;

        private IContainer components = null;
        private PictureBox pictureBoxContact;
        private Label labelName;
        private Button buttonNumber1;
        private Button buttonNumber2;
        private Button buttonNumber3;
        private Button buttonEdit;
        private Button buttonDelete;
        private Button buttonBack;

        /// <summary>
        /// Setting the contact shows it at once.
        /// </summary>
        public Contact MyContact
        {
            get { return myContact; }
            // showContact reads the contact's fields straight away, so the assigned value must be
            // non-null.
            set { myContact = value; showContact(); }
        }

        public FormContactView(Contatto contatto)
        {
            InitializeComponent();
            // Must come after InitializeComponent, because the three button fields are null until
            // it runs.
            numberButtons = new Button[] { buttonNumber1, buttonNumber2, buttonNumber3 };
        }

        private void showContact()
        {
            labelName.Text = myContact.FirstName + " " + myContact.LastName;
            // The image is loaded only when the file exists; otherwise any earlier picture is
            // cleared. File.Exists returns false for a null or empty path.
            pictureBoxContact.Image = File.Exists(myContact.ImagePath) ? Image.FromFile(Path.GetFullPath(myContact.ImagePath)) : null;
            PhoneNumber[] numbers = myContact.PhoneNumbers;
            for (int i = 0; i < numberButtons.Length; i++)
            {
                // Example: a contact with two numbers shows buttons 0 and 1 and hides button 2.
                // Button 2 keeps its old Text and Tag, but the user can't see or click it.
                numberButtons[i].Visible = i < numbers.Length;
                if (i < numbers.Length)
                {
                    numberButtons[i].Text = numbers[i].Type + ": " + numbers[i].Number;
                    // Tag keeps the bare number, so the click handler doesn't have to parse the
                    // "Type: Number" label.
                    numberButtons[i].Tag = numbers[i].Number;
                }
            }
        }

        private void buttonNumber_Click(object sender, EventArgs e)
        {
            // All three number buttons share this handler, and the sender's Tag tells which number
            // was pressed. With no subscribers nothing happens.
            if (OnMakeCall != null)
                OnMakeCall((string)((Button)sender).Tag);
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            // Passes the field as it is, which is null if MyContact was never assigned.
            if (OnEditContact != null)
                OnEditContact(myContact);
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (OnDeleteContact != null)
                OnDeleteContact(myContact);
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            if (OnButtonBackClick != null)
                OnButtonBackClick();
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
            this.pictureBoxContact = new System.Windows.Forms.PictureBox();
            this.labelName = new System.Windows.Forms.Label();
            this.buttonNumber1 = new System.Windows.Forms.Button();
            this.buttonNumber2 = new System.Windows.Forms.Button();
            this.buttonNumber3 = new System.Windows.Forms.Button();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonBack = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxContact)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxContact
            // 
            this.pictureBoxContact.Location = new System.Drawing.Point(10, 10);
            this.pictureBoxContact.Name = "pictureBoxContact";
            this.pictureBoxContact.Size = new System.Drawing.Size(120, 90);
            this.pictureBoxContact.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxContact.TabStop = false;
            // 
            // labelName
            // 
            this.labelName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.labelName.Location = new System.Drawing.Point(140, 10);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(151, 90);
            // 
            // buttonNumber1
            // 
            this.buttonNumber1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNumber1.BackColor = System.Drawing.Color.FromArgb(151, 78, 1);
            this.buttonNumber1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNumber1.Location = new System.Drawing.Point(10, 115);
            this.buttonNumber1.Name = "buttonNumber1";
            this.buttonNumber1.Size = new System.Drawing.Size(281, 44);
            this.buttonNumber1.UseVisualStyleBackColor = false;
            this.buttonNumber1.Click += new System.EventHandler(this.buttonNumber_Click);
            // 
            // buttonNumber2
            // 
            this.buttonNumber2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNumber2.BackColor = System.Drawing.Color.FromArgb(151, 78, 1);
            this.buttonNumber2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNumber2.Location = new System.Drawing.Point(10, 165);
            this.buttonNumber2.Name = "buttonNumber2";
            this.buttonNumber2.Size = new System.Drawing.Size(281, 44);
            this.buttonNumber2.UseVisualStyleBackColor = false;
            this.buttonNumber2.Click += new System.EventHandler(this.buttonNumber_Click);
            // 
            // buttonNumber3
            // 
            this.buttonNumber3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNumber3.BackColor = System.Drawing.Color.FromArgb(151, 78, 1);
            this.buttonNumber3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNumber3.Location = new System.Drawing.Point(10, 215);
            this.buttonNumber3.Name = "buttonNumber3";
            this.buttonNumber3.Size = new System.Drawing.Size(281, 44);
            this.buttonNumber3.UseVisualStyleBackColor = false;
            this.buttonNumber3.Click += new System.EventHandler(this.buttonNumber_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEdit.Location = new System.Drawing.Point(10, 546);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(88, 44);
            this.buttonEdit.Text = "Edit";
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDelete.Location = new System.Drawing.Point(106, 546);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(88, 44);
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonBack
            // 
            this.buttonBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBack.Location = new System.Drawing.Point(203, 546);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(88, 44);
            this.buttonBack.Text = "Back";
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // FormContactView
            // 
            this.BackColor = System.Drawing.Color.FromArgb(39, 37, 38);
            this.ClientSize = new System.Drawing.Size(301, 600);
            this.Controls.Add(this.pictureBoxContact);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.buttonNumber1);
            this.Controls.Add(this.buttonNumber2);
            this.Controls.Add(this.buttonNumber3);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonBack);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormContactView";
            this.Text = "FormContactView";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxContact)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
