/*
 * Edits the settings held by the shared Contatto object. Because the fields are reloaded each time
 * the form appears, edits left unsaved are dropped when the form is next shown. Save copies every
 * field back, calls saveSettings, then raises OnConfigSaved so listeners can act on the new
 * values. Import phone book passes a chosen file to contatto.importPhoneBook and leaves the fields
 * untouched.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace contatto
{
    /// <summary>
    /// Settings view. The fields are loaded from contatto each time the view is shown; Save writes
    /// them back, saves and raises OnConfigSaved.
    /// </summary>
    public class FormSettings : Form
    {
        public delegate void OnConfigSavedHandler();
        /// <summary>
        /// Raised after saveSettings has returned, and only when a handler is attached.
        /// </summary>
        public event OnConfigSavedHandler OnConfigSaved;

        /// <summary>
        /// Owner of every setting; this form keeps nothing apart from what its controls show.
        /// </summary>
        private Contatto contatto;

        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Label labelSipServer;
        private TextBox textBoxSipServer;
        private Label labelSipUser;
        private TextBox textBoxSipUser;
        private Label labelSipPassword;
        private TextBox textBoxSipPassword;
        private Label labelNameDoor1;
        private TextBox textBoxNameDoor1;
        private Label labelSipCommandDoor1;
        private TextBox textBoxSipCommandDoor1;
        private Label labelNameDoor2;
        private TextBox textBoxNameDoor2;
        private Label labelSipCommandDoor2;
        private TextBox textBoxSipCommandDoor2;
        private CheckBox checkBoxUseDoorButton;
        private CheckBox checkBoxUseRecordButton;
        private CheckBox checkBoxEnableScreenShotMode;
        private CheckBox checkBoxUseWebBrowser;
        private Label labelWebBrowserURL;
        private TextBox textBoxWebBrowserURL;
        private CheckBox checkBoxPasswordProtectedSettings;
        private Label labelPassword;
        private TextBox textBoxPassword;
        private Button buttonImport;
        private Button buttonSave;

        public FormSettings(Contatto contatto)
        {
            InitializeComponent();
            this.contatto = contatto;
        }

        private void FormSettings_VisibleChanged(object sender, EventArgs e)
        {
            // Hiding the form writes nothing back; only Save does.
            if (!Visible)
                return;
            textBoxSipServer.Text = contatto.SipServer;
            textBoxSipUser.Text = contatto.SipUser;
            textBoxSipPassword.Text = contatto.SipPassword;
            textBoxNameDoor1.Text = contatto.NameDoor1;
            textBoxSipCommandDoor1.Text = contatto.SipCommandDoor1;
            textBoxNameDoor2.Text = contatto.NameDoor2;
            textBoxSipCommandDoor2.Text = contatto.SipCommandDoor2;
            checkBoxUseDoorButton.Checked = contatto.UseDoorButton;
            checkBoxUseRecordButton.Checked = contatto.UseRecordButton;
            checkBoxEnableScreenShotMode.Checked = contatto.EnableScreenShotMode;
            checkBoxUseWebBrowser.Checked = contatto.UseWebBrowser;
            textBoxWebBrowserURL.Text = contatto.WebBrowserURL;
            checkBoxPasswordProtectedSettings.Checked = contatto.PasswordProtectedSettings;
            // The settings password is loaded into a masked but editable box, so saving writes
            // back whatever it then holds.
            textBoxPassword.Text = contatto.Password;
        }

        /// <summary>
        /// Every field is assigned before saveSettings runs, so it sees the whole set. Each value
        /// is taken from its control as it stands, with no checks, so an empty box saves an empty
        /// string.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            contatto.SipServer = textBoxSipServer.Text;
            contatto.SipUser = textBoxSipUser.Text;
            contatto.SipPassword = textBoxSipPassword.Text;
            contatto.NameDoor1 = textBoxNameDoor1.Text;
            contatto.SipCommandDoor1 = textBoxSipCommandDoor1.Text;
            contatto.NameDoor2 = textBoxNameDoor2.Text;
            contatto.SipCommandDoor2 = textBoxSipCommandDoor2.Text;
            contatto.UseDoorButton = checkBoxUseDoorButton.Checked;
            contatto.UseRecordButton = checkBoxUseRecordButton.Checked;
            contatto.EnableScreenShotMode = checkBoxEnableScreenShotMode.Checked;
            contatto.UseWebBrowser = checkBoxUseWebBrowser.Checked;
            contatto.WebBrowserURL = textBoxWebBrowserURL.Text;
            contatto.PasswordProtectedSettings = checkBoxPasswordProtectedSettings.Checked;
            contatto.Password = textBoxPassword.Text;
            // If this call throws, the event below is never raised.
            contatto.saveSettings();
            if (OnConfigSaved != null)
                OnConfigSaved();
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // Cancelling the file dialog leaves the phone book unchanged. Passing this makes the
            // settings form its owner.
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                contatto.importPhoneBook(openFileDialog.FileName);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelSipServer = new System.Windows.Forms.Label();
            this.textBoxSipServer = new System.Windows.Forms.TextBox();
            this.labelSipUser = new System.Windows.Forms.Label();
            this.textBoxSipUser = new System.Windows.Forms.TextBox();
            this.labelSipPassword = new System.Windows.Forms.Label();
            this.textBoxSipPassword = new System.Windows.Forms.TextBox();
            this.labelNameDoor1 = new System.Windows.Forms.Label();
            this.textBoxNameDoor1 = new System.Windows.Forms.TextBox();
            this.labelSipCommandDoor1 = new System.Windows.Forms.Label();
            this.textBoxSipCommandDoor1 = new System.Windows.Forms.TextBox();
            this.labelNameDoor2 = new System.Windows.Forms.Label();
            this.textBoxNameDoor2 = new System.Windows.Forms.TextBox();
            this.labelSipCommandDoor2 = new System.Windows.Forms.Label();
            this.textBoxSipCommandDoor2 = new System.Windows.Forms.TextBox();
            this.checkBoxUseDoorButton = new System.Windows.Forms.CheckBox();
            this.checkBoxUseRecordButton = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableScreenShotMode = new System.Windows.Forms.CheckBox();
            this.checkBoxUseWebBrowser = new System.Windows.Forms.CheckBox();
            this.labelWebBrowserURL = new System.Windows.Forms.Label();
            this.textBoxWebBrowserURL = new System.Windows.Forms.TextBox();
            this.checkBoxPasswordProtectedSettings = new System.Windows.Forms.CheckBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.buttonImport = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.Controls.Add(this.labelSipServer, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxSipServer, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelSipUser, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxSipUser, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelSipPassword, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxSipPassword, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelNameDoor1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxNameDoor1, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelSipCommandDoor1, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxSipCommandDoor1, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelNameDoor2, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBoxNameDoor2, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelSipCommandDoor2, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.textBoxSipCommandDoor2, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxUseDoorButton, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxUseRecordButton, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxEnableScreenShotMode, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxUseWebBrowser, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.labelWebBrowserURL, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.textBoxWebBrowserURL, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxPasswordProtectedSettings, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.labelPassword, 0, 13);
            this.tableLayoutPanel1.Controls.Add(this.textBoxPassword, 1, 13);
            this.tableLayoutPanel1.Controls.Add(this.buttonImport, 0, 14);
            this.tableLayoutPanel1.Controls.Add(this.buttonSave, 1, 14);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(20, 20);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 15;
            // 
            // labelSipServer
            // 
            this.labelSipServer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSipServer.AutoSize = true;
            this.labelSipServer.Name = "labelSipServer";
            this.labelSipServer.Text = "SIP server:";
            // 
            // textBoxSipServer
            // 
            this.textBoxSipServer.Name = "textBoxSipServer";
            this.textBoxSipServer.Size = new System.Drawing.Size(300, 20);
            // 
            // labelSipUser
            // 
            this.labelSipUser.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSipUser.AutoSize = true;
            this.labelSipUser.Name = "labelSipUser";
            this.labelSipUser.Text = "SIP user:";
            // 
            // textBoxSipUser
            // 
            this.textBoxSipUser.Name = "textBoxSipUser";
            this.textBoxSipUser.Size = new System.Drawing.Size(300, 20);
            // 
            // labelSipPassword
            // 
            this.labelSipPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSipPassword.AutoSize = true;
            this.labelSipPassword.Name = "labelSipPassword";
            this.labelSipPassword.Text = "SIP password:";
            // 
            // textBoxSipPassword
            // 
            this.textBoxSipPassword.Name = "textBoxSipPassword";
            this.textBoxSipPassword.Size = new System.Drawing.Size(300, 20);
            this.textBoxSipPassword.UseSystemPasswordChar = true;
            // 
            // labelNameDoor1
            // 
            this.labelNameDoor1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNameDoor1.AutoSize = true;
            this.labelNameDoor1.Name = "labelNameDoor1";
            this.labelNameDoor1.Text = "Name door 1:";
            // 
            // textBoxNameDoor1
            // 
            this.textBoxNameDoor1.Name = "textBoxNameDoor1";
            this.textBoxNameDoor1.Size = new System.Drawing.Size(300, 20);
            // 
            // labelSipCommandDoor1
            // 
            this.labelSipCommandDoor1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSipCommandDoor1.AutoSize = true;
            this.labelSipCommandDoor1.Name = "labelSipCommandDoor1";
            this.labelSipCommandDoor1.Text = "DTMF door 1:";
            // 
            // textBoxSipCommandDoor1
            // 
            this.textBoxSipCommandDoor1.Name = "textBoxSipCommandDoor1";
            this.textBoxSipCommandDoor1.Size = new System.Drawing.Size(300, 20);
            // 
            // labelNameDoor2
            // 
            this.labelNameDoor2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNameDoor2.AutoSize = true;
            this.labelNameDoor2.Name = "labelNameDoor2";
            this.labelNameDoor2.Text = "Name door 2:";
            // 
            // textBoxNameDoor2
            // 
            this.textBoxNameDoor2.Name = "textBoxNameDoor2";
            this.textBoxNameDoor2.Size = new System.Drawing.Size(300, 20);
            // 
            // labelSipCommandDoor2
            // 
            this.labelSipCommandDoor2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSipCommandDoor2.AutoSize = true;
            this.labelSipCommandDoor2.Name = "labelSipCommandDoor2";
            this.labelSipCommandDoor2.Text = "DTMF door 2:";
            // 
            // textBoxSipCommandDoor2
            // 
            this.textBoxSipCommandDoor2.Name = "textBoxSipCommandDoor2";
            this.textBoxSipCommandDoor2.Size = new System.Drawing.Size(300, 20);
            // 
            // checkBoxUseDoorButton
            // 
            this.checkBoxUseDoorButton.AutoSize = true;
            this.checkBoxUseDoorButton.Name = "checkBoxUseDoorButton";
            this.checkBoxUseDoorButton.Text = "Door button";
            // 
            // checkBoxUseRecordButton
            // 
            this.checkBoxUseRecordButton.AutoSize = true;
            this.checkBoxUseRecordButton.Name = "checkBoxUseRecordButton";
            this.checkBoxUseRecordButton.Text = "Record button";
            // 
            // checkBoxEnableScreenShotMode
            // 
            this.checkBoxEnableScreenShotMode.AutoSize = true;
            this.checkBoxEnableScreenShotMode.Name = "checkBoxEnableScreenShotMode";
            this.checkBoxEnableScreenShotMode.Text = "Screenshot mode";
            // 
            // checkBoxUseWebBrowser
            // 
            this.checkBoxUseWebBrowser.AutoSize = true;
            this.checkBoxUseWebBrowser.Name = "checkBoxUseWebBrowser";
            this.checkBoxUseWebBrowser.Text = "Web browser mode";
            // 
            // labelWebBrowserURL
            // 
            this.labelWebBrowserURL.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWebBrowserURL.AutoSize = true;
            this.labelWebBrowserURL.Name = "labelWebBrowserURL";
            this.labelWebBrowserURL.Text = "Web browser URL:";
            // 
            // textBoxWebBrowserURL
            // 
            this.textBoxWebBrowserURL.Name = "textBoxWebBrowserURL";
            this.textBoxWebBrowserURL.Size = new System.Drawing.Size(300, 20);
            // 
            // checkBoxPasswordProtectedSettings
            // 
            this.checkBoxPasswordProtectedSettings.AutoSize = true;
            this.checkBoxPasswordProtectedSettings.Name = "checkBoxPasswordProtectedSettings";
            this.checkBoxPasswordProtectedSettings.Text = "Protect settings with password";
            // 
            // labelPassword
            // 
            this.labelPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPassword.AutoSize = true;
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Text = "Settings password:";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(300, 20);
            this.textBoxPassword.UseSystemPasswordChar = true;
            // 
            // buttonImport
            // 
            this.buttonImport.BackColor = System.Drawing.Color.FromArgb(151, 78, 1);
            this.buttonImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(140, 30);
            this.buttonImport.Text = "Import phone book";
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.BackColor = System.Drawing.Color.FromArgb(151, 78, 1);
            this.buttonSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(140, 30);
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // FormSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(39, 37, 38);
            this.ClientSize = new System.Drawing.Size(924, 600);
            this.Controls.Add(this.tableLayoutPanel1);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FormSettings";
            this.TopMost = true;
            this.VisibleChanged += new System.EventHandler(this.FormSettings_VisibleChanged);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
