/*
 * Edits the phone book's cameras and its multi-cam list in a borderless 924x600 view. The buttons
 * only change the PhoneBook. Its change events call refreshLists, which rebuilds the camera list,
 * the multi-cam list box and one 320x240 picture per multi-cam entry from scratch. Pictures are
 * fetched synchronously through loadPicture, so a slow camera URL stalls the UI during a rebuild
 * or a selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace contatto
{
    /// <summary>
    /// Camera menu view: the phone book's cameras (add, change, delete), a still picture of the
    /// chosen one, and the multi-cam list with its pictures side by side. Every phone book change
    /// rebuilds the lists.
    /// </summary>
    public class FormCameraMenu : Form
    {
        private PhoneBook phoneBook;

        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanelMain;
        private ListView listViewCameras;
        private ColumnHeader columnHeaderName;
        private ColumnHeader columnHeaderURL;
        private PictureBox pictureBoxCamera;
        private Panel panelEdit;
        private Label labelName;
        private TextBox textBoxName;
        private Label labelURL;
        private TextBox textBoxURL;
        private Button buttonAdd;
        private Button buttonChange;
        private Button buttonDelete;
        private Label labelMultiCam;
        private ListBox listBoxMultiCam;
        private Button buttonMultiCamAdd;
        private Button buttonMultiCamRemove;
        private FlowLayoutPanel flowLayoutPanelMultiCam;

        public FormCameraMenu(PhoneBook phoneBook)
        {
            InitializeComponent();
            this.phoneBook = phoneBook;
            // All three change events lead to the same full rebuild. The form stays bound to the
            // PhoneBook instance given here, even if another one replaces it later.
            phoneBook.OnCameraListChanged += new PhoneBook.CameraListChangedHandler(refreshLists);
            phoneBook.OnMultiCamChanged += new PhoneBook.MultiCamChangedHandler(refreshLists);
            phoneBook.OnCameraDelete += new PhoneBook.CameraDeleteHandler(refreshLists);
            refreshLists();
        }

        private void refreshLists()
        {
            listViewCameras.Items.Clear();
            if (phoneBook.CameraList != null)
                foreach (Camera camera in phoneBook.CameraList)
                    listViewCameras.Items.Add(new ListViewItem(new string[] { camera.Name, camera.URL }) { Tag = camera });

            listBoxMultiCam.Items.Clear();
            // Dispose removes each control from the panel, so index 0 always names the next one
            // and the loop ends when the panel is empty.
            while (flowLayoutPanelMultiCam.Controls.Count > 0)
                flowLayoutPanelMultiCam.Controls[0].Dispose();
            // List box rows follow MultiCamList order one to one, which buttonMultiCamRemove
            // relies on. An ID with no camera shows as the number with a blank picture.
            foreach (int id in phoneBook.MultiCamList)
            {
                Camera camera = phoneBook.getCameraByID(id);
                listBoxMultiCam.Items.Add(camera != null ? camera.Name : id.ToString());
                PictureBox pictureBox = new PictureBox();
                pictureBox.BackColor = Color.Black;
                pictureBox.Size = new Size(320, 240);
                pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
                pictureBox.Image = camera != null ? loadPicture(camera.URL) : null;
                flowLayoutPanelMultiCam.Controls.Add(pictureBox);
            }
        }

        /// <summary>
        /// One still image from an http or file URL; null (a blank picture) when it can't be read.
        /// </summary>
        private Image loadPicture(string url)
        {
            try
            {
                using (WebClient client = new WebClient())
                    return Image.FromStream(new MemoryStream(client.DownloadData(url)));
            }
            catch (Exception)
            {
                // Any failure (bad URL, network error, data that is not an image) yields no
                // picture instead of an exception.
                return null;
            }
        }

        private Camera selectedCamera()
        {
            // MultiSelect is off, so the first selected item is the only one.
            return listViewCameras.SelectedItems.Count > 0 ? (Camera)listViewCameras.SelectedItems[0].Tag : null;
        }

        private void listViewCameras_SelectedIndexChanged(object sender, EventArgs e)
        {
            Camera camera = selectedCamera();
            if (camera == null)
                return;
            textBoxName.Text = camera.Name;
            textBoxURL.Text = camera.URL;
            pictureBoxCamera.Image = loadPicture(camera.URL);
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // The list is not updated here; the phone book's change event triggers the refresh.
            phoneBook.createNewCamera(textBoxName.Text, textBoxURL.Text);
        }

        private void buttonChange_Click(object sender, EventArgs e)
        {
            Camera camera = selectedCamera();
            if (camera == null)
                return;
            // The camera object from the list item's Tag is edited in place, then handed to
            // updateCamera.
            camera.Name = textBoxName.Text;
            camera.URL = textBoxURL.Text;
            phoneBook.updateCamera(camera);
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            Camera camera = selectedCamera();
            if (camera != null)
                phoneBook.deleteCamera(camera.ID);
        }

        /// <summary>
        /// Appends the chosen camera to the multi-cam list; the phone book refuses a camera that
        /// is already in it.
        /// </summary>
        private void buttonMultiCamAdd_Click(object sender, EventArgs e)
        {
            Camera camera = selectedCamera();
            if (camera == null)
                return;
            try
            {
                // A new array is built and assigned, so the change goes through the MultiCamList
                // setter instead of changing the old array.
                phoneBook.MultiCamList = new List<int>(phoneBook.MultiCamList) { camera.ID }.ToArray();
            }
            catch (ArgumentException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void buttonMultiCamRemove_Click(object sender, EventArgs e)
        {
            if (listBoxMultiCam.SelectedIndex < 0)
                return;
            List<int> ids = new List<int>(phoneBook.MultiCamList);
            // The list box index equals the position in MultiCamList, because refreshLists adds
            // one row per ID in order.
            ids.RemoveAt(listBoxMultiCam.SelectedIndex);
            phoneBook.MultiCamList = ids.ToArray();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.listViewCameras = new System.Windows.Forms.ListView();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderURL = new System.Windows.Forms.ColumnHeader();
            this.pictureBoxCamera = new System.Windows.Forms.PictureBox();
            this.panelEdit = new System.Windows.Forms.Panel();
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelURL = new System.Windows.Forms.Label();
            this.textBoxURL = new System.Windows.Forms.TextBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonChange = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.labelMultiCam = new System.Windows.Forms.Label();
            this.listBoxMultiCam = new System.Windows.Forms.ListBox();
            this.buttonMultiCamAdd = new System.Windows.Forms.Button();
            this.buttonMultiCamRemove = new System.Windows.Forms.Button();
            this.flowLayoutPanelMultiCam = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCamera)).BeginInit();
            this.panelEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 2;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelMain.Controls.Add(this.listViewCameras, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.pictureBoxCamera, 1, 0);
            this.tableLayoutPanelMain.Controls.Add(this.panelEdit, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.flowLayoutPanelMultiCam, 1, 1);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 2;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            // 
            // listViewCameras
            // 
            this.listViewCameras.BackColor = System.Drawing.Color.Black;
            this.listViewCameras.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeaderName, this.columnHeaderURL });
            this.listViewCameras.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewCameras.ForeColor = System.Drawing.Color.White;
            this.listViewCameras.FullRowSelect = true;
            this.listViewCameras.HideSelection = false;
            this.listViewCameras.MultiSelect = false;
            this.listViewCameras.Name = "listViewCameras";
            this.listViewCameras.View = System.Windows.Forms.View.Details;
            this.listViewCameras.SelectedIndexChanged += new System.EventHandler(this.listViewCameras_SelectedIndexChanged);
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Text = "Name";
            this.columnHeaderName.Width = 150;
            // 
            // columnHeaderURL
            // 
            this.columnHeaderURL.Text = "URL";
            this.columnHeaderURL.Width = 280;
            // 
            // pictureBoxCamera
            // 
            this.pictureBoxCamera.BackColor = System.Drawing.Color.Black;
            this.pictureBoxCamera.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxCamera.Name = "pictureBoxCamera";
            this.pictureBoxCamera.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // panelEdit
            // 
            this.panelEdit.Controls.Add(this.labelName);
            this.panelEdit.Controls.Add(this.textBoxName);
            this.panelEdit.Controls.Add(this.labelURL);
            this.panelEdit.Controls.Add(this.textBoxURL);
            this.panelEdit.Controls.Add(this.buttonAdd);
            this.panelEdit.Controls.Add(this.buttonChange);
            this.panelEdit.Controls.Add(this.buttonDelete);
            this.panelEdit.Controls.Add(this.labelMultiCam);
            this.panelEdit.Controls.Add(this.listBoxMultiCam);
            this.panelEdit.Controls.Add(this.buttonMultiCamAdd);
            this.panelEdit.Controls.Add(this.buttonMultiCamRemove);
            this.panelEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEdit.Name = "panelEdit";
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(3, 13);
            this.labelName.Name = "labelName";
            this.labelName.Text = "Name:";
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(60, 10);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(300, 20);
            // 
            // labelURL
            // 
            this.labelURL.AutoSize = true;
            this.labelURL.Location = new System.Drawing.Point(3, 43);
            this.labelURL.Name = "labelURL";
            this.labelURL.Text = "URL:";
            // 
            // textBoxURL
            // 
            this.textBoxURL.Location = new System.Drawing.Point(60, 40);
            this.textBoxURL.Name = "textBoxURL";
            this.textBoxURL.Size = new System.Drawing.Size(300, 20);
            // 
            // buttonAdd
            // 
            this.buttonAdd.BackColor = System.Drawing.Color.FromArgb(151, 78, 1);
            this.buttonAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAdd.Location = new System.Drawing.Point(60, 70);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(95, 28);
            this.buttonAdd.Text = "Add";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonChange
            // 
            this.buttonChange.BackColor = System.Drawing.Color.FromArgb(151, 78, 1);
            this.buttonChange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonChange.Location = new System.Drawing.Point(163, 70);
            this.buttonChange.Name = "buttonChange";
            this.buttonChange.Size = new System.Drawing.Size(95, 28);
            this.buttonChange.Text = "Change";
            this.buttonChange.Click += new System.EventHandler(this.buttonChange_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.BackColor = System.Drawing.Color.FromArgb(151, 78, 1);
            this.buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDelete.Location = new System.Drawing.Point(265, 70);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(95, 28);
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // labelMultiCam
            // 
            this.labelMultiCam.AutoSize = true;
            this.labelMultiCam.Location = new System.Drawing.Point(3, 115);
            this.labelMultiCam.Name = "labelMultiCam";
            this.labelMultiCam.Text = "Multi-cam:";
            // 
            // listBoxMultiCam
            // 
            this.listBoxMultiCam.BackColor = System.Drawing.Color.Black;
            this.listBoxMultiCam.ForeColor = System.Drawing.Color.White;
            this.listBoxMultiCam.Location = new System.Drawing.Point(60, 115);
            this.listBoxMultiCam.Name = "listBoxMultiCam";
            this.listBoxMultiCam.Size = new System.Drawing.Size(198, 120);
            // 
            // buttonMultiCamAdd
            // 
            this.buttonMultiCamAdd.BackColor = System.Drawing.Color.FromArgb(151, 78, 1);
            this.buttonMultiCamAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMultiCamAdd.Location = new System.Drawing.Point(265, 115);
            this.buttonMultiCamAdd.Name = "buttonMultiCamAdd";
            this.buttonMultiCamAdd.Size = new System.Drawing.Size(95, 28);
            this.buttonMultiCamAdd.Text = "Add";
            this.buttonMultiCamAdd.Click += new System.EventHandler(this.buttonMultiCamAdd_Click);
            // 
            // buttonMultiCamRemove
            // 
            this.buttonMultiCamRemove.BackColor = System.Drawing.Color.FromArgb(151, 78, 1);
            this.buttonMultiCamRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMultiCamRemove.Location = new System.Drawing.Point(265, 150);
            this.buttonMultiCamRemove.Name = "buttonMultiCamRemove";
            this.buttonMultiCamRemove.Size = new System.Drawing.Size(95, 28);
            this.buttonMultiCamRemove.Text = "Remove";
            this.buttonMultiCamRemove.Click += new System.EventHandler(this.buttonMultiCamRemove_Click);
            // 
            // flowLayoutPanelMultiCam
            // 
            this.flowLayoutPanelMultiCam.AutoScroll = true;
            this.flowLayoutPanelMultiCam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelMultiCam.Name = "flowLayoutPanelMultiCam";
            // 
            // FormCameraMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(39, 37, 38);
            this.ClientSize = new System.Drawing.Size(924, 600);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormCameraMenu";
            this.Padding = new System.Windows.Forms.Padding(20);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FormCameraMenu";
            this.TopMost = true;
            this.tableLayoutPanelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCamera)).EndInit();
            this.panelEdit.ResumeLayout(false);
            this.panelEdit.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
