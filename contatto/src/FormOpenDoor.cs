/*
 * Offers up to two door buttons and reports which one was pressed. The Load handler copies the
 * door names and UseDoor flags onto the buttons, so these must be set before ShowDialog. Each door
 * button stores its DTMF contact in SelectedDtmfContact and, through its DialogResult of Yes,
 * closes the dialog; Cancel or Escape give Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace contatto
{
    /// <summary>
    /// Lets the user pick the door to open. Set the names and UseDoor flags before ShowDialog; a
    /// door gives DialogResult.Yes and SelectedDtmfContact.
    /// </summary>
    public class FormOpenDoor : Form
    {
        public string NameDoor1 { get; set; }
        public string NameDoor2 { get; set; }
        public bool UseDoor1 { get; set; }
        public bool UseDoor2 { get; set; }
        public Contatto.DtmfContact SelectedDtmfContact { get; private set; }

        private IContainer components = null;
        private FlowLayoutPanel flowLayoutPanelDoors;
        private Button buttonDoor1;
        private Button buttonDoor2;
        private Button buttonCancel;

        public FormOpenDoor()
        {
            InitializeComponent();
        }

        private void FormOpenDoor_Load(object sender, EventArgs e)
        {
            buttonDoor1.Text = NameDoor1;
            buttonDoor2.Text = NameDoor2;
            // A hidden button takes no place in the flow panel, so with door 1 unused, door 2
            // moves into the first slot.
            buttonDoor1.Visible = UseDoor1;
            buttonDoor2.Visible = UseDoor2;
        }

        private void buttonDoor_Click(object sender, EventArgs e)
        {
            // Any sender other than buttonDoor1 counts as door 2. The handler runs before
            // ShowDialog returns, so the caller sees the value.
            SelectedDtmfContact = sender == buttonDoor1 ? Contatto.DtmfContact.DTMF_Contact1 : Contatto.DtmfContact.DTMF_Contact2;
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
            this.flowLayoutPanelDoors = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonDoor1 = new System.Windows.Forms.Button();
            this.buttonDoor2 = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.flowLayoutPanelDoors.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanelDoors
            // 
            this.flowLayoutPanelDoors.Controls.Add(this.buttonDoor1);
            this.flowLayoutPanelDoors.Controls.Add(this.buttonDoor2);
            this.flowLayoutPanelDoors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelDoors.Name = "flowLayoutPanelDoors";
            this.flowLayoutPanelDoors.Padding = new System.Windows.Forms.Padding(10);
            // 
            // buttonDoor1
            // 
            this.buttonDoor1.BackColor = System.Drawing.Color.FromArgb(151, 78, 1);
            this.buttonDoor1.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.buttonDoor1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDoor1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.buttonDoor1.ForeColor = System.Drawing.Color.White;
            this.buttonDoor1.Margin = new System.Windows.Forms.Padding(5);
            this.buttonDoor1.Name = "buttonDoor1";
            this.buttonDoor1.Size = new System.Drawing.Size(140, 80);
            this.buttonDoor1.TabIndex = 0;
            this.buttonDoor1.UseVisualStyleBackColor = false;
            this.buttonDoor1.Click += new System.EventHandler(this.buttonDoor_Click);
            // 
            // buttonDoor2
            // 
            this.buttonDoor2.BackColor = System.Drawing.Color.FromArgb(151, 78, 1);
            this.buttonDoor2.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.buttonDoor2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDoor2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.buttonDoor2.ForeColor = System.Drawing.Color.White;
            this.buttonDoor2.Margin = new System.Windows.Forms.Padding(5);
            this.buttonDoor2.Name = "buttonDoor2";
            this.buttonDoor2.Size = new System.Drawing.Size(140, 80);
            this.buttonDoor2.TabIndex = 1;
            this.buttonDoor2.UseVisualStyleBackColor = false;
            this.buttonDoor2.Click += new System.EventHandler(this.buttonDoor_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.ForeColor = System.Drawing.Color.White;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(320, 40);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            // 
            // FormOpenDoor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(39, 37, 38);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(320, 150);
            this.Controls.Add(this.flowLayoutPanelDoors);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOpenDoor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Open door";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormOpenDoor_Load);
            this.flowLayoutPanelDoors.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
