namespace contatto
{
    partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.informationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonCallMenu = new System.Windows.Forms.Button();
            this.buttonCamMenu = new System.Windows.Forms.Button();
            this.buttonMessage = new System.Windows.Forms.Button();
            this.buttonScreenshotMenu = new System.Windows.Forms.Button();
            this.buttonSettingsMenu = new System.Windows.Forms.Button();
            this.buttonDoor = new System.Windows.Forms.Button();
            this.timerHide = new System.Windows.Forms.Timer(this.components);
            this.timerForeground = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 95F));
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(100, 600);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.ContextMenuStrip = this.contextMenuStrip1;
            this.flowLayoutPanel1.Controls.Add(this.buttonCallMenu);
            this.flowLayoutPanel1.Controls.Add(this.buttonCamMenu);
            this.flowLayoutPanel1.Controls.Add(this.buttonMessage);
            this.flowLayoutPanel1.Controls.Add(this.buttonScreenshotMenu);
            this.flowLayoutPanel1.Controls.Add(this.buttonSettingsMenu);
            this.flowLayoutPanel1.Controls.Add(this.buttonDoor);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(5, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(95, 600);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.informationToolStripMenuItem,
            this.quitToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(138, 48);
            // 
            // informationToolStripMenuItem
            // 
            this.informationToolStripMenuItem.Name = "informationToolStripMenuItem";
            this.informationToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.informationToolStripMenuItem.Text = "Information";
            this.informationToolStripMenuItem.Click += new System.EventHandler(this.informationToolStripMenuItem_Click);
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.quitToolStripMenuItem.Text = "Quit";
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
            // 
            // buttonCallMenu
            // 
            this.buttonCallMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonCallMenu.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(37)))), ((int)(((byte)(38)))));
            this.buttonCallMenu.FlatAppearance.BorderSize = 0;
            this.buttonCallMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCallMenu.Location = new System.Drawing.Point(0, 0);
            this.buttonCallMenu.Margin = new System.Windows.Forms.Padding(0);
            this.buttonCallMenu.Name = "buttonCallMenu";
            this.buttonCallMenu.Size = new System.Drawing.Size(75, 23);
            this.buttonCallMenu.TabIndex = 0;
            this.buttonCallMenu.UseVisualStyleBackColor = true;
            this.buttonCallMenu.Click += new System.EventHandler(this.menuButton_Click);
            // 
            // buttonCamMenu
            // 
            this.buttonCamMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonCamMenu.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(37)))), ((int)(((byte)(38)))));
            this.buttonCamMenu.FlatAppearance.BorderSize = 0;
            this.buttonCamMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCamMenu.Location = new System.Drawing.Point(0, 23);
            this.buttonCamMenu.Margin = new System.Windows.Forms.Padding(0);
            this.buttonCamMenu.Name = "buttonCamMenu";
            this.buttonCamMenu.Size = new System.Drawing.Size(75, 23);
            this.buttonCamMenu.TabIndex = 1;
            this.buttonCamMenu.UseVisualStyleBackColor = true;
            this.buttonCamMenu.Click += new System.EventHandler(this.menuButton_Click);
            // 
            // buttonMessage
            // 
            this.buttonMessage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonMessage.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(37)))), ((int)(((byte)(38)))));
            this.buttonMessage.FlatAppearance.BorderSize = 0;
            this.buttonMessage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMessage.Location = new System.Drawing.Point(0, 46);
            this.buttonMessage.Margin = new System.Windows.Forms.Padding(0);
            this.buttonMessage.Name = "buttonMessage";
            this.buttonMessage.Size = new System.Drawing.Size(75, 23);
            this.buttonMessage.TabIndex = 6;
            this.buttonMessage.UseVisualStyleBackColor = true;
            this.buttonMessage.Click += new System.EventHandler(this.menuButton_Click);
            // 
            // buttonScreenshotMenu
            // 
            this.buttonScreenshotMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonScreenshotMenu.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(37)))), ((int)(((byte)(38)))));
            this.buttonScreenshotMenu.FlatAppearance.BorderSize = 0;
            this.buttonScreenshotMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonScreenshotMenu.ForeColor = System.Drawing.Color.White;
            this.buttonScreenshotMenu.Location = new System.Drawing.Point(0, 69);
            this.buttonScreenshotMenu.Margin = new System.Windows.Forms.Padding(0);
            this.buttonScreenshotMenu.Name = "buttonScreenshotMenu";
            this.buttonScreenshotMenu.Size = new System.Drawing.Size(75, 23);
            this.buttonScreenshotMenu.TabIndex = 5;
            this.buttonScreenshotMenu.UseVisualStyleBackColor = true;
            this.buttonScreenshotMenu.Click += new System.EventHandler(this.menuButton_Click);
            // 
            // buttonSettingsMenu
            // 
            this.buttonSettingsMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonSettingsMenu.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(37)))), ((int)(((byte)(38)))));
            this.buttonSettingsMenu.FlatAppearance.BorderSize = 0;
            this.buttonSettingsMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSettingsMenu.Location = new System.Drawing.Point(0, 92);
            this.buttonSettingsMenu.Margin = new System.Windows.Forms.Padding(0);
            this.buttonSettingsMenu.Name = "buttonSettingsMenu";
            this.buttonSettingsMenu.Size = new System.Drawing.Size(75, 23);
            this.buttonSettingsMenu.TabIndex = 4;
            this.buttonSettingsMenu.UseVisualStyleBackColor = true;
            this.buttonSettingsMenu.Click += new System.EventHandler(this.menuButton_Click);
            // 
            // buttonDoor
            // 
            this.buttonDoor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonDoor.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(37)))), ((int)(((byte)(38)))));
            this.buttonDoor.FlatAppearance.BorderSize = 0;
            this.buttonDoor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDoor.Location = new System.Drawing.Point(0, 115);
            this.buttonDoor.Margin = new System.Windows.Forms.Padding(0);
            this.buttonDoor.Name = "buttonDoor";
            this.buttonDoor.Size = new System.Drawing.Size(75, 23);
            this.buttonDoor.TabIndex = 3;
            this.buttonDoor.UseVisualStyleBackColor = true;
            this.buttonDoor.Click += new System.EventHandler(this.buttonDoor_Click);
            // 
            // timerHide
            // 
            this.timerHide.Enabled = true;
            this.timerHide.Interval = 15000;
            this.timerHide.Tick += new System.EventHandler(this.timerHide_Tick);
            // 
            // timerForeground
            // 
            this.timerForeground.Enabled = true;
            this.timerForeground.Interval = 5000;
            this.timerForeground.Tick += new System.EventHandler(this.timerForeground_Tick);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::contatto.Properties.Resources.BalkenMenue_Hintergrund;
            this.ClientSize = new System.Drawing.Size(100, 600);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimumSize = new System.Drawing.Size(100, 600);
            this.Name = "FormMain";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "contatto";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button buttonCallMenu;
        private System.Windows.Forms.Button buttonCamMenu;
        private System.Windows.Forms.Button buttonDoor;
        private System.Windows.Forms.Button buttonSettingsMenu;
        private System.Windows.Forms.Timer timerHide;
        private System.Windows.Forms.Timer timerForeground;
        private System.Windows.Forms.Button buttonScreenshotMenu;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem informationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
        private System.Windows.Forms.Button buttonMessage;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
    }
}
