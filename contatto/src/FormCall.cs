/*
 * Builds the main call window around a Contatto object. The left side holds the video panel, the
 * speaker volume control, the message log and the call buttons. The right-hand panel hosts five
 * embedded child forms: dial pad, phone book, contact view, contact edit and camera select. The
 * navigation handlers switch between these forms by toggling Visible. The constructor embeds those
 * forms and subscribes to their navigation events and to Contatto's call, line, registration and
 * recording events; most Contatto handlers redraw the log from the active line and call
 * updateButtons, which maps the active LineState to icons loaded from configured paths.
 * FormCall_Load sizes the embedded forms and the 4:3 video window once the layout panels have real
 * sizes, then hands the video geometry and handle to Contatto.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using MyWpfControlLibrary;
using System.Drawing;

namespace contatto
{
    public class FormCall : Form
    {

        /// <summary>
        /// Dial pad view. Its DialBox text is the number buttonCall_Click passes to startCall, and
        /// its keypad presses become DTMF tones during an established call.
        /// </summary>
        FormDialControl formDialControl;
        FormPhoneBook formPhoneBook;

        /// <summary>
        /// These views and the dial pad and phone book above are all children of panelDynamicView;
        /// the navigation handlers below decide which one is visible.
        /// </summary>
        FormContactView formContactView;
        FormContactEdit formContactEdit;
        FormCameraSelect formCameraSelect;

        /// <summary>
        /// Embedded in panelVideo rather than panelDynamicView, so it stays on screen whichever
        /// view the right-hand panel shows.
        /// </summary>
        FormCallVideo formCallVideo;
        /// <summary>
        /// These two stay top-level forms. formIncomingCall is shown modally with ShowDialog when a
        /// call arrives on a line other than the active one; formLineSelect picks the target line
        /// for transfer and join.
        /// </summary>
        FormIncomingCall formIncomingCall;
        FormLineSelect formLineSelect;

        // containerobjekt für die config
        configuration ui_configuration;

        /// <summary>
        /// Call engine shared with the child forms. Every handler below reads the active line's
        /// state from it, so it must be non-null when the constructor subscribes to its events.
        /// </summary>
        Contatto contatto;

        // fortschrittsbalken für die lautstärke des lautsprechers
        ProgressBarEx speakerProgressBar;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelStaticDynamicView;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelStaticSplitter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCamWindows;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCallControl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCallButtons;
        private System.Windows.Forms.TextBox textBoxLog;
        private System.Windows.Forms.Panel panelDynamicView;
        private System.Windows.Forms.Label labelCamWindow;
        private System.Windows.Forms.Button buttonCall;
        private System.Windows.Forms.Button buttonHangup;
        private System.Windows.Forms.Button buttonHold;
        private System.Windows.Forms.Button buttonJoin;
        private System.Windows.Forms.Button buttonTransfer;
        private System.Windows.Forms.Button buttonRecord;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.PictureBox pictureBoxCallControl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panelVideo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelVolumeControl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSpeakerControl;
        private System.Windows.Forms.Label labelSpeakerVolume;
        private System.Windows.Forms.Button buttonSpeakerMinus;
        private System.Windows.Forms.Button buttonSpeakerPlus;
        private System.Windows.Forms.Panel panelProgressSpeaker;
        private System.Windows.Forms.PictureBox pictureBoxSpeaker;
        private System.Windows.Forms.PictureBox pictureBoxSpeakerHead;
        private System.Windows.Forms.Panel panelSpeakerControl;
        private System.Windows.Forms.Panel panelCamLabel;
        private System.Windows.Forms.Panel panelSpeakerPic;

        /// <summary>
        /// Raised by buttonPhoneBook_Click; the handler signature carries no arguments.
        /// </summary>
        public delegate void OnViewPhoneBookHandler ();
        public event OnViewPhoneBookHandler OnViewPhoneBook;

        /// <summary>
        /// Order matters here: InitializeComponent must run first, because the embedded forms are
        /// added to panelDynamicView and panelVideo, which it creates. Any exception is caught at
        /// the end of the constructor; this covers building a child form, loading the no-signal
        /// image and reading an icon path from the configuration. The catch shows the message and
        /// calls Application.Exit.
        /// </summary>
        public FormCall (configuration ui_configuration, Contatto contatto)
        {
            try
            {
                InitializeComponent ();

                // Only created and coloured here; it is placed into panelProgressSpeaker and given
                // its value in FormCall_Load, once that panel has its laid-out size.
                this.speakerProgressBar = new ProgressBarEx ();
                this.speakerProgressBar.ForeColor = Color.FromArgb (151, 78, 1);

                if (ui_configuration==null) {
                    MessageBox.Show ("ui config null");
                }
                this.ui_configuration = ui_configuration;
                this.contatto = contatto;

                // Each embedded view must have TopLevel set to false before it is added to a
                // panel's Controls, since WinForms does not accept a top-level form as a child
                // control.
                this.formDialControl = new FormDialControl (this.ui_configuration);
                this.formDialControl.TopLevel = false;

                this.formPhoneBook = new FormPhoneBook (contatto);
                this.formPhoneBook.TopLevel = false;

                this.formContactView = new FormContactView (contatto);
                this.formContactView.TopLevel = false;

                // The contact editor and the camera selector receive only the phone book, while
                // the dial pad gets the configuration and the other views the whole Contatto
                // object.
                this.formContactEdit = new FormContactEdit (contatto.MyPhoneBook);
                this.formContactEdit.TopLevel = false;

                this.formCameraSelect = new FormCameraSelect (contatto.MyPhoneBook);
                this.formCameraSelect.TopLevel = false;

                this.formCallVideo = new FormCallVideo (contatto);
                this.formCallVideo.TopLevel = false;
                // The relative path begins with a backslash because loadImageFromFile appends it
                // directly to the startup folder without adding a separator.
                this.formCallVideo.MyBackgroundImage = loadImageFromFile ("\\graphics\\videoScreen\\nosignal.jpg");

                // Neither of these is added to a panel; they are only ever shown as separate
                // dialogs.
                this.formIncomingCall = new FormIncomingCall ();

                this.formLineSelect = new FormLineSelect ();

                // Layout is suspended while the six embedded forms are added, so the form lays out
                // once at ResumeLayout instead of after every Add.
                this.SuspendLayout ();

                this.panelDynamicView.Controls.Add (this.formDialControl);
                this.panelDynamicView.Controls.Add (this.formPhoneBook);
                this.panelDynamicView.Controls.Add (this.formContactView);
                this.panelDynamicView.Controls.Add (this.formContactEdit);
                this.panelDynamicView.Controls.Add (this.formCameraSelect);
                this.panelVideo.Controls.Add (this.formCallVideo);

                this.ResumeLayout ();
                // A form added as a child control stays hidden until Visible is set, so the video
                // form is switched on explicitly here.
                this.formCallVideo.Visible = true;

                // Navigation events from the child views; each handler below shows the view the
                // user moves to and hides the ones being left.
                this.formDialControl.OnShowPhoneBook += new FormDialControl.ShowPhoneBookHandler (formDialControl_OnShowPhoneBook);
                this.formDialControl.OnLineButtonClick += new FormDialControl.LineButtonClickHandler (formDialControl_OnLineButtonClick);
                this.formDialControl.OnDialButtonPressed += new FormDialControl.DialButtonPressed (formDialControl_OnDialButtonPressed);


                this.formPhoneBook.OnButtonBackClick += new FormPhoneBook.OnButtonBackHandler (formPhoneBook_OnButtonBackClick);
                this.formPhoneBook.OnSelectionChanged += new FormPhoneBook.SelectionChangedHandler (formPhoneBook_OnSelectionChanged);
                this.formPhoneBook.OnViewContact += new FormPhoneBook.OnViewContactHandler (formPhoneBook_OnViewContact);
                this.formPhoneBook.OnViewNewContactForm += new FormPhoneBook.OnViewNewContactFormHandler (formPhoneBook_OnViewNewContactForm);
                this.formContactView.OnButtonBackClick += new FormContactView.OnButtonBackHandler (formContactView_OnButtonBackClick);
                this.formContactView.OnMakeCall += new FormContactView.OnMakeCallHandler (formContactView_OnMakeCall);
                this.formContactView.OnEditContact += new FormContactView.OnEditContactHandler (formContactView_OnEditContact);
                this.formContactView.OnDeleteContact += new FormContactView.OnDeleteContactHandler (formContactView_OnDeleteContact);

                this.formContactEdit.OnButtonBackClick += new FormContactEdit.OnButtonBackHandler (formContactEdit_OnButtonBackClick);
                this.formContactEdit.OnShowCameraSelection += new FormContactEdit.SelectCameraHandler (formContactEdit_OnShowCameraSelection);

                this.formCameraSelect.OnButtonBackClick += new FormCameraSelect.OnButtonBackHandler (formCameraSelect_OnButtonBackClick);

                // Start on the dial pad. Only three views are set here; contact edit and camera
                // select are hidden anyway because a newly created form starts with Visible false.
                this.formDialControl.Visible = true;
                this.formPhoneBook.Visible = false;
                this.formContactView.Visible = false;

                // initIcons reads ui_configuration, so it runs after that field is assigned. The
                // Contatto subscriptions follow; from then on, engine events can redraw this
                // form's log and buttons.
                this.initIcons ();
                this.contatto.OnInitialized += new Contatto.OnInitializedEventHandler (contatto_OnInitialized);
                this.contatto.OnIncomingCall += new Contatto.OnIncomingCallHandler (contatto_OnIncomingCall);
                this.contatto.OnEstablishedConnection += new Contatto.OnEstablishedConnectionEventHandler (contatto_OnEstablishedConnection);
                this.contatto.OnEstablishedCall += new Contatto.OnEstablishedCallEventHandler (contatto_OnEstablishedCall);
                this.contatto.OnClearedConnection += new Contatto.OnClearedConnectionEventHandler (contatto_OnClearedConnection);
                this.contatto.OnClearedCall += new Contatto.OnClearedCallEventHandler (contatto_OnClearedCall);
                this.contatto.OnLineSwitched += new Contatto.OnLineSwitchedEventHandler (contatto_OnLineSwitched);
                this.contatto.OnRemoteAlerting += new Contatto.RemoteAlertingHandler (contatto_OnRemoteAlerting);
                this.contatto.OnShowCamera += new Contatto.OnShowCameraEventHandler (contatto_OnShowCamera);
                this.contatto.OnShowSipVideo += new Contatto.OnShowSipVideoEventHandler (contatto_OnShowSipVideo);
                this.contatto.OnRegistered += new Contatto.OnRegisteredEventHandler (contatto_OnRegistered);
                this.contatto.OnUnRegistered += new Contatto.OnUnRegisteredEventHandler (contatto_OnUnRegistered);
                this.contatto.OnImportPhoneBook += new Contatto.OnImportPhoneBookHandler (contatto_OnImportPhoneBook);
                this.contatto.OnRecordStop += new Contatto.OnRecordStopHandler (contatto_OnRecordStop);
                this.contatto.OnRecordStart += new Contatto.OnRecortStartHandler (contatto_OnRecordStart);
                this.contatto.OnScreenshotCreated += new Contatto.ScreenshotCreatedHandler (contatto_OnScreenshotCreated);
              }
            catch (Exception e) {
                MessageBox.Show ("FormCall" + e.Message + " " + e.Source);
                Application.Exit ();
            }
        }
        void contatto_OnScreenshotCreated ()
        {
        }

        /// <summary>
        /// The only reaction to a phone book import is asking the phone book view to release its
        /// data binding; no view is switched and the log is not touched.
        /// </summary>
        void contatto_OnImportPhoneBook ()
        {
            this.formPhoneBook.releaseDataBinding ();
        }

        /// <summary>
        /// Exposes the handle of the embedded video form; FormCall_Load passes the same value to
        /// contatto.RemoteVideoHandle.
        /// </summary>
        public int SipVideoHandle { get {return this.formCallVideo.SipVideoHandle;}}

        /// <summary>
        /// Only the caption below the video changes here; unlike contatto_OnShowCamera, no
        /// playVideo call is made.
        /// </summary>
        void contatto_OnShowSipVideo () {
            this.labelCamWindow.Text = "SIP-Video";
        }
        /// <summary>
        /// The record icon is swapped on Contatto's start and stop events, so it follows the
        /// engine's recording state. buttonRecord_Click also resets the icon itself just before
        /// stopping, so on that path the idle icon is set twice.
        /// </summary>
        void contatto_OnRecordStop () {
            this.buttonRecord.BackgroundImage = loadImageFromFile (ui_configuration.CallControl.BtnRecord.icon);
        }

        void contatto_OnRecordStart () {
            this.buttonRecord.BackgroundImage = loadImageFromFile (ui_configuration.CallControl.BtnRecord.iconActive);
        }

        /// <summary>
        /// Plays the camera stream by its URL in the embedded video form and puts the camera's name
        /// in the caption. contatto_OnClearedCall later stops that video and blanks the caption.
        /// </summary>
        void contatto_OnShowCamera (object sender, ShowCameraEventArgs e)
        {
            this.formCallVideo.playVideo (e.Camera.URL);
            this.labelCamWindow.Text = e.Camera.Name;

        }

        /// <summary>
        /// Returning from camera selection copies formCameraSelect.MyContact back into the editor,
        /// so the camera chosen there reaches the contact being edited; the myContact argument is
        /// not used. Only these two views are toggled, because the others are already hidden while
        /// camera selection is open.
        /// </summary>
        void formCameraSelect_OnButtonBackClick (Contact myContact)
        {
            this.formContactEdit.MyEditContact = this.formCameraSelect.MyContact;
            this.formContactEdit.Visible = true;
            this.formCameraSelect.Visible = false;
        }

        /// <summary>
        /// The index is stored as NumberIndex and the contact as MyContact before the selector
        /// becomes visible, so both are in place when it appears; the same contact object returns
        /// through formCameraSelect_OnButtonBackClick.
        /// </summary>
        void formContactEdit_OnShowCameraSelection (int index, Contact myContact)
        {
            this.formCameraSelect.NumberIndex = index;
            this.formCameraSelect.MyContact = myContact;
            this.formCameraSelect.Visible = true;
            this.formContactEdit.Visible = false;

        }

        /// <summary>
        /// Opens the editor without assigning MyEditContact, leaving what it shows up to
        /// FormContactEdit; every other view in panelDynamicView is hidden.
        /// </summary>
        void formPhoneBook_OnViewNewContactForm ()
        {
            this.formContactEdit.Visible = true;
            this.formPhoneBook.Visible = false;
            this.formDialControl.Visible = false;
            this.formContactView.Visible = false;
            this.formCameraSelect.Visible = false;
        }

        /// <summary>
        /// Leaving the editor always returns to the phone book list. This holds whether it was
        /// opened from the list for a new contact or from the contact view for an edit.
        /// </summary>
        void formContactEdit_OnButtonBackClick ()
        {
            this.formPhoneBook.Visible = true;
            this.formContactEdit.Visible = false;
            this.formDialControl.Visible = false;
            this.formContactView.Visible = false;
            this.formCameraSelect.Visible = false;
        }

        /// <summary>
        /// The contact is handed to the editor before the editor becomes visible, so it never shows
        /// without one.
        /// </summary>
        void formContactView_OnEditContact (Contact myContact)
        {
            this.formContactEdit.MyEditContact = myContact;
            this.formContactEdit.Visible = true;
            this.formPhoneBook.Visible = false;
            this.formDialControl.Visible = false;
            this.formContactView.Visible = false;
            this.formCameraSelect.Visible = false;
        }
        /// <summary>
        /// All views are hidden, then deleteContact removes the contact by its ID, and only then is
        /// the phone book shown again.
        /// </summary>
        void formContactView_OnDeleteContact (Contact myContact)
        {
            this.formContactEdit.Visible = false;
            this.formDialControl.Visible = false;
            this.formContactView.Visible = false;
            this.formCameraSelect.Visible = false;
            contatto.MyPhoneBook.deleteContact (myContact.ID);
            this.formPhoneBook.Visible = true;

        }

        /// <summary>
        /// Dialling from a contact reuses the Call button logic with a null sender and null args,
        /// which buttonCall_Click never reads. That method reads DialBox only when the line is
        /// free. If the active line is ringing instead, it accepts that call and the number written
        /// here stays in the dial box.
        /// </summary>
        void formContactView_OnMakeCall (string number)
        {
            this.formDialControl.DialBox.Text = number;
            buttonCall_Click (null, null);
        }

        /// <summary>
        /// Prefix for log lines: the current time in the culture's long time pattern ("T") followed
        /// by a colon and a space. Only contatto_OnInitialized writes it into the log.
        /// </summary>
        string getTimeStamp ()
        {
            return DateTime.Now.ToString ("T") + ": ";
        }

        /// <summary>
        /// Going back from a single contact returns to the list, not to the dial pad.
        /// </summary>
        void formContactView_OnButtonBackClick ()
        {
            this.formPhoneBook.Visible = true;
            this.formDialControl.Visible = false;
            this.formContactEdit.Visible = false;
            this.formContactView.Visible = false;
            this.formCameraSelect.Visible = false;

        }

        /// <summary>
        /// The sender is the WPF ListBox inside the phone book view, hence the
        /// System.Windows.Controls types. A cleared selection gives a null SelectedItem and does
        /// nothing. The cast to Contact requires every item in that list to be a Contact.
        /// </summary>
        void formPhoneBook_OnSelectionChanged (object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            Contact myContact = (Contact) ((System.Windows.Controls.ListBox) sender).SelectedItem;
            if (myContact != null) {
                this.formPhoneBook_OnViewContact (sender, myContact);
            }

        }
        /// <summary>
        /// Shows one contact in the contact view. It is reached from the phone book's own
        /// OnViewContact event and from a change of list selection.
        /// </summary>
        void formPhoneBook_OnViewContact (object sender, Contact myContact)
        {
            this.formContactView.MyContact = myContact;
            this.formContactView.Visible = true;
            this.formDialControl.Visible = false;
            this.formPhoneBook.Visible = false;
            this.formContactEdit.Visible = false;
            this.formCameraSelect.Visible = false;
        }

        /// <summary>
        /// Keypad presses become DTMF tones only while the active line is in EstablishedCall; in
        /// every other state this handler ignores them. The tone sent is the pressed button's Tag,
        /// which must be a string for the cast to succeed.
        /// </summary>
        void formDialControl_OnDialButtonPressed (object sender, EventArgs e)
        {

            if (this.contatto.ActiveLineState.LineState == LineState.EstablishedCall) {
                string tag = (string) ((Button) sender).Tag;
                contatto.sendDTMF (tag);
            }
        }

        void formDialControl_OnLineButtonClick (object sender, EventArgs e)
        {
            Button btn = (Button) sender;
            int lineID = Int32.Parse (btn.Name [btn.Name.Length - 1].ToString ());
            contatto.setActiveLine (lineID);

        }

        /// <summary>
        /// After a line switch the buttons and the log are redrawn from the newly active line, so
        /// the window shows that line's state and history.
        /// </summary>
        void contatto_OnLineSwitched (object sender, LineSwitchedEventArgs e)
        {

            this.updateButtons ();
            string number = this.contatto.ActiveLineState.Number;
            if (number != null) {
                VideoType myType = this.contatto.MyPhoneBook.getVideoTypeByNumber (number);
                if (myType != VideoType.None) {
                }
            }
            // MessageLog is rendered with ToString and replaces the box's text, so the log shows
            // only the history of the line that is now active.
            this.textBoxLog.Text = this.contatto.ActiveLineState.MessageLog.ToString ();
        }

        /// <summary>
        /// Transfer is enabled only when the registration message equals this exact text. Any other
        /// message, including other success wordings, disables it and shows the disabled icon.
        /// updateButtons changes only Enabled on this button, never its icon, so the icon chosen
        /// here remains until the next registration event.
        /// </summary>
        void contatto_OnRegistered (object sender, RegisteredEventArgs e) {

            if (e.Message.Equals ("Registration success: 200 OK")) {
                this.buttonTransfer.Enabled = true;
                this.buttonTransfer.BackgroundImage = loadImageFromFile (ui_configuration.CallControl.BtnTransfer.icon);
            } else {
                this.buttonTransfer.Enabled = false;
                this.buttonTransfer.BackgroundImage = loadImageFromFile (ui_configuration.CallControl.BtnTransfer.iconDisabled);
            }
            

            this.textBoxLog.Text = this.contatto.ActiveLineState.MessageLog.ToString ();

        }

        /// <summary>
        /// Unregistering always disables transfer and shows its disabled icon.
        /// </summary>
        void contatto_OnUnRegistered (object sender, UnRegisteredEventArgs e)
        {
            this.buttonTransfer.Enabled = false;
            this.buttonTransfer.BackgroundImage = loadImageFromFile (ui_configuration.CallControl.BtnTransfer.iconDisabled);
            this.textBoxLog.Text = this.contatto.ActiveLineState.MessageLog.ToString ();
        }
        /// <summary>
        /// The log box is replaced with the active line's full message log rather than appended to;
        /// most Contatto handlers here follow this pattern.
        /// </summary>
        void contatto_OnRemoteAlerting (object sender, RemoteAlertingEventArgs e)
        {
            this.textBoxLog.Text = this.contatto.ActiveLineState.MessageLog.ToString ();
            this.updateButtons ();
        }

        /// <summary>
        /// Besides the usual log and button refresh, a cleared call stops the video and blanks the
        /// camera caption.
        /// </summary>
        void contatto_OnClearedCall (object sender, ClearedCallEventArgs e)
        {
            this.textBoxLog.Text = this.contatto.ActiveLineState.MessageLog.ToString ();
            this.updateButtons ();
            formCallVideo.stopVideo ();
            this.labelCamWindow.Text = "";
        }

        /// <summary>
        /// Connection-level events only refresh the buttons; the log is redrawn by the call-level
        /// handlers.
        /// </summary>
        void contatto_OnClearedConnection (object sender, ClearedConnectionEventArgs e)
        {
            this.updateButtons ();
        }

        void contatto_OnEstablishedCall (object sender, EstablishedCallEventArgs e)
        {
            this.textBoxLog.Text = this.contatto.ActiveLineState.MessageLog.ToString ();
            this.updateButtons ();
        }

        void contatto_OnEstablishedConnection (object sender, EstablishedConnectionEventArgs e)
        {
            this.updateButtons ();
        }

        /// <summary>
        /// Initialization is the one event that appends a timestamped line to the log instead of
        /// replacing the text with the line's message log.
        /// </summary>
        void contatto_OnInitialized (object sender, InitializedEventArgs e)
        {
            this.textBoxLog.Text += getTimeStamp () + e.Message + "\r\n";
            this.updateButtons ();
        }

        /// <summary>
        /// An incoming call on the active line only refreshes the log and buttons; the user answers
        /// it with the Call button, since buttonCall_Click accepts when the state is Incoming. A
        /// call on any other line opens a modal dialog asking whether to replace the current call.
        /// </summary>
        void contatto_OnIncomingCall (object sender, IncomingCallEventArgs e)
        {

            this.textBoxLog.Text = this.contatto.ActiveLineState.MessageLog.ToString ();
            this.updateButtons ();
            if (e.LineID != contatto.ActiveLineID) {
                this.formIncomingCall.MessageText = "Incoming call from " + e.AddressFrom + ".\r\nAccept call and replace your current call?";
                // Yes: the current call is hung up first, then the incoming line becomes active
                // and is accepted, and the dial pad's line indicator is moved to the same line.
                if (this.formIncomingCall.ShowDialog () == DialogResult.Yes) {
                    this.contatto.hangUp ();
                    this.contatto.setActiveLine (e.LineID);
                    this.contatto.acceptCall ();
                    this.formDialControl.setActiveLine (e.LineID);
                } else {
                    // No: the incoming line is made active only long enough to reject the call,
                    // then the line saved in oldID is restored, so the user stays on the call they
                    // had.
                    int oldID = this.contatto.ActiveLineID;
                    this.contatto.setActiveLine (e.LineID);
                    this.contatto.rejectCall ();
                    this.contatto.setActiveLine (oldID);
                }
            }

        }

        /// <summary>
        /// Maps the active line's state to button icons. Not every case sets every button: Incoming
        /// leaves Hold untouched, and only LineFree touches Record. Transfer's Enabled flag changes
        /// only for LineFree (off) and EstablishedConnection (on). A state not listed leaves every
        /// button as it was. Each call loads the images from disk again through loadImageFromFile.
        /// </summary>
        private void updateButtons ()
        {
            switch (this.contatto.ActiveLineState.LineState) {
                case LineState.LineFree:
                    this.buttonCall.BackgroundImage = loadImageFromFile (ui_configuration.CallControl.BtnCall.icon);
                    this.buttonHangup.BackgroundImage = loadImageFromFile (ui_configuration.CallControl.BtnHangup.iconDisabled);
                    this.buttonHold.BackgroundImage = loadImageFromFile (ui_configuration.CallControl.BtnHold.icon);
                    // The record icon is reset only when recording is offered; otherwise
                    // FormCall_VisibleChanged keeps the button on its disabled icon.
                    if (contatto.UseRecordButton) {
                        this.buttonRecord.BackgroundImage = loadImageFromFile (ui_configuration.CallControl.BtnRecord.icon);
                    }
                    this.buttonTransfer.Enabled = false;
                    break;

                case LineState.Incoming:
                    this.buttonCall.BackgroundImage = loadImageFromFile (ui_configuration.CallControl.BtnCall.iconActive);
                    this.buttonHangup.BackgroundImage = loadImageFromFile (ui_configuration.CallControl.BtnHangup.icon);
                    break;

                case LineState.EstablishedCall:
                    this.buttonCall.BackgroundImage = loadImageFromFile (ui_configuration.CallControl.BtnCall.iconDisabled);
                    this.buttonHangup.BackgroundImage = loadImageFromFile (ui_configuration.CallControl.BtnHangup.icon);
                    this.buttonHold.BackgroundImage = loadImageFromFile (ui_configuration.CallControl.BtnHold.icon);
                    break;

                case LineState.EstablishedConnection:
                    this.buttonCall.BackgroundImage = loadImageFromFile (ui_configuration.CallControl.BtnCall.iconDisabled);
                    this.buttonHangup.BackgroundImage = loadImageFromFile (ui_configuration.CallControl.BtnHangup.icon);
                    this.buttonHold.BackgroundImage = loadImageFromFile (ui_configuration.CallControl.BtnHold.icon);
                    this.buttonTransfer.Enabled = true;
                    break;

                case LineState.Calling:
                    this.buttonCall.BackgroundImage = loadImageFromFile (ui_configuration.CallControl.BtnCall.iconActive);
                    this.buttonHangup.BackgroundImage = loadImageFromFile (ui_configuration.CallControl.BtnHangup.icon);
                    this.buttonHold.BackgroundImage = loadImageFromFile (ui_configuration.CallControl.BtnHold.icon);
                    break;

                case LineState.OnHold:
                    this.buttonCall.BackgroundImage = loadImageFromFile (ui_configuration.CallControl.BtnCall.iconDisabled);
                    this.buttonHangup.BackgroundImage = loadImageFromFile (ui_configuration.CallControl.BtnHangup.icon);
                    this.buttonHold.BackgroundImage = loadImageFromFile (ui_configuration.CallControl.BtnHold.iconActive);
                    break;

            }
        }

        /// <summary>
        /// Sets the idle-state icons once during construction. Transfer starts on its disabled
        /// icon, in line with Enabled = false from InitializeComponent.
        /// </summary>
        private void initIcons ()
        {
            this.buttonCall.BackgroundImage = loadImageFromFile (ui_configuration.CallControl.BtnCall.icon);
            this.buttonHangup.BackgroundImage = loadImageFromFile (ui_configuration.CallControl.BtnHangup.iconDisabled);
            this.buttonHold.BackgroundImage = loadImageFromFile (ui_configuration.CallControl.BtnHold.icon);
            this.buttonJoin.BackgroundImage = loadImageFromFile (ui_configuration.CallControl.BtnJoin.icon);
            this.buttonTransfer.BackgroundImage = loadImageFromFile (ui_configuration.CallControl.BtnTransfer.iconDisabled);
            this.buttonRecord.BackgroundImage = loadImageFromFile (ui_configuration.CallControl.BtnRecord.icon);
        }

        /// <summary>
        /// Configuration paths are appended to the startup folder with no separator, so they must
        /// begin with a backslash, like the no-signal image path in the constructor; GetFullPath
        /// then normalises the combined path. Image.FromFile throws if the file is missing or is
        /// not a readable image. In the constructor that ends the application; in FormCall_Load it
        /// shows a message box.
        /// </summary>
        private Image loadImageFromFile (string path)
        {
            return Image.FromFile (System.IO.Path.GetFullPath (Application.StartupPath + path));
        }

        /// <summary>
        /// Returning to the dial pad from the phone book also empties the dial box.
        /// </summary>
        void formPhoneBook_OnButtonBackClick () {
            this.formDialControl.DialBox.Text = "";
            this.formDialControl.Visible = true;
            this.formPhoneBook.Visible = false;
            this.formContactView.Visible = false;
            this.formContactEdit.Visible = false;
            this.formCameraSelect.Visible = false;

        }

        /// <summary>
        /// Opening the phone book leaves the dial box text alone; only the back button from the
        /// list clears it.
        /// </summary>
        void formDialControl_OnShowPhoneBook (object sender, EventArgs e) {
            this.formPhoneBook.Visible = true;
            this.formDialControl.Visible = false;
            this.formContactView.Visible = false;
            this.formContactEdit.Visible = false;
            this.formCameraSelect.Visible = false;
        }

        private void button1_Click (object sender, EventArgs e) {

        }

        /// <summary>
        /// The event is raised only when a handler is attached, because invoking a null delegate
        /// would throw NullReferenceException.
        /// </summary>
        private void buttonPhoneBook_Click (object sender, EventArgs e) {
            if (this.OnViewPhoneBook != null) {
                this.OnViewPhoneBook ();
            }

        }

        /// <summary>
        /// Picks the largest fixed video size whose width fits the panel, testing from the largest
        /// down. A 600-pixel-wide panel fails 704 and 640, passes 512, and gets 512 x 416; anything
        /// narrower than 512 gets 352 x 288.
        /// </summary>
        private Rectangle getScreenVideoResolution () {
            Rectangle videoRect = new Rectangle ();
            int availableWidth = this.panelVideo.Width;

            if (availableWidth >= 704) {
                videoRect.Width = 704;
                videoRect.Height = 576;
            } else if (availableWidth >= 640) {
                videoRect.Width = 640;
                videoRect.Height = 480;
            } else if (availableWidth >= 512) {
                videoRect.Width = 512;
                videoRect.Height = 416;
            } else {
                videoRect.Width = 352;
                videoRect.Height = 288;
            }
            return videoRect;
        }


        /// <summary>
        /// The orientation test compares width to height against 4:3 using only integer
        /// multiplication. For the 373 x 326 panel, 373 * 3 = 1119 is not greater than 326 * 4 =
        /// 1304, so the else branch keeps the full width and derives the height.
        /// </summary>
        private Rectangle getVideoWindowSize () {
            Rectangle videoRect = new Rectangle ();
            // wenn das video-panel hochkant ist, soll das videofenster waagerecht sein
            // und umgekehrt
            if (this.panelVideo.Width * 3 > this.panelVideo.Height * 4) {
                videoRect.Height = this.panelVideo.Height;
                // The 4:3 width is derived from the height with integer division, which truncates
                // before multiplying. For a 480 x 326 panel: 326 / 3 = 108, and 108 * 4 = 432.
                videoRect.Width = videoRect.Height / 3 * 4;
            } else {
                videoRect.Width = this.panelVideo.Width;
                // Here the panel is at most 4:3, so the width is used whole and the height is
                // derived. For a 373 x 326 panel: 373 / 4 = 93, and 93 * 3 = 279.
                videoRect.Height = videoRect.Width / 4 * 3;
            }
            return videoRect;
        }

        /// <summary>
        /// Sizing happens in Load rather than in the constructor, because the docked layout panels
        /// have their real sizes only when the form is about to appear. Every embedded view is set
        /// to the full size of panelDynamicView. Failures here only show a message box, and the
        /// form still opens.
        /// </summary>
        private void FormCall_Load (object sender, EventArgs e) {
            try {

                this.formDialControl.Width = this.panelDynamicView.Width;
                this.formDialControl.Height = this.panelDynamicView.Height;

                this.formPhoneBook.Width = this.panelDynamicView.Width;
                this.formPhoneBook.Height = this.panelDynamicView.Height;

                this.formContactView.Width = this.panelDynamicView.Width;
                this.formContactView.Height = this.panelDynamicView.Height;

                this.formContactEdit.Width = this.panelDynamicView.Width;
                this.formContactEdit.Height = this.panelDynamicView.Height;

                this.formCameraSelect.Width = this.panelDynamicView.Width;
                this.formCameraSelect.Height = this.panelDynamicView.Height;

                Rectangle videoRect = getVideoWindowSize ();
                this.formCallVideo.Width = videoRect.Width;
                this.formCallVideo.Height = videoRect.Height;
                // Centring uses integer halves. With a 373 x 326 panel and a 373 x 279 window,
                // Left = 186 - 186 = 0 and Top = 163 - 139 = 24.
                this.formCallVideo.Left = this.panelVideo.Width / 2 - this.formCallVideo.Width / 2;
                this.formCallVideo.Top = this.panelVideo.Height / 2 - this.formCallVideo.Height / 2;

                // The caption label takes the video window's width and left edge, so it sits
                // directly under the video at the caption panel's height.
                this.labelCamWindow.Width = videoRect.Width;
                this.labelCamWindow.Height = this.panelCamLabel.Height;
                this.labelCamWindow.Left = this.formCallVideo.Left;

                // initSize runs after the video form has its final size and position. VideoRect
                // and SipVideoHandle are read only afterwards, so Contatto receives the geometry
                // of the resized window.
                this.formCallVideo.initSize ();

                this.contatto.ScreenShotArea = this.formCallVideo.VideoRect;
                this.contatto.RemoteVideoHandle = this.formCallVideo.SipVideoHandle;
                // Contatto also gets the plain 4:3 width and height; for the 373 x 326 panel that
                // is 373 x 279.
                this.contatto.VideoHeight = videoRect.Height;
                this.contatto.VideoWidth = videoRect.Width;

                // The speaker control table is pinned to the top-left corner of its panel and
                // stretched to the panel's width.
                this.tableLayoutPanelSpeakerControl.Width = this.panelSpeakerControl.Width;
                this.tableLayoutPanelSpeakerControl.Left = 0;
                this.tableLayoutPanelSpeakerControl.Top = 0;



                this.speakerProgressBar.BackColor = Color.Black;
                // The bar and the label start from Contatto's current volume; the label shows it
                // as a percentage, so 50 becomes "50 %".
                this.speakerProgressBar.Value = contatto.SpeakerVolume;

                this.labelSpeakerVolume.Text = contatto.SpeakerVolume.ToString () + " %";
                this.speakerProgressBar.Margin = new Padding (0);

                // The progress bar joins its panel only now. It keeps a 3-pixel gap on each side
                // (Left 3, Width minus 6), so a 139-pixel panel gives a 133-pixel bar, and it is
                // centred vertically with integer halves.
                this.panelProgressSpeaker.Controls.Add (this.speakerProgressBar);
                this.speakerProgressBar.Left = 3;
                this.speakerProgressBar.Width = this.panelProgressSpeaker.Width - 6;
                this.speakerProgressBar.Top = this.panelProgressSpeaker.Height / 2 - this.speakerProgressBar.Height / 2;

                this.pictureBoxSpeaker.Height = this.panelSpeakerPic.Height;
                // The speaker picture keeps a 3:4 width-to-height ratio using integer division. A
                // 17-pixel-high panel gives 17 / 4 = 4, times 3 = 12 pixels wide. With a
                // 36-pixel-wide panel, Left = 36 - 12 - 3 = 21, which right-aligns it with a
                // 3-pixel margin.
                this.pictureBoxSpeaker.Width = this.pictureBoxSpeaker.Height / 4 * 3;
                this.pictureBoxSpeaker.Top = 0;
                this.pictureBoxSpeaker.Left = this.panelSpeakerPic.Width-this.pictureBoxSpeaker.Width-3;

            } catch (Exception ex) {
                MessageBox.Show (ex.Message);
            }
        }

        private void FormCall_Shown (object sender, EventArgs e) {

        }

        /// <summary>
        /// Hang up acts on the active line and empties the dial box. The buttons are not redrawn
        /// here; that happens in the Contatto handlers such as contatto_OnClearedCall.
        /// </summary>
        private void buttonHangup_Click (object sender, EventArgs e) {
            getTimeStamp ();
            this.contatto.hangUp ();
            this.formDialControl.DialBox.Clear ();
        }

        /// <summary>
        /// Pressing Call always brings back the dial pad and clears the log before looking at the
        /// line state; in a state other than free or incoming, that reset is all that happens.
        /// </summary>
        private void buttonCall_Click (object sender, EventArgs e) {
            this.formDialControl.Visible = true;
            this.formPhoneBook.Visible = false;
            this.formContactView.Visible = false;
            this.formContactEdit.Visible = false;
            this.formCameraSelect.Visible = false;
            this.textBoxLog.Clear ();

            // Free line: the dial box text is copied before the box is cleared, and startCall gets
            // the copy; an empty box passes an empty string.
            if (this.contatto.ActiveLineState.LineState == LineState.LineFree) {
                string number = this.formDialControl.DialBox.Text;
                this.formDialControl.DialBox.Clear ();
                this.contatto.startCall (number);
            } else if (this.contatto.ActiveLineState.LineState == LineState.Incoming) {
                this.contatto.acceptCall ();
            }

        }

        /// <summary>
        /// Hold toggles between holding and retrieving; the buttons are redrawn straight away from
        /// the state Contatto reports after the call.
        /// </summary>
        private void buttonHold_Click (object sender, EventArgs e) {
            this.contatto.holdRetrieveCurrentCall ();
            this.updateButtons ();
        }

        /// <summary>
        /// viewDialog gets every line state and the active line ID, and the target is read from
        /// formLineSelect.SelectedLine as soon as viewDialog returns.
        /// </summary>
        private void buttonTransfer_Click (object sender, EventArgs e) {
            this.formLineSelect.viewDialog (contatto.LineStates, contatto.ActiveLineID, "Please select the target line for the call transfer:");
            this.contatto.transferCall (this.formLineSelect.SelectedLine);
        }

        /// <summary>
        /// Runs on both show and hide. Hiding resets the right-hand panel to the dial pad with an
        /// empty dial box, so the window reopens there. In both cases the record button is enabled
        /// or disabled from contatto.UseRecordButton, with the matching icon.
        /// </summary>
        private void FormCall_VisibleChanged (object sender, EventArgs e) {
            if(!this.Visible) {
                this.formDialControl.Visible = true;
                this.formPhoneBook.Visible = false;
                this.formContactView.Visible = false;
                this.formContactEdit.Visible = false;
                this.formDialControl.DialBox.Text = "";
                this.formCameraSelect.Visible = false;
            }
            if (contatto.UseRecordButton) {
                this.buttonRecord.BackgroundImage = loadImageFromFile (ui_configuration.CallControl.BtnRecord.icon);
                this.buttonRecord.Enabled = true;
            } else {
                this.buttonRecord.BackgroundImage = loadImageFromFile (ui_configuration.CallControl.BtnRecord.iconDisabled);
                this.buttonRecord.Enabled = false;
            }

        }

        /// <summary>
        /// Each press changes the volume by 10. The bar and the label then read the value back from
        /// contatto.SpeakerVolume, so they show whatever that property returns after the change.
        /// </summary>
        private void buttonSpeakerPlus_Click (object sender, EventArgs e) {
            contatto.SpeakerVolume += 10;
            this.speakerProgressBar.Value = contatto.SpeakerVolume;
            this.labelSpeakerVolume.Text = contatto.SpeakerVolume.ToString () + " %";
        }

        private void buttonSpeakerMinus_Click (object sender, EventArgs e) {
            contatto.SpeakerVolume -= 10;
            this.speakerProgressBar.Value = contatto.SpeakerVolume;
            this.labelSpeakerVolume.Text = contatto.SpeakerVolume.ToString () + " %";
        }

        /// <summary>
        /// Same pattern as transfer: the line chosen in the dialog is joined to the call on the
        /// active line.
        /// </summary>
        private void buttonJoin_Click (object sender, EventArgs e) {
            this.formLineSelect.viewDialog (contatto.LineStates, contatto.ActiveLineID, "Please select the line ID you want to join with the current line:");
            this.contatto.joinToCurrentCall (this.formLineSelect.SelectedLine);
        }

        /// <summary>
        /// Starting leaves the icon change to contatto_OnRecordStart; stopping resets the icon here
        /// before stopRecording is called.
        /// </summary>
        private void buttonRecord_Click (object sender, EventArgs e) {
            if (!contatto.IsRecording) {
                contatto.startRecording ();
            } else {
                this.buttonRecord.BackgroundImage = loadImageFromFile (ui_configuration.CallControl.BtnRecord.icon);
                contatto.stopRecording ();
            }
        }

        /// <summary>
        /// Disposes the components container when disposing, then lets the base Form dispose its
        /// controls, including the views embedded in the panels.
        /// </summary>
        protected override void Dispose (bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }

        /// <summary>
        /// Builds the control tree: a two-column table splits the window into the fixed left side
        /// (video and call control) and panelDynamicView on the right. Each container suspends
        /// layout while its children are added and resumes at the end without an immediate pass, so
        /// the whole tree is laid out together.
        /// </summary>
        private void InitializeComponent () {
            this.tableLayoutPanelStaticDynamicView = new System.Windows.Forms.TableLayoutPanel ();
            this.tableLayoutPanelStaticSplitter = new System.Windows.Forms.TableLayoutPanel ();
            this.tableLayoutPanelCamWindows = new System.Windows.Forms.TableLayoutPanel ();
            this.tableLayoutPanelVolumeControl = new System.Windows.Forms.TableLayoutPanel ();
            this.panelSpeakerControl = new System.Windows.Forms.Panel ();
            this.tableLayoutPanelSpeakerControl = new System.Windows.Forms.TableLayoutPanel ();
            this.labelSpeakerVolume = new System.Windows.Forms.Label ();
            this.buttonSpeakerMinus = new System.Windows.Forms.Button ();
            this.buttonSpeakerPlus = new System.Windows.Forms.Button ();
            this.panelProgressSpeaker = new System.Windows.Forms.Panel ();
            this.pictureBoxSpeakerHead = new System.Windows.Forms.PictureBox ();
            this.panelSpeakerPic = new System.Windows.Forms.Panel ();
            this.pictureBoxSpeaker = new System.Windows.Forms.PictureBox ();
            this.pictureBox1 = new System.Windows.Forms.PictureBox ();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox ();
            this.panelVideo = new System.Windows.Forms.Panel ();
            this.panelCamLabel = new System.Windows.Forms.Panel ();
            this.labelCamWindow = new System.Windows.Forms.Label ();
            this.tableLayoutPanelCallControl = new System.Windows.Forms.TableLayoutPanel ();
            this.tableLayoutPanelCallButtons = new System.Windows.Forms.TableLayoutPanel ();
            this.buttonCall = new System.Windows.Forms.Button ();
            this.buttonHangup = new System.Windows.Forms.Button ();
            this.buttonHold = new System.Windows.Forms.Button ();
            this.buttonJoin = new System.Windows.Forms.Button ();
            this.buttonTransfer = new System.Windows.Forms.Button ();
            this.buttonRecord = new System.Windows.Forms.Button ();
            this.panel1 = new System.Windows.Forms.Panel ();
            this.panel2 = new System.Windows.Forms.Panel ();
            this.textBoxLog = new System.Windows.Forms.TextBox ();
            this.pictureBox2 = new System.Windows.Forms.PictureBox ();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel ();
            this.pictureBoxCallControl = new System.Windows.Forms.PictureBox ();
            this.pictureBox3 = new System.Windows.Forms.PictureBox ();
            this.label1 = new System.Windows.Forms.Label ();
            this.label2 = new System.Windows.Forms.Label ();
            this.label3 = new System.Windows.Forms.Label ();
            this.label4 = new System.Windows.Forms.Label ();
            this.panelDynamicView = new System.Windows.Forms.Panel ();
            this.tableLayoutPanelStaticDynamicView.SuspendLayout ();
            this.tableLayoutPanelStaticSplitter.SuspendLayout ();
            this.tableLayoutPanelCamWindows.SuspendLayout ();
            this.tableLayoutPanelVolumeControl.SuspendLayout ();
            this.panelSpeakerControl.SuspendLayout ();
            this.tableLayoutPanelSpeakerControl.SuspendLayout ();
            ((System.ComponentModel.ISupportInitialize) (this.pictureBoxSpeakerHead)).BeginInit ();
            this.panelSpeakerPic.SuspendLayout ();
            ((System.ComponentModel.ISupportInitialize) (this.pictureBoxSpeaker)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize) (this.pictureBox1)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize) (this.pictureBoxLogo)).BeginInit ();
            this.panelCamLabel.SuspendLayout ();
            this.tableLayoutPanelCallControl.SuspendLayout ();
            this.tableLayoutPanelCallButtons.SuspendLayout ();
            ((System.ComponentModel.ISupportInitialize) (this.pictureBox2)).BeginInit ();
            this.tableLayoutPanel1.SuspendLayout ();
            ((System.ComponentModel.ISupportInitialize) (this.pictureBoxCallControl)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize) (this.pictureBox3)).BeginInit ();
            this.SuspendLayout ();
            // 
            // tableLayoutPanelStaticDynamicView
            // 
            this.tableLayoutPanelStaticDynamicView.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelStaticDynamicView.ColumnCount = 2;
            // The 67.5 / 32.5 percent split of the 924-pixel width gives about 623 pixels for the
            // left side and 301 for panelDynamicView, matching the sizes set further down.
            this.tableLayoutPanelStaticDynamicView.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle (System.Windows.Forms.SizeType.Percent, 67.5F));
            this.tableLayoutPanelStaticDynamicView.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle (System.Windows.Forms.SizeType.Percent, 32.5F));
            this.tableLayoutPanelStaticDynamicView.Controls.Add (this.tableLayoutPanelStaticSplitter, 0, 0);
            this.tableLayoutPanelStaticDynamicView.Controls.Add (this.panelDynamicView, 1, 0);
            this.tableLayoutPanelStaticDynamicView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelStaticDynamicView.Location = new System.Drawing.Point (0, 0);
            this.tableLayoutPanelStaticDynamicView.Margin = new System.Windows.Forms.Padding (0);
            this.tableLayoutPanelStaticDynamicView.Name = "tableLayoutPanelStaticDynamicView";
            this.tableLayoutPanelStaticDynamicView.RowCount = 1;
            this.tableLayoutPanelStaticDynamicView.RowStyles.Add (new System.Windows.Forms.RowStyle (System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelStaticDynamicView.RowStyles.Add (new System.Windows.Forms.RowStyle (System.Windows.Forms.SizeType.Absolute, 720F));
            this.tableLayoutPanelStaticDynamicView.Size = new System.Drawing.Size (924, 600);
            this.tableLayoutPanelStaticDynamicView.TabIndex = 0;
            // 
            // tableLayoutPanelStaticSplitter
            // 
            this.tableLayoutPanelStaticSplitter.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelStaticSplitter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLayoutPanelStaticSplitter.ColumnCount = 1;
            this.tableLayoutPanelStaticSplitter.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle (System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelStaticSplitter.Controls.Add (this.tableLayoutPanelCamWindows, 0, 0);
            this.tableLayoutPanelStaticSplitter.Controls.Add (this.tableLayoutPanelCallControl, 0, 1);
            this.tableLayoutPanelStaticSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelStaticSplitter.Location = new System.Drawing.Point (0, 0);
            this.tableLayoutPanelStaticSplitter.Margin = new System.Windows.Forms.Padding (0);
            this.tableLayoutPanelStaticSplitter.Name = "tableLayoutPanelStaticSplitter";
            this.tableLayoutPanelStaticSplitter.RowCount = 2;
            // The left side is split vertically 68 / 32: of 600 pixels, 408 go to the video area
            // and 192 to the call control area.
            this.tableLayoutPanelStaticSplitter.RowStyles.Add (new System.Windows.Forms.RowStyle (System.Windows.Forms.SizeType.Percent, 68F));
            this.tableLayoutPanelStaticSplitter.RowStyles.Add (new System.Windows.Forms.RowStyle (System.Windows.Forms.SizeType.Percent, 32F));
            this.tableLayoutPanelStaticSplitter.Size = new System.Drawing.Size (623, 600);
            this.tableLayoutPanelStaticSplitter.TabIndex = 0;
            // 
            // tableLayoutPanelCamWindows
            // 
            this.tableLayoutPanelCamWindows.ColumnCount = 5;
            // Columns of 3 / 30 / 4 / 60 / 3 percent: column 1 holds the logo and the volume
            // control, column 3 the video, and 60 percent of 623 gives panelVideo its 373-pixel
            // width.
            this.tableLayoutPanelCamWindows.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle (System.Windows.Forms.SizeType.Percent, 3F));
            this.tableLayoutPanelCamWindows.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle (System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelCamWindows.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle (System.Windows.Forms.SizeType.Percent, 4F));
            this.tableLayoutPanelCamWindows.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle (System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanelCamWindows.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle (System.Windows.Forms.SizeType.Percent, 3F));
            this.tableLayoutPanelCamWindows.Controls.Add (this.tableLayoutPanelVolumeControl, 1, 2);
            this.tableLayoutPanelCamWindows.Controls.Add (this.pictureBox1, 4, 0);
            this.tableLayoutPanelCamWindows.Controls.Add (this.pictureBoxLogo, 1, 1);
            this.tableLayoutPanelCamWindows.Controls.Add (this.panelVideo, 3, 1);
            this.tableLayoutPanelCamWindows.Controls.Add (this.panelCamLabel, 3, 3);
            this.tableLayoutPanelCamWindows.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelCamWindows.Location = new System.Drawing.Point (0, 0);
            this.tableLayoutPanelCamWindows.Margin = new System.Windows.Forms.Padding (0);
            this.tableLayoutPanelCamWindows.Name = "tableLayoutPanelCamWindows";
            this.tableLayoutPanelCamWindows.RowCount = 5;
            // Rows of 8 / 40 / 40 / 5 / 7 percent of 408: panelVideo spans rows 1 and 2 (80
            // percent, 326 pixels), and the 5 percent row (20 pixels) holds the camera caption
            // panel.
            this.tableLayoutPanelCamWindows.RowStyles.Add (new System.Windows.Forms.RowStyle (System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanelCamWindows.RowStyles.Add (new System.Windows.Forms.RowStyle (System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanelCamWindows.RowStyles.Add (new System.Windows.Forms.RowStyle (System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanelCamWindows.RowStyles.Add (new System.Windows.Forms.RowStyle (System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanelCamWindows.RowStyles.Add (new System.Windows.Forms.RowStyle (System.Windows.Forms.SizeType.Percent, 7F));
            this.tableLayoutPanelCamWindows.Size = new System.Drawing.Size (623, 408);
            this.tableLayoutPanelCamWindows.TabIndex = 0;
            // 
            // tableLayoutPanelVolumeControl
            // 
            this.tableLayoutPanelVolumeControl.ColumnCount = 2;
            this.tableLayoutPanelVolumeControl.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle (System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanelVolumeControl.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle (System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelVolumeControl.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle (System.Windows.Forms.SizeType.Absolute, 20F));
            // Only the lower row of this table holds a control; the speaker block fills its
            // lower-left cell.
            this.tableLayoutPanelVolumeControl.Controls.Add (this.panelSpeakerControl, 0, 1);
            this.tableLayoutPanelVolumeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelVolumeControl.Location = new System.Drawing.Point (18, 195);
            this.tableLayoutPanelVolumeControl.Margin = new System.Windows.Forms.Padding (0);
            this.tableLayoutPanelVolumeControl.Name = "tableLayoutPanelVolumeControl";
            this.tableLayoutPanelVolumeControl.RowCount = 2;
            this.tableLayoutPanelVolumeControl.RowStyles.Add (new System.Windows.Forms.RowStyle (System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelVolumeControl.RowStyles.Add (new System.Windows.Forms.RowStyle (System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelVolumeControl.Size = new System.Drawing.Size (186, 163);
            this.tableLayoutPanelVolumeControl.TabIndex = 7;
            // 
            // panelSpeakerControl
            // 
            this.panelSpeakerControl.Controls.Add (this.tableLayoutPanelSpeakerControl);
            this.panelSpeakerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSpeakerControl.Location = new System.Drawing.Point (0, 81);
            this.panelSpeakerControl.Margin = new System.Windows.Forms.Padding (0);
            this.panelSpeakerControl.Name = "panelSpeakerControl";
            this.panelSpeakerControl.Size = new System.Drawing.Size (139, 82);
            this.panelSpeakerControl.TabIndex = 1;
            // 
            // tableLayoutPanelSpeakerControl
            // 
            this.tableLayoutPanelSpeakerControl.ColumnCount = 3;
            this.tableLayoutPanelSpeakerControl.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle (System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelSpeakerControl.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle (System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelSpeakerControl.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle (System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelSpeakerControl.Controls.Add (this.labelSpeakerVolume, 1, 3);
            this.tableLayoutPanelSpeakerControl.Controls.Add (this.buttonSpeakerMinus, 0, 3);
            this.tableLayoutPanelSpeakerControl.Controls.Add (this.buttonSpeakerPlus, 2, 3);
            this.tableLayoutPanelSpeakerControl.Controls.Add (this.panelProgressSpeaker, 0, 2);
            this.tableLayoutPanelSpeakerControl.Controls.Add (this.pictureBoxSpeakerHead, 0, 1);
            this.tableLayoutPanelSpeakerControl.Controls.Add (this.panelSpeakerPic, 2, 1);
            this.tableLayoutPanelSpeakerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelSpeakerControl.Location = new System.Drawing.Point (0, 0);
            this.tableLayoutPanelSpeakerControl.Margin = new System.Windows.Forms.Padding (0);
            this.tableLayoutPanelSpeakerControl.Name = "tableLayoutPanelSpeakerControl";
            this.tableLayoutPanelSpeakerControl.RowCount = 4;
            this.tableLayoutPanelSpeakerControl.RowStyles.Add (new System.Windows.Forms.RowStyle (System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelSpeakerControl.RowStyles.Add (new System.Windows.Forms.RowStyle (System.Windows.Forms.SizeType.Percent, 33.33333F));
            // Row 2 uses the default RowStyle, which sizes to its content. The 30-pixel progress
            // panel keeps its height, and the three percentage rows share the remaining 52 pixels,
            // about 17 each.
            this.tableLayoutPanelSpeakerControl.RowStyles.Add (new System.Windows.Forms.RowStyle ());
            this.tableLayoutPanelSpeakerControl.RowStyles.Add (new System.Windows.Forms.RowStyle (System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelSpeakerControl.Size = new System.Drawing.Size (139, 82);
            this.tableLayoutPanelSpeakerControl.TabIndex = 0;
            // 
            // labelSpeakerVolume
            // 
            this.labelSpeakerVolume.BackColor = System.Drawing.Color.Black;
            this.labelSpeakerVolume.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSpeakerVolume.ForeColor = System.Drawing.Color.White;
            this.labelSpeakerVolume.Location = new System.Drawing.Point (37, 67);
            this.labelSpeakerVolume.Margin = new System.Windows.Forms.Padding (3);
            this.labelSpeakerVolume.Name = "labelSpeakerVolume";
            this.labelSpeakerVolume.Size = new System.Drawing.Size (63, 12);
            this.labelSpeakerVolume.TabIndex = 0;
            this.labelSpeakerVolume.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonSpeakerMinus
            // 
            this.buttonSpeakerMinus.BackgroundImage = global::contatto.Properties.Resources.btn_minusQuad_deleteLine;
            this.buttonSpeakerMinus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonSpeakerMinus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonSpeakerMinus.FlatAppearance.BorderSize = 0;
            this.buttonSpeakerMinus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSpeakerMinus.ForeColor = System.Drawing.Color.White;
            this.buttonSpeakerMinus.Location = new System.Drawing.Point (3, 67);
            this.buttonSpeakerMinus.Name = "buttonSpeakerMinus";
            this.buttonSpeakerMinus.Size = new System.Drawing.Size (28, 12);
            this.buttonSpeakerMinus.TabIndex = 1;
            this.buttonSpeakerMinus.UseVisualStyleBackColor = true;
            // The volume buttons are wired here to the handlers that step the volume by 10.
            this.buttonSpeakerMinus.Click += new System.EventHandler (this.buttonSpeakerMinus_Click);
            // 
            // buttonSpeakerPlus
            // 
            this.buttonSpeakerPlus.BackgroundImage = global::contatto.Properties.Resources.btn_plusQuad_addNewLine1;
            this.buttonSpeakerPlus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonSpeakerPlus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonSpeakerPlus.FlatAppearance.BorderSize = 0;
            this.buttonSpeakerPlus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSpeakerPlus.ForeColor = System.Drawing.Color.White;
            this.buttonSpeakerPlus.Location = new System.Drawing.Point (106, 67);
            this.buttonSpeakerPlus.Name = "buttonSpeakerPlus";
            this.buttonSpeakerPlus.Size = new System.Drawing.Size (30, 12);
            this.buttonSpeakerPlus.TabIndex = 2;
            this.buttonSpeakerPlus.UseVisualStyleBackColor = true;
            this.buttonSpeakerPlus.Click += new System.EventHandler (this.buttonSpeakerPlus_Click);
            // 
            // panelProgressSpeaker
            // 
            this.tableLayoutPanelSpeakerControl.SetColumnSpan (this.panelProgressSpeaker, 3);
            this.panelProgressSpeaker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelProgressSpeaker.Location = new System.Drawing.Point (0, 34);
            this.panelProgressSpeaker.Margin = new System.Windows.Forms.Padding (0);
            this.panelProgressSpeaker.Name = "panelProgressSpeaker";
            this.panelProgressSpeaker.Size = new System.Drawing.Size (139, 30);
            this.panelProgressSpeaker.TabIndex = 5;
            // 
            // pictureBoxSpeakerHead
            // 
            this.tableLayoutPanelSpeakerControl.SetColumnSpan (this.pictureBoxSpeakerHead, 2);
            this.pictureBoxSpeakerHead.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBoxSpeakerHead.Image = global::contatto.Properties.Resources.lasche_speaker_transparent;
            this.pictureBoxSpeakerHead.Location = new System.Drawing.Point (3, 17);
            this.pictureBoxSpeakerHead.Margin = new System.Windows.Forms.Padding (3, 0, 0, 0);
            this.pictureBoxSpeakerHead.Name = "pictureBoxSpeakerHead";
            this.pictureBoxSpeakerHead.Size = new System.Drawing.Size (100, 17);
            this.pictureBoxSpeakerHead.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxSpeakerHead.TabIndex = 8;
            this.pictureBoxSpeakerHead.TabStop = false;
            // 
            // panelSpeakerPic
            // 
            this.panelSpeakerPic.Controls.Add (this.pictureBoxSpeaker);
            this.panelSpeakerPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSpeakerPic.Location = new System.Drawing.Point (103, 17);
            this.panelSpeakerPic.Margin = new System.Windows.Forms.Padding (0);
            this.panelSpeakerPic.Name = "panelSpeakerPic";
            this.panelSpeakerPic.Size = new System.Drawing.Size (36, 17);
            this.panelSpeakerPic.TabIndex = 9;
            // 
            // pictureBoxSpeaker
            // 
            this.pictureBoxSpeaker.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pictureBoxSpeaker.Image = global::contatto.Properties.Resources.btn_speaker;
            this.pictureBoxSpeaker.Location = new System.Drawing.Point (-10, -5);
            this.pictureBoxSpeaker.Margin = new System.Windows.Forms.Padding (0);
            this.pictureBoxSpeaker.Name = "pictureBoxSpeaker";
            this.pictureBoxSpeaker.Size = new System.Drawing.Size (45, 24);
            this.pictureBoxSpeaker.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxSpeaker.TabIndex = 7;
            this.pictureBoxSpeaker.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            // A 5-pixel divider docked to the right edge of the video area and spanning all five
            // rows.
            this.pictureBox1.BackgroundImage = global::contatto.Properties.Resources.senkrechterTeiler_Hintergrund;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBox1.Location = new System.Drawing.Point (618, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding (0);
            this.pictureBox1.Name = "pictureBox1";
            this.tableLayoutPanelCamWindows.SetRowSpan (this.pictureBox1, 5);
            this.pictureBox1.Size = new System.Drawing.Size (5, 408);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxLogo.Image = global::contatto.Properties.Resources.LOGO_contatto;
            this.pictureBoxLogo.Location = new System.Drawing.Point (21, 35);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size (180, 157);
            this.pictureBoxLogo.TabIndex = 5;
            this.pictureBoxLogo.TabStop = false;
            // 
            // panelVideo
            // 
            this.panelVideo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelVideo.Location = new System.Drawing.Point (228, 32);
            this.panelVideo.Margin = new System.Windows.Forms.Padding (0);
            this.panelVideo.Name = "panelVideo";
            this.tableLayoutPanelCamWindows.SetRowSpan (this.panelVideo, 2);
            this.panelVideo.Size = new System.Drawing.Size (373, 326);
            this.panelVideo.TabIndex = 6;
            // 
            // panelCamLabel
            // 
            this.panelCamLabel.Controls.Add (this.labelCamWindow);
            this.panelCamLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCamLabel.Location = new System.Drawing.Point (228, 358);
            this.panelCamLabel.Margin = new System.Windows.Forms.Padding (0);
            this.panelCamLabel.Name = "panelCamLabel";
            this.panelCamLabel.Size = new System.Drawing.Size (373, 20);
            this.panelCamLabel.TabIndex = 8;
            // 
            // labelCamWindow
            // 
            this.labelCamWindow.BackColor = System.Drawing.Color.Black;
            this.labelCamWindow.ForeColor = System.Drawing.Color.White;
            this.labelCamWindow.Location = new System.Drawing.Point (0, 0);
            this.labelCamWindow.Margin = new System.Windows.Forms.Padding (0);
            this.labelCamWindow.Name = "labelCamWindow";
            // The caption size set here is replaced in FormCall_Load with the video width and the
            // caption panel height.
            this.labelCamWindow.Size = new System.Drawing.Size (518, 24);
            this.labelCamWindow.TabIndex = 3;
            this.labelCamWindow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanelCallControl
            // 
            this.tableLayoutPanelCallControl.ColumnCount = 5;
            this.tableLayoutPanelCallControl.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle (System.Windows.Forms.SizeType.Percent, 3F));
            this.tableLayoutPanelCallControl.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle (System.Windows.Forms.SizeType.Percent, 44.5F));
            this.tableLayoutPanelCallControl.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle (System.Windows.Forms.SizeType.Percent, 4.5F));
            this.tableLayoutPanelCallControl.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle (System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanelCallControl.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle (System.Windows.Forms.SizeType.Percent, 3F));
            this.tableLayoutPanelCallControl.Controls.Add (this.tableLayoutPanelCallButtons, 3, 1);
            this.tableLayoutPanelCallControl.Controls.Add (this.textBoxLog, 1, 1);
            this.tableLayoutPanelCallControl.Controls.Add (this.pictureBox2, 4, 0);
            this.tableLayoutPanelCallControl.Controls.Add (this.tableLayoutPanel1, 3, 0);
            this.tableLayoutPanelCallControl.Controls.Add (this.pictureBox3, 1, 0);
            // label1 to label4 are 3-pixel black strips that frame textBoxLog. label4 is docked
            // right in column 0 and label1 docked left in column 2. label2 is docked top in row 2,
            // and label3 is the 3 x 3 corner piece.
            this.tableLayoutPanelCallControl.Controls.Add (this.label1, 2, 1);
            this.tableLayoutPanelCallControl.Controls.Add (this.label2, 1, 2);
            this.tableLayoutPanelCallControl.Controls.Add (this.label3, 2, 2);
            this.tableLayoutPanelCallControl.Controls.Add (this.label4, 0, 1);
            this.tableLayoutPanelCallControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelCallControl.Location = new System.Drawing.Point (0, 408);
            this.tableLayoutPanelCallControl.Margin = new System.Windows.Forms.Padding (0);
            this.tableLayoutPanelCallControl.Name = "tableLayoutPanelCallControl";
            this.tableLayoutPanelCallControl.RowCount = 3;
            this.tableLayoutPanelCallControl.RowStyles.Add (new System.Windows.Forms.RowStyle (System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanelCallControl.RowStyles.Add (new System.Windows.Forms.RowStyle (System.Windows.Forms.SizeType.Percent, 80F));
            this.tableLayoutPanelCallControl.RowStyles.Add (new System.Windows.Forms.RowStyle (System.Windows.Forms.SizeType.Percent, 12F));
            this.tableLayoutPanelCallControl.Size = new System.Drawing.Size (623, 192);
            this.tableLayoutPanelCallControl.TabIndex = 1;
            // 
            // tableLayoutPanelCallButtons
            // 
            this.tableLayoutPanelCallButtons.BackColor = System.Drawing.Color.Black;
            // Button grid: a narrow 4 percent first column filled by panel1 and panel2, then three
            // equal columns. Call, Hangup and Hold sit on the top row, with Join, Transfer and
            // Record below.
            this.tableLayoutPanelCallButtons.ColumnCount = 4;
            this.tableLayoutPanelCallButtons.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle (System.Windows.Forms.SizeType.Percent, 4F));
            this.tableLayoutPanelCallButtons.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle (System.Windows.Forms.SizeType.Percent, 32F));
            this.tableLayoutPanelCallButtons.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle (System.Windows.Forms.SizeType.Percent, 32F));
            this.tableLayoutPanelCallButtons.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle (System.Windows.Forms.SizeType.Percent, 32F));
            this.tableLayoutPanelCallButtons.Controls.Add (this.buttonCall, 1, 0);
            this.tableLayoutPanelCallButtons.Controls.Add (this.buttonHangup, 2, 0);
            this.tableLayoutPanelCallButtons.Controls.Add (this.buttonHold, 3, 0);
            this.tableLayoutPanelCallButtons.Controls.Add (this.buttonJoin, 1, 1);
            this.tableLayoutPanelCallButtons.Controls.Add (this.buttonTransfer, 2, 1);
            this.tableLayoutPanelCallButtons.Controls.Add (this.buttonRecord, 3, 1);
            this.tableLayoutPanelCallButtons.Controls.Add (this.panel1, 0, 0);
            this.tableLayoutPanelCallButtons.Controls.Add (this.panel2, 0, 1);
            this.tableLayoutPanelCallButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelCallButtons.Location = new System.Drawing.Point (323, 15);
            this.tableLayoutPanelCallButtons.Margin = new System.Windows.Forms.Padding (0);
            this.tableLayoutPanelCallButtons.Name = "tableLayoutPanelCallButtons";
            this.tableLayoutPanelCallButtons.RowCount = 2;
            this.tableLayoutPanelCallButtons.RowStyles.Add (new System.Windows.Forms.RowStyle (System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelCallButtons.RowStyles.Add (new System.Windows.Forms.RowStyle (System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelCallButtons.Size = new System.Drawing.Size (280, 153);
            this.tableLayoutPanelCallButtons.TabIndex = 0;
            // 
            // buttonCall
            // 
            this.buttonCall.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonCall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCall.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonCall.FlatAppearance.BorderSize = 0;
            this.buttonCall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCall.Location = new System.Drawing.Point (13, 2);
            this.buttonCall.Margin = new System.Windows.Forms.Padding (2);
            this.buttonCall.Name = "buttonCall";
            this.buttonCall.Size = new System.Drawing.Size (85, 72);
            this.buttonCall.TabIndex = 0;
            this.buttonCall.UseVisualStyleBackColor = true;
            // Each button's Click is wired to its handler here; the Call handler is also invoked
            // directly from formContactView_OnMakeCall.
            this.buttonCall.Click += new System.EventHandler (this.buttonCall_Click);
            // 
            // buttonHangup
            // 
            this.buttonHangup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonHangup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonHangup.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonHangup.FlatAppearance.BorderSize = 0;
            this.buttonHangup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHangup.Location = new System.Drawing.Point (102, 2);
            this.buttonHangup.Margin = new System.Windows.Forms.Padding (2);
            this.buttonHangup.Name = "buttonHangup";
            this.buttonHangup.Size = new System.Drawing.Size (85, 72);
            this.buttonHangup.TabIndex = 1;
            this.buttonHangup.UseVisualStyleBackColor = true;
            this.buttonHangup.Click += new System.EventHandler (this.buttonHangup_Click);
            // 
            // buttonHold
            // 
            this.buttonHold.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonHold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonHold.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonHold.FlatAppearance.BorderSize = 0;
            this.buttonHold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHold.Location = new System.Drawing.Point (191, 2);
            this.buttonHold.Margin = new System.Windows.Forms.Padding (2);
            this.buttonHold.Name = "buttonHold";
            this.buttonHold.Size = new System.Drawing.Size (87, 72);
            this.buttonHold.TabIndex = 2;
            this.buttonHold.UseVisualStyleBackColor = true;
            this.buttonHold.Click += new System.EventHandler (this.buttonHold_Click);
            // 
            // buttonJoin
            // 
            this.buttonJoin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonJoin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonJoin.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonJoin.FlatAppearance.BorderSize = 0;
            this.buttonJoin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonJoin.Location = new System.Drawing.Point (13, 78);
            this.buttonJoin.Margin = new System.Windows.Forms.Padding (2);
            this.buttonJoin.Name = "buttonJoin";
            this.buttonJoin.Size = new System.Drawing.Size (85, 73);
            this.buttonJoin.TabIndex = 3;
            this.buttonJoin.UseVisualStyleBackColor = true;
            this.buttonJoin.Click += new System.EventHandler (this.buttonJoin_Click);
            // 
            // buttonTransfer
            // 
            this.buttonTransfer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonTransfer.Dock = System.Windows.Forms.DockStyle.Fill;
            // Transfer starts disabled; contatto_OnRegistered, contatto_OnUnRegistered and
            // updateButtons switch it on and off later.
            this.buttonTransfer.Enabled = false;
            this.buttonTransfer.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonTransfer.FlatAppearance.BorderSize = 0;
            this.buttonTransfer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonTransfer.Location = new System.Drawing.Point (102, 78);
            this.buttonTransfer.Margin = new System.Windows.Forms.Padding (2);
            this.buttonTransfer.Name = "buttonTransfer";
            this.buttonTransfer.Size = new System.Drawing.Size (85, 73);
            this.buttonTransfer.TabIndex = 4;
            this.buttonTransfer.UseVisualStyleBackColor = true;
            this.buttonTransfer.Click += new System.EventHandler (this.buttonTransfer_Click);
            // 
            // buttonRecord
            // 
            this.buttonRecord.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonRecord.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonRecord.FlatAppearance.BorderSize = 0;
            this.buttonRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRecord.Location = new System.Drawing.Point (191, 78);
            this.buttonRecord.Margin = new System.Windows.Forms.Padding (2);
            this.buttonRecord.Name = "buttonRecord";
            this.buttonRecord.Size = new System.Drawing.Size (87, 73);
            this.buttonRecord.TabIndex = 5;
            this.buttonRecord.UseVisualStyleBackColor = true;
            this.buttonRecord.Click += new System.EventHandler (this.buttonRecord_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb (39, 37, 38);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point (0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding (0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size (11, 76);
            this.panel1.TabIndex = 6;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb (39, 37, 38);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point (0, 76);
            this.panel2.Margin = new System.Windows.Forms.Padding (0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size (11, 77);
            this.panel2.TabIndex = 7;
            // 
            // textBoxLog
            // 
            this.textBoxLog.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.textBoxLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxLog.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textBoxLog.ForeColor = System.Drawing.Color.White;
            this.textBoxLog.Location = new System.Drawing.Point (18, 15);
            this.textBoxLog.Margin = new System.Windows.Forms.Padding (0);
            // Read-only multiline log with a vertical scroll bar; most handlers replace its whole
            // text with the active line's message log.
            this.textBoxLog.Multiline = true;
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.ReadOnly = true;
            this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxLog.Size = new System.Drawing.Size (277, 153);
            this.textBoxLog.TabIndex = 1;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = global::contatto.Properties.Resources.senkrechterTeiler_Hintergrund;
            // Same 5-pixel right-edge divider as pictureBox1, here spanning the three rows of the
            // call control area.
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBox2.Location = new System.Drawing.Point (618, 0);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding (0);
            this.pictureBox2.Name = "pictureBox2";
            this.tableLayoutPanelCallControl.SetRowSpan (this.pictureBox2, 3);
            this.pictureBox2.Size = new System.Drawing.Size (5, 192);
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            // The 4 percent first column offsets the call control tab so that it lines up with the
            // three button columns of the equally wide grid below it.
            this.tableLayoutPanel1.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle (System.Windows.Forms.SizeType.Percent, 4F));
            this.tableLayoutPanel1.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle (System.Windows.Forms.SizeType.Percent, 96F));
            this.tableLayoutPanel1.Controls.Add (this.pictureBoxCallControl, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point (323, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding (0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add (new System.Windows.Forms.RowStyle (System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size (280, 15);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // pictureBoxCallControl
            // 
            this.pictureBoxCallControl.BackgroundImage = global::contatto.Properties.Resources.Lasche_CallCTRL;
            this.pictureBoxCallControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxCallControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxCallControl.Location = new System.Drawing.Point (11, 0);
            this.pictureBoxCallControl.Margin = new System.Windows.Forms.Padding (0);
            this.pictureBoxCallControl.Name = "pictureBoxCallControl";
            this.pictureBoxCallControl.Size = new System.Drawing.Size (269, 15);
            this.pictureBoxCallControl.TabIndex = 3;
            this.pictureBoxCallControl.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = global::contatto.Properties.Resources.Lasche_information;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox3.Location = new System.Drawing.Point (18, 0);
            this.pictureBox3.Margin = new System.Windows.Forms.Padding (0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size (277, 15);
            this.pictureBox3.TabIndex = 4;
            this.pictureBox3.TabStop = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Black;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point (295, 15);
            this.label1.Margin = new System.Windows.Forms.Padding (0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size (3, 153);
            this.label1.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Black;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point (18, 168);
            this.label2.Margin = new System.Windows.Forms.Padding (0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size (277, 3);
            this.label2.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point (295, 168);
            this.label3.Margin = new System.Windows.Forms.Padding (0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size (3, 3);
            this.label3.TabIndex = 7;
            this.label3.Text = "label3";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Black;
            this.label4.Dock = System.Windows.Forms.DockStyle.Right;
            this.label4.Location = new System.Drawing.Point (15, 15);
            this.label4.Margin = new System.Windows.Forms.Padding (0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size (3, 153);
            this.label4.TabIndex = 8;
            // 
            // panelDynamicView
            // 
            this.panelDynamicView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelDynamicView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDynamicView.Location = new System.Drawing.Point (623, 0);
            this.panelDynamicView.Margin = new System.Windows.Forms.Padding (0);
            this.panelDynamicView.Name = "panelDynamicView";
            this.panelDynamicView.Size = new System.Drawing.Size (301, 600);
            this.panelDynamicView.TabIndex = 1;
            // 
            // FormCall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb (39, 37, 38);
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size (924, 600);
            this.Controls.Add (this.tableLayoutPanelStaticDynamicView);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimumSize = new System.Drawing.Size (924, 600);
            this.Name = "FormCall";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "contatto";
            this.TopMost = true;
            // Load does the size-dependent setup and VisibleChanged resets the views and the
            // record button; the Shown handler is empty.
            this.Load += new System.EventHandler (this.FormCall_Load);
            this.Shown += new System.EventHandler (this.FormCall_Shown);
            this.VisibleChanged += new System.EventHandler (this.FormCall_VisibleChanged);
            // ResumeLayout(false) resumes each container without forcing a layout pass. Only the
            // call control table gets an explicit PerformLayout; the rest is laid out when the
            // form is shown.
            this.tableLayoutPanelStaticDynamicView.ResumeLayout (false);
            this.tableLayoutPanelStaticSplitter.ResumeLayout (false);
            this.tableLayoutPanelCamWindows.ResumeLayout (false);
            this.tableLayoutPanelVolumeControl.ResumeLayout (false);
            this.panelSpeakerControl.ResumeLayout (false);
            this.tableLayoutPanelSpeakerControl.ResumeLayout (false);
            ((System.ComponentModel.ISupportInitialize) (this.pictureBoxSpeakerHead)).EndInit ();
            this.panelSpeakerPic.ResumeLayout (false);
            ((System.ComponentModel.ISupportInitialize) (this.pictureBoxSpeaker)).EndInit ();
            ((System.ComponentModel.ISupportInitialize) (this.pictureBox1)).EndInit ();
            ((System.ComponentModel.ISupportInitialize) (this.pictureBoxLogo)).EndInit ();
            this.panelCamLabel.ResumeLayout (false);
            this.tableLayoutPanelCallControl.ResumeLayout (false);
            this.tableLayoutPanelCallControl.PerformLayout ();
            this.tableLayoutPanelCallButtons.ResumeLayout (false);
            ((System.ComponentModel.ISupportInitialize) (this.pictureBox2)).EndInit ();
            this.tableLayoutPanel1.ResumeLayout (false);
            ((System.ComponentModel.ISupportInitialize) (this.pictureBoxCallControl)).EndInit ();
            ((System.ComponentModel.ISupportInitialize) (this.pictureBox3)).EndInit ();
            this.ResumeLayout (false);
        }
    }
}
