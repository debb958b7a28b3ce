using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace contatto
{
    /// <summary>
    /// The dial view: line buttons, dial box, keypad and phone book button. It only raises events;
    /// FormCall decides what a key or line press does.
    /// </summary>
    public class FormDialControl : Form
    {
        public delegate void ShowPhoneBookHandler(object sender, EventArgs e);
        public delegate void LineButtonClickHandler(object sender, EventArgs e);
        public delegate void DialButtonPressed(object sender, EventArgs e);
        public event ShowPhoneBookHandler OnShowPhoneBook;
        public event LineButtonClickHandler OnLineButtonClick;
        public event DialButtonPressed OnDialButtonPressed;

        /// <summary>
        /// Public so the owner can read or clear the dialled digits directly.
        /// </summary>
        public TextBox DialBox;

        /// <summary>
        /// Orange marks the active line; grey is the default for every button made by newButton.
        /// </summary>
        private static readonly Color orange = Color.FromArgb(151, 78, 1);
        private static readonly Color grey = Color.FromArgb(70, 68, 69);

        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanelMain;
        private TableLayoutPanel tableLayoutPanelLines;
        private TableLayoutPanel tableLayoutPanelKeys;
        private Button[] lineButtons;
        private Button buttonPhoneBook;

        public FormDialControl(configuration ui_configuration)
        {
            InitializeComponent();
            setActiveLine(0);
        }

        /// <summary>Marks the line's button orange and the others grey.</summary>
        public void setActiveLine(int id)
        {
            // An id outside 0..3, such as -1, leaves every line button grey.
            for (int i = 0; i < lineButtons.Length; i++)
                lineButtons[i].BackColor = i == id ? orange : grey;
        }

        private void buttonLine_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            // Only line buttons subscribe to this handler, so IndexOf returns 0..3 here.
            setActiveLine(Array.IndexOf(lineButtons, btn));
            if (OnLineButtonClick != null)
                OnLineButtonClick(btn, e);
        }

        private void buttonKey_Click(object sender, EventArgs e)
        {
            // The append happens before the event is raised, so handlers read the new text.
            DialBox.AppendText((string)((Button)sender).Tag);
            if (OnDialButtonPressed != null)
                OnDialButtonPressed(sender, e);
        }

        private void buttonPhoneBook_Click(object sender, EventArgs e)
        {
            if (OnShowPhoneBook != null)
                OnShowPhoneBook(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Shared style for every button; Dock Fill makes each button fill its table cell.
        /// </summary>
        private Button newButton(string name, string text)
        {
            Button button = new System.Windows.Forms.Button();
            button.BackColor = grey;
            button.Dock = System.Windows.Forms.DockStyle.Fill;
            button.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(39, 37, 38);
            button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            button.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            button.ForeColor = System.Drawing.Color.White;
            button.Margin = new System.Windows.Forms.Padding(2);
            button.Name = name;
            button.TabStop = false;
            button.Text = text;
            button.UseVisualStyleBackColor = false;
            return button;
        }

        /// <summary>
        /// Rows are 60 px for lines, 50 px for the dial box, the rest for the keypad and 60 px for
        /// the phone book. Keys go to column i % 3 and row i / 3, so "*" (i = 9) lands in column 0
        /// of row 3 and "#" (i = 11) in column 2.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelLines = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelKeys = new System.Windows.Forms.TableLayoutPanel();
            this.DialBox = new System.Windows.Forms.TextBox();
            this.buttonPhoneBook = newButton("buttonPhoneBook", "Phone book");
            this.lineButtons = new Button[4];
            this.tableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanelLines.SuspendLayout();
            this.tableLayoutPanelKeys.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelLines, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.DialBox, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelKeys, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.buttonPhoneBook, 0, 3);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 4;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(301, 600);
            // 
            // tableLayoutPanelLines: buttonLine0..buttonLine3, the Name's last character is the line ID
            // 
            this.tableLayoutPanelLines.ColumnCount = 4;
            this.tableLayoutPanelLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelLines.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelLines.Name = "tableLayoutPanelLines";
            this.tableLayoutPanelLines.RowCount = 1;
            for (int i = 0; i < 4; i++)
            {
                this.lineButtons[i] = newButton("buttonLine" + i, "Line " + (i + 1));
                this.lineButtons[i].Click += new System.EventHandler(this.buttonLine_Click);
                this.tableLayoutPanelLines.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
                this.tableLayoutPanelLines.Controls.Add(this.lineButtons[i], i, 0);
            }
            // 
            // DialBox
            // 
            this.DialBox.BackColor = System.Drawing.Color.Black;
            this.DialBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DialBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F);
            this.DialBox.ForeColor = System.Drawing.Color.White;
            this.DialBox.Name = "DialBox";
            this.DialBox.TabIndex = 0;
            // 
            // tableLayoutPanelKeys: keypad, each key's Tag is its digit string
            // 
            this.tableLayoutPanelKeys.ColumnCount = 3;
            this.tableLayoutPanelKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelKeys.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelKeys.Name = "tableLayoutPanelKeys";
            this.tableLayoutPanelKeys.RowCount = 4;
            string keys = "123456789*0#";
            for (int i = 0; i < keys.Length; i++)
            {
                Button key = newButton("buttonKey" + i, keys[i].ToString());
                key.Tag = key.Text;
                key.Click += new System.EventHandler(this.buttonKey_Click);
                this.tableLayoutPanelKeys.Controls.Add(key, i % 3, i / 3);
            }
            for (int i = 0; i < 4; i++)
            {
                if (i < 3)
                    this.tableLayoutPanelKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.3F));
                this.tableLayoutPanelKeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            }
            // 
            // buttonPhoneBook
            // 
            this.buttonPhoneBook.Click += new System.EventHandler(this.buttonPhoneBook_Click);
            // 
            // FormDialControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(39, 37, 38);
            this.ClientSize = new System.Drawing.Size(301, 600);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormDialControl";
            this.ShowInTaskbar = false;
            this.Text = "FormDialControl";
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.tableLayoutPanelLines.ResumeLayout(false);
            this.tableLayoutPanelKeys.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
