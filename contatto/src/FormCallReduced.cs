/*
 * Shows a compact call screen for the contatto object. The constructor hosts a child video form
 * inside panelVideo, sets the idle button icons from the configuration, and subscribes to
 * contatto's call and camera events. Every call-state event ends in updateButtons, which reads
 * contatto's active line state and swaps the icons. Camera events set the label and start or stop
 * the video. The Load handler sizes the logo, button grid, video and strip image from the panel
 * sizes, then writes the video area, handle and size into contatto. Button clicks call into
 * contatto, except extend, which raises OnShowExtendedView, and door, which asks a dialog which
 * DTMF code to send.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace contatto
{
    /// <summary>
    /// Compact call screen with a video panel, camera name, call buttons and a door button. It does
    /// not switch views itself; it raises OnShowExtendedView and leaves the switch to the
    /// subscriber.
    /// </summary>
    public class FormCallReduced : Form
    {
        /// <summary>
        /// The event carries no arguments, so subscribers learn only that the extend button was
        /// clicked.
        /// </summary>
        public delegate void OnShowExtendedViewHandler();
        public event OnShowExtendedViewHandler OnShowExtendedView;

        /// <summary>
        /// Holds the icon paths for the call, hang-up and hold buttons. updateButtons uses the
        /// normal, active and disabled variant of each.
        /// </summary>
        private configuration ui_configuration;
        /// <summary>
        /// Holds the line state and raises the call events. It is also the target of every call
        /// action, and the Load handler writes the video geometry into it.
        /// </summary>
        private Contatto contatto;
        /// <summary>
        /// Child form hosted in panelVideo. It plays camera URLs and supplies the rectangle and
        /// handle that are passed on to contatto.
        /// </summary>
        private FormCallVideo formCallVideo;

        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanelMain;
        private PictureBox pictureBox1;
        private Panel panelCallcontrol;
        private TableLayoutPanel tableLayoutPanel1;
        private Button buttonCall;
        private Button buttonHangup;
        private Button buttonHold;
        private Button buttonExtend;
        private Button buttonDoor;
        private Panel panelVideo;
        private Label labelCamWindow;
        private Panel panelCamLabel;
        private Panel panelCallControlLabel;
        private PictureBox pictureBoxCallLabel;

        /// <summary>
        /// InitializeComponent must run first because the next lines use panelVideo and the buttons
        /// it creates. initIcons needs ui_configuration, so it runs after that field is set.
        /// Handlers are registered last, once formCallVideo and the label they touch already exist.
        /// </summary>
        public FormCallReduced(configuration ui_configuration, Contatto contatto)
        {
            InitializeComponent();
            this.ui_configuration = ui_configuration;
            this.contatto = contatto;

            formCallVideo = new FormCallVideo(contatto);
            // A Form must have TopLevel set to false before it can be added to another control's
            // Controls collection; WinForms throws otherwise.
            formCallVideo.TopLevel = false;
            // The path is appended to Application.StartupPath with no separator added, so it must
            // start with a backslash.
            formCallVideo.MyBackgroundImage = loadImageFromFile("\\graphics\\videoScreen\\nosignal.jpg");
            formCallVideo.Visible = true;
            panelVideo.Controls.Add(formCallVideo);

            initIcons();
            setEventHandlers();
        }

        /// <summary>
        /// This handler and the other call-state handlers below only refresh the icons. The state
        /// is read from contatto.ActiveLineState, not from the event arguments.
        /// </summary>
        void contatto_OnRemoteAlerting(object sender, RemoteAlertingEventArgs e)
        {
            updateButtons();
        }

        /// <summary>
        /// A cleared call stops the video and blanks the camera name, so the next call does not
        /// start with the last feed shown.
        /// </summary>
        void contatto_OnClearedCall(object sender, ClearedCallEventArgs e)
        {
            updateButtons();
            formCallVideo.stopVideo();
            labelCamWindow.Text = "";
        }

        void contatto_OnClearedConnection(object sender, ClearedConnectionEventArgs e)
        {
            updateButtons();
        }

        void contatto_OnEstablishedCall(object sender, EstablishedCallEventArgs e)
        {
            updateButtons();
        }

        void contatto_OnEstablishedConnection(object sender, EstablishedConnectionEventArgs e)
        {
            updateButtons();
        }

        void contatto_OnIncomingCall(object sender, IncomingCallEventArgs e)
        {
            updateButtons();
        }
        
        /// <summary>
        /// Only the label changes here; the camera video is neither stopped nor started by this
        /// handler.
        /// </summary>
        void contatto_OnShowSipVideo()
        {
            labelCamWindow.Text = "SIP-Video";
        }

        /// <summary>
        /// The label shows the camera name until a cleared call blanks it, and playVideo receives
        /// the camera's URL.
        /// </summary>
        void contatto_OnShowCamera(object sender, ShowCameraEventArgs e)
        {
            labelCamWindow.Text = e.Camera.Name;
            formCallVideo.playVideo(e.Camera.URL);
        }

        /// <summary>
        /// The handlers are added once, from the constructor; nothing in this class removes them.
        /// </summary>
        private void setEventHandlers()
        {
            contatto.OnIncomingCall += new Contatto.OnIncomingCallHandler(contatto_OnIncomingCall);
            contatto.OnEstablishedConnection += new Contatto.OnEstablishedConnectionEventHandler(contatto_OnEstablishedConnection);
            contatto.OnEstablishedCall += new Contatto.OnEstablishedCallEventHandler(contatto_OnEstablishedCall);
            contatto.OnClearedConnection += new Contatto.OnClearedConnectionEventHandler(contatto_OnClearedConnection);
            contatto.OnClearedCall += new Contatto.OnClearedCallEventHandler(contatto_OnClearedCall);
            contatto.OnRemoteAlerting += new Contatto.RemoteAlertingHandler(contatto_OnRemoteAlerting);
            contatto.OnShowCamera += new Contatto.OnShowCameraEventHandler(contatto_OnShowCamera);
            contatto.OnShowSipVideo += new Contatto.OnShowSipVideoEventHandler(contatto_OnShowSipVideo);
        }

        /// <summary>
        /// Runs when the form loads and works from the panels' sizes at that moment. No handler
        /// here repeats it when the form is resized. The worked numbers below use the designer
        /// sizes.
        /// </summary>
        private void FormCallReduced_Load(object sender, EventArgs e)
        {
            // The logo is kept at 4:3, and dividing first truncates: a width of 86 gives 86/4 =
            // 21, times 3 = 63.
            this.pictureBox1.Height = this.pictureBox1.Width / 4 * 3;
            // The button grid takes the full height of its panel, 150 with the designer layout.
            this.tableLayoutPanel1.Height = this.panelCallcontrol.Height;
            
            // Each button row is half the panel height, and a button is 4/3 as wide as its row is
            // high. With a height of 150: 150/2 = 75, 75/3*4 = 100, so the three columns take 300
            // and Left = 739/2 - 300/2 = 369 - 150 = 219.
            int newCallControlButtonWidth = this.tableLayoutPanel1.Height/2/3*4;
            this.tableLayoutPanel1.Width = newCallControlButtonWidth*3;
            this.tableLayoutPanel1.Left = this.panelCallcontrol.Width / 2 - this.tableLayoutPanel1.Width / 2;
            this.tableLayoutPanel1.Top = 0;

            // Only Width and Height of this rectangle are set and read; its position stays at 0,0.
            Rectangle videoRect = new Rectangle();
            videoRect.Height = panelVideo.Height;
            // The video is sized 4:3 from the panel height only. A height of 324 gives 324/3*4 =
            // 432 wide, centred at Left = 733/2 - 432/2 = 366 - 216 = 150.
            videoRect.Width = videoRect.Height/3*4;
            this.formCallVideo.Width = videoRect.Width;
            this.formCallVideo.Height = videoRect.Height;
            this.formCallVideo.Left = panelVideo.Width/2 - formCallVideo.Width/2;
            this.formCallVideo.Top = panelVideo.Height / 2 - formCallVideo.Height / 2;

            // This runs after the size is set, and VideoRect and SipVideoHandle are read after it,
            // so contatto gets the area of the resized video form.
            this.formCallVideo.initSize();
            this.contatto.ScreenShotArea = this.formCallVideo.VideoRect;
            this.contatto.RemoteVideoHandle = this.formCallVideo.SipVideoHandle;
            // contatto gets the truncated 4:3 size, 432 x 324 in the designer layout, not the
            // panel size of 733 x 324.
            this.contatto.VideoHeight = videoRect.Height;
            this.contatto.VideoWidth = videoRect.Width;

            // The camera name spans exactly the width and left edge of the video.
            labelCamWindow.Height = panelCamLabel.Height;
            labelCamWindow.Left = formCallVideo.Left;
            labelCamWindow.Width = formCallVideo.Width;

            // The strip image above the buttons is given the grid's left edge and width, so it
            // lines up with the three columns.
            this.pictureBoxCallLabel.Left = tableLayoutPanel1.Left;
            this.pictureBoxCallLabel.Width = tableLayoutPanel1.Width;
            // The call-control strip image keeps a width/height ratio of 16.15. A width of 300
            // gives 300/16.15 = 18.58, rounded to 19, and the image sits on the bottom of its
            // 30-high panel at Top = 11.
            this.pictureBoxCallLabel.Height = (int)Math.Round(pictureBoxCallLabel.Width / 16.15);
            this.pictureBoxCallLabel.Top = panelCallControlLabel.Height - pictureBoxCallLabel.Height;
        }

        /// <summary>
        /// Picks the largest of four fixed sizes whose width fits the video panel; the height is
        /// not checked. A panel 733 wide gives 704 x 576, one 600 wide gives 512 x 416, and
        /// anything under 512 falls back to 352 x 288.
        /// </summary>
        private Rectangle getScreenVideoResolution()
        {
            Rectangle result = new Rectangle();
            int screenWidth = this.panelVideo.Width;
            if (screenWidth >= 704)
            {
                result.Width = 704;
                result.Height = 576;
            }
            else if (screenWidth >= 640)
            {
                result.Width = 640;
                result.Height = 480;
            }
            else if (screenWidth >= 512)
            {
                result.Width = 512;
                result.Height = 416;
            }
            else
            {
                result.Width = 352;
                result.Height = 288;
            }

            return result;
        }
        
        /// <summary>
        /// Sets the same three icons that updateButtons sets for LineFree, so the buttons show the
        /// idle look before any call event arrives.
        /// </summary>
        private void initIcons()
        {
            buttonCall.BackgroundImage = loadImageFromFile(ui_configuration.CallControl.BtnCall.icon);
            buttonHangup.BackgroundImage = loadImageFromFile(ui_configuration.CallControl.BtnHangup.iconDisabled);
            buttonHold.BackgroundImage = loadImageFromFile(ui_configuration.CallControl.BtnHold.icon);
        }

        /// <summary>
        /// The path is joined by plain string concatenation, and GetFullPath then turns the joined
        /// string into an absolute path.
        /// </summary>
        private Image loadImageFromFile(string path)
        {
            // Image.FromFile throws if the file is missing or is not a valid image, and it keeps
            // the file locked while the returned image lives.
            return Image.FromFile(System.IO.Path.GetFullPath(Application.StartupPath + path));
        }

        /// <summary>
        /// Runs from every call-state handler and after the hold toggle. EstablishedCall and
        /// EstablishedConnection show the same icons, and OnHold is the only state that shows the
        /// active hold icon.
        /// </summary>
        private void updateButtons()
        {
            // Only the icons change here. Incoming leaves the hold icon as it was, and any state
            // not listed keeps all three.
            switch (contatto.ActiveLineState.LineState)
            {
                case LineState.LineFree:
                    buttonCall.BackgroundImage = loadImageFromFile(ui_configuration.CallControl.BtnCall.icon);
                    buttonHangup.BackgroundImage = loadImageFromFile(ui_configuration.CallControl.BtnHangup.iconDisabled);
                    buttonHold.BackgroundImage = loadImageFromFile(ui_configuration.CallControl.BtnHold.icon);
                    break;
                case LineState.Incoming:
                    buttonCall.BackgroundImage = loadImageFromFile(ui_configuration.CallControl.BtnCall.iconActive);
                    buttonHangup.BackgroundImage = loadImageFromFile(ui_configuration.CallControl.BtnHangup.icon);
                    break;
                case LineState.EstablishedCall:
                    buttonCall.BackgroundImage = loadImageFromFile(ui_configuration.CallControl.BtnCall.iconDisabled);
                    buttonHangup.BackgroundImage = loadImageFromFile(ui_configuration.CallControl.BtnHangup.icon);
                    buttonHold.BackgroundImage = loadImageFromFile(ui_configuration.CallControl.BtnHold.icon);
                    break;
                case LineState.EstablishedConnection:
                    buttonCall.BackgroundImage = loadImageFromFile(ui_configuration.CallControl.BtnCall.iconDisabled);
                    buttonHangup.BackgroundImage = loadImageFromFile(ui_configuration.CallControl.BtnHangup.icon);
                    buttonHold.BackgroundImage = loadImageFromFile(ui_configuration.CallControl.BtnHold.icon);
                    break;
                case LineState.Calling:
                    buttonCall.BackgroundImage = loadImageFromFile(ui_configuration.CallControl.BtnCall.iconActive);
                    buttonHangup.BackgroundImage = loadImageFromFile(ui_configuration.CallControl.BtnHangup.icon);
                    buttonHold.BackgroundImage = loadImageFromFile(ui_configuration.CallControl.BtnHold.icon);
                    break;
                case LineState.OnHold:
                    buttonCall.BackgroundImage = loadImageFromFile(ui_configuration.CallControl.BtnCall.iconDisabled);
                    buttonHangup.BackgroundImage = loadImageFromFile(ui_configuration.CallControl.BtnHangup.icon);
                    buttonHold.BackgroundImage = loadImageFromFile(ui_configuration.CallControl.BtnHold.iconActive);
                    break;
            }
        }

        private void buttonCall_Click(object sender, EventArgs e)
        {
            // Only an incoming call can be accepted; in any other state the button does nothing.
            if (contatto.ActiveLineState.LineState == LineState.Incoming)
                contatto.acceptCall();
        }

        /// <summary>
        /// Hang-up is sent in any line state. This handler does not refresh the icons; the
        /// cleared-call and cleared-connection handlers do that.
        /// </summary>
        private void buttonHangup_Click(object sender, EventArgs e)
        {
            contatto.hangUp();
        }

        private void buttonHold_Click(object sender, EventArgs e)
        {
            contatto.holdRetrieveCurrentCall();
            // Icons are refreshed right after the toggle, from the line state at that moment.
            updateButtons();
        }

        /// <summary>
        /// With no subscriber the click does nothing. The view switch is left entirely to whoever
        /// handles the event.
        /// </summary>
        private void buttonExtend_Click(object sender, EventArgs e)
        {
            if(OnShowExtendedView != null)
                OnShowExtendedView();
        }

        private void buttonDoor_Click(object sender, EventArgs e)
        {
            // A new dialog is built for each click and disposed after it closes, because a form
            // shown with ShowDialog is not disposed when it closes.
            FormOpenDoor formOpenDoor = new FormOpenDoor();
            formOpenDoor.NameDoor1 = contatto.NameDoor1;
            formOpenDoor.NameDoor2 = contatto.NameDoor2;
            // A door is offered only when its SIP command string is not empty.
            formOpenDoor.UseDoor1 = !contatto.SipCommandDoor1.Equals("");
            formOpenDoor.UseDoor2 = !contatto.SipCommandDoor2.Equals("");

            if (formOpenDoor.ShowDialog() == DialogResult.Yes)
            {
                // The code is sent only when the dialog returns Yes. Contact 1 sends door 1's
                // code, and any other value sends door 2's.
                string dtmfCode = formOpenDoor.SelectedDtmfContact == Contatto.DtmfContact.DTMF_Contact1 ? 
                    contatto.SipCommandDoor1 : contatto.SipCommandDoor2;
                contatto.sendDTMF(dtmfCode);
            }
            formOpenDoor.Dispose();
        }

        /// <summary>
        /// Disposes the designer container when there is one. The base Form then disposes its child
        /// controls, which include formCallVideo inside panelVideo.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout at 924 x 600. It is a three-column table split 10/80/10 with
        /// six rows at 5, 55, 5, 5, 25 and 5 percent. The logo sits in column 0; the video, camera
        /// label, strip image and call controls sit in the middle column, rows 1 to 4. The inner
        /// grid holds call and hang-up on top, hold and extend below, and the door button spanning
        /// both rows in the third column. The Load handler overwrites most of these sizes.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.panelVideo = new System.Windows.Forms.Panel();
            this.panelCallcontrol = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonCall = new System.Windows.Forms.Button();
            this.buttonHangup = new System.Windows.Forms.Button();
            this.buttonHold = new System.Windows.Forms.Button();
            this.panelCamLabel = new System.Windows.Forms.Panel();
            this.labelCamWindow = new System.Windows.Forms.Label();
            this.panelCallControlLabel = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.buttonExtend = new System.Windows.Forms.Button();
            this.buttonDoor = new System.Windows.Forms.Button();
            this.pictureBoxCallLabel = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanelMain.SuspendLayout();
            this.panelCallcontrol.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelCamLabel.SuspendLayout();
            this.panelCallControlLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCallLabel)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 3;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelMain.Controls.Add(this.pictureBox1, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.panelVideo, 1, 1);
            this.tableLayoutPanelMain.Controls.Add(this.panelCallcontrol, 1, 4);
            this.tableLayoutPanelMain.Controls.Add(this.panelCamLabel, 1, 2);
            this.tableLayoutPanelMain.Controls.Add(this.panelCallControlLabel, 1, 3);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 6;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(924, 600);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // panelVideo
            // 
            this.panelVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelVideo.Location = new System.Drawing.Point(95, 33);
            this.panelVideo.Name = "panelVideo";
            this.panelVideo.Size = new System.Drawing.Size(733, 324);
            this.panelVideo.TabIndex = 2;
            // 
            // panelCallcontrol
            // 
            this.panelCallcontrol.Controls.Add(this.tableLayoutPanel1);
            this.panelCallcontrol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCallcontrol.Location = new System.Drawing.Point(92, 420);
            this.panelCallcontrol.Margin = new System.Windows.Forms.Padding(0);
            this.panelCallcontrol.Name = "panelCallcontrol";
            this.panelCallcontrol.Size = new System.Drawing.Size(739, 150);
            this.panelCallcontrol.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Black;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.34334F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.31332F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.34334F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.buttonCall, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonHangup, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonHold, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonExtend, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonDoor, 2, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(272, 3);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(200, 116);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // buttonCall
            // 
            this.buttonCall.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonCall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCall.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(39, 37, 38);
            this.buttonCall.FlatAppearance.BorderSize = 0;
            this.buttonCall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCall.ForeColor = System.Drawing.Color.White;
            this.buttonCall.Location = new System.Drawing.Point(2, 2);
            this.buttonCall.Margin = new System.Windows.Forms.Padding(2);
            this.buttonCall.Name = "buttonCall";
            this.buttonCall.Size = new System.Drawing.Size(62, 54);
            this.buttonCall.TabIndex = 0;
            this.buttonCall.UseVisualStyleBackColor = true;
            this.buttonCall.Click += new System.EventHandler(this.buttonCall_Click);
            // 
            // buttonHangup
            // 
            this.buttonHangup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonHangup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonHangup.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(39, 37, 38);
            this.buttonHangup.FlatAppearance.BorderSize = 0;
            this.buttonHangup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHangup.ForeColor = System.Drawing.Color.White;
            this.buttonHangup.Location = new System.Drawing.Point(68, 2);
            this.buttonHangup.Margin = new System.Windows.Forms.Padding(2);
            this.buttonHangup.Name = "buttonHangup";
            this.buttonHangup.Size = new System.Drawing.Size(62, 54);
            this.buttonHangup.TabIndex = 1;
            this.buttonHangup.UseVisualStyleBackColor = true;
            this.buttonHangup.Click += new System.EventHandler(this.buttonHangup_Click);
            // 
            // buttonHold
            // 
            this.buttonHold.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonHold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonHold.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(39, 37, 38);
            this.buttonHold.FlatAppearance.BorderSize = 0;
            this.buttonHold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHold.ForeColor = System.Drawing.Color.White;
            this.buttonHold.Location = new System.Drawing.Point(2, 60);
            this.buttonHold.Margin = new System.Windows.Forms.Padding(2);
            this.buttonHold.Name = "buttonHold";
            this.buttonHold.Size = new System.Drawing.Size(62, 54);
            this.buttonHold.TabIndex = 2;
            this.buttonHold.UseVisualStyleBackColor = true;
            this.buttonHold.Click += new System.EventHandler(this.buttonHold_Click);
            // 
            // panelCamLabel
            // 
            this.panelCamLabel.Controls.Add(this.labelCamWindow);
            this.panelCamLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCamLabel.Location = new System.Drawing.Point(95, 363);
            this.panelCamLabel.Name = "panelCamLabel";
            this.panelCamLabel.Size = new System.Drawing.Size(733, 24);
            this.panelCamLabel.TabIndex = 4;
            // 
            // labelCamWindow
            // 
            this.labelCamWindow.BackColor = System.Drawing.Color.Black;
            this.labelCamWindow.ForeColor = System.Drawing.Color.White;
            this.labelCamWindow.Location = new System.Drawing.Point(158, 0);
            this.labelCamWindow.Margin = new System.Windows.Forms.Padding(0);
            this.labelCamWindow.Name = "labelCamWindow";
            this.labelCamWindow.Size = new System.Drawing.Size(100, 23);
            this.labelCamWindow.TabIndex = 3;
            this.labelCamWindow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelCallControlLabel
            // 
            this.panelCallControlLabel.Controls.Add(this.pictureBoxCallLabel);
            this.panelCallControlLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCallControlLabel.Location = new System.Drawing.Point(92, 390);
            this.panelCallControlLabel.Margin = new System.Windows.Forms.Padding(0);
            this.panelCallControlLabel.Name = "panelCallControlLabel";
            this.panelCallControlLabel.Size = new System.Drawing.Size(739, 30);
            this.panelCallControlLabel.TabIndex = 5;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::contatto.Properties.Resources.LOGO_contatto;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Location = new System.Drawing.Point(3, 33);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(86, 50);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // buttonExtend
            // 
            this.buttonExtend.BackgroundImage = global::contatto.Properties.Resources.btn_insteadOfRecord;
            this.buttonExtend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonExtend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonExtend.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(39, 37, 38);
            this.buttonExtend.FlatAppearance.BorderSize = 0;
            this.buttonExtend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonExtend.ForeColor = System.Drawing.Color.White;
            this.buttonExtend.Location = new System.Drawing.Point(68, 60);
            this.buttonExtend.Margin = new System.Windows.Forms.Padding(2);
            this.buttonExtend.Name = "buttonExtend";
            this.buttonExtend.Size = new System.Drawing.Size(62, 54);
            this.buttonExtend.TabIndex = 3;
            this.buttonExtend.UseVisualStyleBackColor = true;
            this.buttonExtend.Click += new System.EventHandler(this.buttonExtend_Click);
            // 
            // buttonDoor
            // 
            this.buttonDoor.BackgroundImage = global::contatto.Properties.Resources.door01_4to6;
            this.buttonDoor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonDoor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonDoor.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(39, 37, 38);
            this.buttonDoor.FlatAppearance.BorderSize = 0;
            this.buttonDoor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDoor.ForeColor = System.Drawing.Color.White;
            this.buttonDoor.Location = new System.Drawing.Point(134, 2);
            this.buttonDoor.Margin = new System.Windows.Forms.Padding(2);
            this.buttonDoor.Name = "buttonDoor";
            this.tableLayoutPanel1.SetRowSpan(this.buttonDoor, 2);
            this.buttonDoor.Size = new System.Drawing.Size(64, 112);
            this.buttonDoor.TabIndex = 4;
            this.buttonDoor.UseVisualStyleBackColor = true;
            this.buttonDoor.Click += new System.EventHandler(this.buttonDoor_Click);
            // 
            // pictureBoxCallLabel
            // 
            this.pictureBoxCallLabel.BackgroundImage = global::contatto.Properties.Resources.Lasche_CallCTRL;
            this.pictureBoxCallLabel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxCallLabel.Location = new System.Drawing.Point(272, 7);
            this.pictureBoxCallLabel.Name = "pictureBoxCallLabel";
            this.pictureBoxCallLabel.Size = new System.Drawing.Size(198, 50);
            this.pictureBoxCallLabel.TabIndex = 0;
            this.pictureBoxCallLabel.TabStop = false;
            // 
            // FormCallReduced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(39, 37, 38);
            this.ClientSize = new System.Drawing.Size(924, 600);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormCallReduced";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FormCallReduced";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormCallReduced_Load);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.panelCallcontrol.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panelCamLabel.ResumeLayout(false);
            this.panelCallControlLabel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCallLabel)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
