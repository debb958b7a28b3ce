/*
 * Builds a modal picker of lines. viewDialog fills the panel with one button per line except the
 * active one, each carrying its line ID in Tag, then blocks in ShowDialog. A click copies that ID
 * into SelectedLine and sets DialogResult to OK, which closes the dialog, so the caller reads
 * SelectedLine once viewDialog has returned.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace contatto
{
    /// <summary>
    /// Modal choice of another line (for transfer and join): one button per line other than the
    /// active one, showing its state and number.
    /// </summary>
    public class FormLineSelect : Form
    {
        /// <summary>
        /// Zero-based ID of the clicked line; it is only written by a button click, so closing the
        /// dialog another way leaves the earlier value in place.
        /// </summary>
        public int SelectedLine { get; private set; }

        private IContainer components = null;
        private Label labelPrompt;
        private FlowLayoutPanel flowLayoutPanelLines;

        public FormLineSelect()
        {
            InitializeComponent();
        }

        /// <summary>Shows the prompt and the other lines; returns when one is chosen or the dialog is closed.</summary>
        public void viewDialog(Contatto.Line[] lineStates, int activeLineID, string prompt)
        {
            labelPrompt.Text = prompt;
            // Buttons from an earlier call are removed first, so the same form can be shown again
            // without duplicated lines.
            flowLayoutPanelLines.Controls.Clear();
            foreach (Contatto.Line line in lineStates)
            {
                if (line.ID == activeLineID)
                    continue;
                Button button = new Button();
                button.BackColor = Color.FromArgb(151, 78, 1);
                button.FlatStyle = FlatStyle.Flat;
                button.ForeColor = Color.White;
                button.Size = new Size(360, 40);
                button.Tag = line.ID;
                button.Text = "Line " + (line.ID + 1) + ": " + line.LineState + " " + line.Number;
                button.Click += new EventHandler(buttonLine_Click);
                flowLayoutPanelLines.Controls.Add(button);
            }
            ShowDialog();
        }

        private void buttonLine_Click(object sender, EventArgs e)
        {
            // Tag holds the int ID boxed in viewDialog; assigning DialogResult ends the modal loop
            // so viewDialog returns.
            SelectedLine = (int)((Button)sender).Tag;
            DialogResult = DialogResult.OK;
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
            this.labelPrompt = new System.Windows.Forms.Label();
            this.flowLayoutPanelLines = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // labelPrompt
            // 
            this.labelPrompt.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelPrompt.ForeColor = System.Drawing.Color.White;
            this.labelPrompt.Name = "labelPrompt";
            this.labelPrompt.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.labelPrompt.Size = new System.Drawing.Size(400, 40);
            this.labelPrompt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flowLayoutPanelLines
            // 
            this.flowLayoutPanelLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelLines.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanelLines.Name = "flowLayoutPanelLines";
            this.flowLayoutPanelLines.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            // 
            // FormLineSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(39, 37, 38);
            this.ClientSize = new System.Drawing.Size(400, 190);
            this.Controls.Add(this.flowLayoutPanelLines);
            this.Controls.Add(this.labelPrompt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLineSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select line";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
