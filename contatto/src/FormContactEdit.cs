/*
 * Edits an existing contact or a new one through three fixed number rows. Each row has a number
 * box, a number-type list, a video-type list and a camera button, and these are gathered into
 * parallel arrays indexed 0 to 2. Setting MyEditContact reloads the fields through showContact. A
 * camera button hands a contact built from the current fields to OnShowCameraSelection. Save
 * stores the contact in the phone book, then blanks the form and raises OnButtonBackClick.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace contatto
{
    /// <summary>
    /// Edits MyEditContact, or a new contact while it is null: names, a picture and up to three
    /// numbers. A contact that is not stored yet carries the ID -1 through the camera selection.
    /// </summary>
    public class FormContactEdit : Form
    {
        public delegate void OnButtonBackHandler();
        public delegate void SelectCameraHandler(int index, Contact myContact);
        public event OnButtonBackHandler OnButtonBackClick;
        public event SelectCameraHandler OnShowCameraSelection;

        private PhoneBook phoneBook;
        private Contact myEditContact;
        private string imagePath;
        /// <summary>
        /// Holds the camera ID of each row, with -1 for none, because no control shows it;
        /// showContact fills it and buildContact reads it.
        /// </summary>
        private int[] cameraIDs = { -1, -1, -1 };
        private TextBox[] numberBoxes;
        private ComboBox[] numberTypeBoxes;
        private ComboBox[] videoTypeBoxes;
        private Button[] cameraButtons;

        private IContainer components = null;
        private Label labelFirstName;
        private TextBox textBoxFirstName;
        private Label labelLastName;
        private TextBox textBoxLastName;
        private PictureBox pictureBoxContact;
        private Button buttonPicture;
        private TextBox textBoxNumber1;
        private ComboBox comboBoxNumberType1;
        private ComboBox comboBoxVideoType1;
        private Button buttonCamera1;
        private TextBox textBoxNumber2;
        private ComboBox comboBoxNumberType2;
        private ComboBox comboBoxVideoType2;
        private Button buttonCamera2;
        private TextBox textBoxNumber3;
        private ComboBox comboBoxNumberType3;
        private ComboBox comboBoxVideoType3;
        private Button buttonCamera3;
        private Button buttonSave;
        private Button buttonBack;
        private OpenFileDialog openFileDialog;

        /// <summary>
        /// Setting the contact shows its values; null clears the form for a new contact.
        /// </summary>
        public Contact MyEditContact
        {
            get { return myEditContact; }
            set { myEditContact = value; showContact(); }
        }

        public FormContactEdit(PhoneBook phoneBook)
        {
            InitializeComponent();
            this.phoneBook = phoneBook;
            // The arrays can only be built after InitializeComponent has created the controls, and
            // showContact needs them.
            numberBoxes = new TextBox[] { textBoxNumber1, textBoxNumber2, textBoxNumber3 };
            numberTypeBoxes = new ComboBox[] { comboBoxNumberType1, comboBoxNumberType2, comboBoxNumberType3 };
            videoTypeBoxes = new ComboBox[] { comboBoxVideoType1, comboBoxVideoType2, comboBoxVideoType3 };
            cameraButtons = new Button[] { buttonCamera1, buttonCamera2, buttonCamera3 };
            showContact();
        }

        private void showContact()
        {
            // A null contact shows as a blank one with ID -1 and no picture, so Save stays
            // disabled until a picture is chosen.
            Contact contact = myEditContact ?? new Contact(-1, "", "", null);
            textBoxFirstName.Text = contact.FirstName;
            textBoxLastName.Text = contact.LastName;
            setPicture(contact.ImagePath);
            PhoneNumber[] numbers = contact.PhoneNumbers;
            for (int i = 0; i < numberBoxes.Length; i++)
            {
                // Rows past the contact's numbers show a blank Home number with no video. Numbers
                // past the third are not shown, and buildContact reads only the three rows.
                PhoneNumber number = i < numbers.Length ? numbers[i] : new PhoneNumber(NumberType.Home, "", VideoType.None);
                numberBoxes[i].Text = number.Number;
                // SelectedIndex and the enum values are cast to each other, so the combo items
                // must stay in the enum's order.
                numberTypeBoxes[i].SelectedIndex = (int)number.Type;
                videoTypeBoxes[i].SelectedIndex = (int)number.VideoType;
                cameraIDs[i] = number.AttachedCameraID;
                Camera camera = phoneBook.getCameraByID(number.AttachedCameraID);
                // When no camera is found for the ID, the button shows the plain label "Camera".
                cameraButtons[i].Text = camera == null ? "Camera" : camera.Name;
            }
        }

        /// <summary>
        /// Saving needs a picture that exists, since the phone book copies it on every save.
        /// </summary>
        private void setPicture(string path)
        {
            imagePath = path;
            // File.Exists is false for a null or empty path, so a contact without a picture
            // disables Save and clears the image.
            buttonSave.Enabled = File.Exists(path);
            pictureBoxContact.Image = buttonSave.Enabled ? Image.FromFile(Path.GetFullPath(path)) : null;
        }

        /// <summary>
        /// Builds a contact from the fields; withEmpty keeps rows without a number so that row
        /// indexes stay number indexes during the camera selection.
        /// </summary>
        private Contact buildContact(bool withEmpty)
        {
            // A MyEditContact that still holds ID -1 keeps that ID here, so Save creates it as a
            // new contact.
            Contact contact = new Contact(myEditContact == null ? -1 : myEditContact.ID, textBoxFirstName.Text, textBoxLastName.Text, imagePath);
            // Example: with rows 1 and 3 filled and row 2 empty, false gives two numbers and row 3
            // becomes index 1, while true keeps all three rows.
            for (int i = 0; i < numberBoxes.Length; i++)
                if (withEmpty || numberBoxes[i].Text != "")
                    contact.addNumber((NumberType)numberTypeBoxes[i].SelectedIndex, numberBoxes[i].Text, (VideoType)videoTypeBoxes[i].SelectedIndex, cameraIDs[i]);
            return contact;
        }

        private void buttonPicture_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
                setPicture(openFileDialog.FileName);
        }

        private void buttonCamera_Click(object sender, EventArgs e)
        {
            // All three camera buttons share this handler, and IndexOf turns the clicked button
            // into its row index from 0 to 2.
            if (OnShowCameraSelection != null)
                OnShowCameraSelection(Array.IndexOf(cameraButtons, sender), buildContact(true));
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            Contact contact = buildContact(false);
            // A new contact gets its ID from createNewContact, and the entered numbers are added
            // to it before updateContact stores it.
            if (contact.ID < 0)
            {
                Contact newContact = phoneBook.createNewContact(contact.FirstName, contact.LastName, imagePath);
                newContact.addNumbers(contact.PhoneNumbers);
                contact = newContact;
            }
            phoneBook.updateContact(contact);
            // Going through the Back path resets the form to a blank new contact and raises
            // OnButtonBackClick.
            buttonBack_Click(sender, e);
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            MyEditContact = null;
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
            this.labelFirstName = new System.Windows.Forms.Label();
            this.textBoxFirstName = new System.Windows.Forms.TextBox();
            this.labelLastName = new System.Windows.Forms.Label();
            this.textBoxLastName = new System.Windows.Forms.TextBox();
            this.pictureBoxContact = new System.Windows.Forms.PictureBox();
            this.buttonPicture = new System.Windows.Forms.Button();
            this.textBoxNumber1 = new System.Windows.Forms.TextBox();
            this.comboBoxNumberType1 = new System.Windows.Forms.ComboBox();
            this.comboBoxVideoType1 = new System.Windows.Forms.ComboBox();
            this.buttonCamera1 = new System.Windows.Forms.Button();
            this.textBoxNumber2 = new System.Windows.Forms.TextBox();
            this.comboBoxNumberType2 = new System.Windows.Forms.ComboBox();
            this.comboBoxVideoType2 = new System.Windows.Forms.ComboBox();
            this.buttonCamera2 = new System.Windows.Forms.Button();
            this.textBoxNumber3 = new System.Windows.Forms.TextBox();
            this.comboBoxNumberType3 = new System.Windows.Forms.ComboBox();
            this.comboBoxVideoType3 = new System.Windows.Forms.ComboBox();
            this.buttonCamera3 = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonBack = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxContact)).BeginInit();
            this.SuspendLayout();
            // 
            // labelFirstName
            // 
            this.labelFirstName.Location = new System.Drawing.Point(10, 13);
            this.labelFirstName.ForeColor = System.Drawing.Color.White;
            this.labelFirstName.Name = "labelFirstName";
            this.labelFirstName.Size = new System.Drawing.Size(90, 23);
            this.labelFirstName.Text = "First name";
            // 
            // textBoxFirstName
            // 
            this.textBoxFirstName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFirstName.Location = new System.Drawing.Point(105, 10);
            this.textBoxFirstName.Name = "textBoxFirstName";
            this.textBoxFirstName.Size = new System.Drawing.Size(186, 26);
            // 
            // labelLastName
            // 
            this.labelLastName.Location = new System.Drawing.Point(10, 45);
            this.labelLastName.ForeColor = System.Drawing.Color.White;
            this.labelLastName.Name = "labelLastName";
            this.labelLastName.Size = new System.Drawing.Size(90, 23);
            this.labelLastName.Text = "Last name";
            // 
            // textBoxLastName
            // 
            this.textBoxLastName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLastName.Location = new System.Drawing.Point(105, 42);
            this.textBoxLastName.Name = "textBoxLastName";
            this.textBoxLastName.Size = new System.Drawing.Size(186, 26);
            // 
            // pictureBoxContact
            // 
            this.pictureBoxContact.Location = new System.Drawing.Point(10, 76);
            this.pictureBoxContact.Name = "pictureBoxContact";
            this.pictureBoxContact.Size = new System.Drawing.Size(112, 84);
            this.pictureBoxContact.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxContact.TabStop = false;
            // 
            // buttonPicture
            // 
            this.buttonPicture.BackColor = System.Drawing.Color.FromArgb(151, 78, 1);
            this.buttonPicture.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPicture.Location = new System.Drawing.Point(130, 76);
            this.buttonPicture.ForeColor = System.Drawing.Color.White;
            this.buttonPicture.Name = "buttonPicture";
            this.buttonPicture.Size = new System.Drawing.Size(161, 44);
            this.buttonPicture.Text = "Picture...";
            this.buttonPicture.UseVisualStyleBackColor = false;
            this.buttonPicture.Click += new System.EventHandler(this.buttonPicture_Click);
            // 
            // textBoxNumber1
            // 
            this.textBoxNumber1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxNumber1.Location = new System.Drawing.Point(10, 170);
            this.textBoxNumber1.Name = "textBoxNumber1";
            this.textBoxNumber1.Size = new System.Drawing.Size(281, 26);
            // 
            // comboBoxNumberType1
            // 
            this.comboBoxNumberType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNumberType1.Items.AddRange(new object[] { NumberType.Home, NumberType.Mobile, NumberType.Work });
            this.comboBoxNumberType1.Location = new System.Drawing.Point(10, 202);
            this.comboBoxNumberType1.Name = "comboBoxNumberType1";
            this.comboBoxNumberType1.Size = new System.Drawing.Size(90, 26);
            // 
            // comboBoxVideoType1
            // 
            this.comboBoxVideoType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVideoType1.Items.AddRange(new object[] { VideoType.None, VideoType.SipVideo, VideoType.Camera });
            this.comboBoxVideoType1.Location = new System.Drawing.Point(105, 202);
            this.comboBoxVideoType1.Name = "comboBoxVideoType1";
            this.comboBoxVideoType1.Size = new System.Drawing.Size(90, 26);
            // 
            // buttonCamera1
            // 
            this.buttonCamera1.BackColor = System.Drawing.Color.FromArgb(151, 78, 1);
            this.buttonCamera1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCamera1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.buttonCamera1.Location = new System.Drawing.Point(200, 202);
            this.buttonCamera1.ForeColor = System.Drawing.Color.White;
            this.buttonCamera1.Name = "buttonCamera1";
            this.buttonCamera1.Size = new System.Drawing.Size(91, 27);
            this.buttonCamera1.UseVisualStyleBackColor = false;
            this.buttonCamera1.Click += new System.EventHandler(this.buttonCamera_Click);
            // 
            // textBoxNumber2
            // 
            this.textBoxNumber2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxNumber2.Location = new System.Drawing.Point(10, 260);
            this.textBoxNumber2.Name = "textBoxNumber2";
            this.textBoxNumber2.Size = new System.Drawing.Size(281, 26);
            // 
            // comboBoxNumberType2
            // 
            this.comboBoxNumberType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNumberType2.Items.AddRange(new object[] { NumberType.Home, NumberType.Mobile, NumberType.Work });
            this.comboBoxNumberType2.Location = new System.Drawing.Point(10, 292);
            this.comboBoxNumberType2.Name = "comboBoxNumberType2";
            this.comboBoxNumberType2.Size = new System.Drawing.Size(90, 26);
            // 
            // comboBoxVideoType2
            // 
            this.comboBoxVideoType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVideoType2.Items.AddRange(new object[] { VideoType.None, VideoType.SipVideo, VideoType.Camera });
            this.comboBoxVideoType2.Location = new System.Drawing.Point(105, 292);
            this.comboBoxVideoType2.Name = "comboBoxVideoType2";
            this.comboBoxVideoType2.Size = new System.Drawing.Size(90, 26);
            // 
            // buttonCamera2
            // 
            this.buttonCamera2.BackColor = System.Drawing.Color.FromArgb(151, 78, 1);
            this.buttonCamera2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCamera2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.buttonCamera2.Location = new System.Drawing.Point(200, 292);
            this.buttonCamera2.ForeColor = System.Drawing.Color.White;
            this.buttonCamera2.Name = "buttonCamera2";
            this.buttonCamera2.Size = new System.Drawing.Size(91, 27);
            this.buttonCamera2.UseVisualStyleBackColor = false;
            this.buttonCamera2.Click += new System.EventHandler(this.buttonCamera_Click);
            // 
            // textBoxNumber3
            // 
            this.textBoxNumber3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxNumber3.Location = new System.Drawing.Point(10, 350);
            this.textBoxNumber3.Name = "textBoxNumber3";
            this.textBoxNumber3.Size = new System.Drawing.Size(281, 26);
            // 
            // comboBoxNumberType3
            // 
            this.comboBoxNumberType3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNumberType3.Items.AddRange(new object[] { NumberType.Home, NumberType.Mobile, NumberType.Work });
            this.comboBoxNumberType3.Location = new System.Drawing.Point(10, 382);
            this.comboBoxNumberType3.Name = "comboBoxNumberType3";
            this.comboBoxNumberType3.Size = new System.Drawing.Size(90, 26);
            // 
            // comboBoxVideoType3
            // 
            this.comboBoxVideoType3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVideoType3.Items.AddRange(new object[] { VideoType.None, VideoType.SipVideo, VideoType.Camera });
            this.comboBoxVideoType3.Location = new System.Drawing.Point(105, 382);
            this.comboBoxVideoType3.Name = "comboBoxVideoType3";
            this.comboBoxVideoType3.Size = new System.Drawing.Size(90, 26);
            // 
            // buttonCamera3
            // 
            this.buttonCamera3.BackColor = System.Drawing.Color.FromArgb(151, 78, 1);
            this.buttonCamera3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCamera3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.buttonCamera3.Location = new System.Drawing.Point(200, 382);
            this.buttonCamera3.ForeColor = System.Drawing.Color.White;
            this.buttonCamera3.Name = "buttonCamera3";
            this.buttonCamera3.Size = new System.Drawing.Size(91, 27);
            this.buttonCamera3.UseVisualStyleBackColor = false;
            this.buttonCamera3.Click += new System.EventHandler(this.buttonCamera_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSave.Location = new System.Drawing.Point(10, 546);
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(135, 44);
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonBack
            // 
            this.buttonBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBack.Location = new System.Drawing.Point(156, 546);
            this.buttonBack.ForeColor = System.Drawing.Color.White;
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(135, 44);
            this.buttonBack.Text = "Back";
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Pictures|*.png;*.jpg;*.jpeg;*.bmp;*.gif";
            // 
            // FormContactEdit
            // 
            this.BackColor = System.Drawing.Color.FromArgb(39, 37, 38);
            this.ClientSize = new System.Drawing.Size(301, 600);
            this.Controls.Add(this.labelFirstName);
            this.Controls.Add(this.textBoxFirstName);
            this.Controls.Add(this.labelLastName);
            this.Controls.Add(this.textBoxLastName);
            this.Controls.Add(this.pictureBoxContact);
            this.Controls.Add(this.buttonPicture);
            this.Controls.Add(this.textBoxNumber1);
            this.Controls.Add(this.comboBoxNumberType1);
            this.Controls.Add(this.comboBoxVideoType1);
            this.Controls.Add(this.buttonCamera1);
            this.Controls.Add(this.textBoxNumber2);
            this.Controls.Add(this.comboBoxNumberType2);
            this.Controls.Add(this.comboBoxVideoType2);
            this.Controls.Add(this.buttonCamera2);
            this.Controls.Add(this.textBoxNumber3);
            this.Controls.Add(this.comboBoxNumberType3);
            this.Controls.Add(this.comboBoxVideoType3);
            this.Controls.Add(this.buttonCamera3);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonBack);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormContactEdit";
            this.Text = "FormContactEdit";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxContact)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
