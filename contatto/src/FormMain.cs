/*
 * A borderless, always-on-top vertical bar sits at the right edge of the primary screen, and each
 * of its buttons toggles one full-height view form placed to its left. The constructor loads the
 * XML UI configuration, builds the views into an array indexed by the menu constants, and
 * subscribes to events from the Contatto object. A FormHide tab toggles the bar, and timerHide
 * folds the bar away unless web-browser mode is on. menuButton_Click opens one view and hides the
 * previous one, tracking the open view in currentShownIndex. A background worker runs a named-pipe
 * server so another process can ask the bar to show itself.
 */
using contatto.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Security.Policy;
using System.IO.Pipes;

namespace contatto
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Share of the primary screen width the bar takes: on a 1920-pixel-wide screen the
        /// constructor computes 1920 / 100.0 * 5 = 96 pixels.
        /// </summary>
        const double panelSizePercent = 5;
        [DllImport("User32.dll")]
        static extern long SetForegroundWindow(int hwnd);

        [DllImport("User32.dll")]
        static extern int GetForegroundWindow();

        /// <summary>
        /// Stays null if loadConfig fails; initButtons then throws on its Menu lookup inside the
        /// constructor, whose handler ends the program.
        /// </summary>
        configuration ui_configuration;
        /// <summary>
        /// Appended directly to the common application data folder, so it must begin with a
        /// backslash.
        /// </summary>
        const string pathToUiConfig = @"\evdaria\FlatClientPC-Ext\XML\ui_configuration.xml";
        /// <summary>
        /// A new instance replaces this one each time password-protected settings are opened;
        /// timerForeground reads Visible on whichever instance is current, so it must never be
        /// null.
        /// </summary>
        FormPassword formPassword;

        
        //form indices
        const int CALL_MENU_INDEX = 0;
        /// <summary>
        /// These indices address myFormViews and myMenuButtons and are stored in
        /// ButtonData.menuIndex, so each must stay below MY_FORM_COUNT.
        /// </summary>
        const int CAM_MENU_INDEX = 1;
        const int MESSAGE_MENU_INDEX = 2;
        const int SETTINGS_MENU_INDEX = 3;
        const int SCREENSHOT_MENU_INDEX = 4;
        const int CALL_MENU_REDUCED_INDEX = 5;

        /// <summary>
        /// One view per menu index; the constructor fills indices 0 to 4.
        /// </summary>
        Form[] myFormViews;
        FormHide formHide;
        /// <summary>
        /// Filled by initButtons so menuButton_Click can put the previously active button back to
        /// its plain icon.
        /// </summary>
        Button[] myMenuButtons;
        const int MY_FORM_COUNT = 6; //anzahl der Menuepunkte

        /// <summary>
        /// Index of the open view, or -1 when none is open; menuButton_Click compares a clicked
        /// button's index with it to decide between switching and closing.
        /// </summary>
        int currentShownIndex;
        int hwnd;

        FormBrowser formBrowser;

        Contatto contatto;

        IntPtr hwndMainWindow;
        IntPtr hwndCallWindow;
        IntPtr hwndCamWindow;

        public FormMain()
        {
            try
            {
                InitializeComponent();

                // Must run before FormCallContainer and initButtons, which both read
                // ui_configuration.
                loadConfig();

                currentShownIndex = -1;
                // Reading Handle forces the window handle to be created now, before the form is
                // first shown.
                hwnd = Handle.ToInt32();
                contatto = new Contatto();
                TopMost = true;

                formHide = new FormHide(this);
                formHide.TopMost = true;
                // Clicking the tab toggles the bar through formHide_OnClick.
                formHide.OnFormClick += formHide_OnClick;

                // The bar takes the full height at the right edge: on a 1920x1080 screen, Width =
                // 96 and Left = 1920 - 96 = 1824.
                Width = (int)Math.Round(Screen.PrimaryScreen.Bounds.Width / 100.0 * panelSizePercent);
                Left = Screen.PrimaryScreen.Bounds.Right - Width;
                Top = 0;
                Height = Screen.PrimaryScreen.Bounds.Height;

                myFormViews = new Form[MY_FORM_COUNT];
                myMenuButtons = new Button[MY_FORM_COUNT];

                formPassword = new FormPassword();
                formBrowser = new FormBrowser();

                myFormViews[CALL_MENU_INDEX] = new FormCallContainer(ui_configuration, contatto);
                // The call view must exist before initSDK, because its video handle is handed to
                // contatto first.
                contatto.RemoteVideoHandle = ((FormCallContainer)myFormViews[CALL_MENU_INDEX]).SipVideoHandle;
                contatto.initSDK();
                myFormViews[CAM_MENU_INDEX] = new FormCameraMenu(contatto.MyPhoneBook);


                myFormViews[SETTINGS_MENU_INDEX] = new FormSettings(contatto);
                myFormViews[SCREENSHOT_MENU_INDEX] = new FormScreenshotView();
                ((FormSettings)myFormViews[SETTINGS_MENU_INDEX]).OnConfigSaved += FormMain_OnConfigSaved;
                hwndMainWindow = this.Handle;
                hwndCallWindow = myFormViews[CALL_MENU_INDEX].Handle;
                hwndCamWindow = myFormViews[CAM_MENU_INDEX].Handle;


                myFormViews[MESSAGE_MENU_INDEX] = new FormSipMessage(contatto);

                // Sets every menu button's Tag to its ButtonData; menuButton_Click casts that Tag,
                // so no menu click may happen before this line.
                initButtons();

                // Subscribed only after all views and button tags exist, because the handlers use
                // them.
                contatto.OnIncomingCall += contatto_OnIncomingCall;
                contatto.OnScreenshotCreated += contatto_OnScreenshotCreated;
                contatto.OnTextMessageReceived += contatto_OnTextMessageReceived;

                // In web-browser mode the bar never folds away on its own, and the tab is not
                // shown.
                timerHide.Enabled = !contatto.UseWebBrowser;
                formHide.Visible = !contatto.UseWebBrowser;
            }
            catch (Exception ex)
            {
                // The bar can't run half built: its timers stop before the message, and the program ends after it.
                timerHide.Enabled = false;
                timerForeground.Enabled = false;
                MessageBox.Show("Error Contatto INIT SDK: " + ex.Message);
                Environment.Exit(1);
            }
        }

        /// <summary>
        /// initButtons resets every button to its plain icon and reapplies the optional buttons'
        /// visibility. When settings is the open view, the final call passes its button as sender,
        /// and menuButton_Click takes the close branch, hiding the settings view and setting
        /// currentShownIndex to -1.
        /// </summary>
        private void FormMain_OnConfigSaved()
        {
            initButtons();

            if (contatto.UseWebBrowser)
            {
                formBrowser.URL = contatto.WebBrowserURL;
                formBrowser.Visible = true;
            } else
            {
                formBrowser.Visible = false;
            }
            timerHide.Enabled = !contatto.UseWebBrowser;
            formHide.Visible = !contatto.UseWebBrowser;
            menuButton_Click(buttonSettingsMenu, null);
        }

        private void contatto_OnTextMessageReceived(object sender, TextMessageReceivedEventArgs e)
        {
            // The active icon stays until the message view is opened and later closed or left, or
            // until initButtons runs again.
            buttonMessage.BackgroundImage = ((ButtonData)buttonMessage.Tag).iconActive;
        }

        private void contatto_OnScreenshotCreated()
        {
            MethodInvoker action = delegate
            {
                buttonScreenshotMenu.BackgroundImage = ((ButtonData)buttonScreenshotMenu.Tag).iconActive;
            };
            // Invoke runs the icon change on the form's UI thread and blocks the raising thread
            // until it finishes.
            this.Invoke(action);
        }

        private void contatto_OnIncomingCall(object sender, IncomingCallEventArgs e)
        {
            // When the call view is already open, nothing changes; otherwise it is switched to
            // reduced mode and opened by a simulated click, which also shows the bar if it is
            // hidden.
            if (currentShownIndex != CALL_MENU_INDEX)
            {
                ((FormCallContainer)myFormViews[CALL_MENU_INDEX]).MyViewMode = CallViewMode.Reduced;
                menuButton_Click(buttonCallMenu, null);
            }
        }

        private void initButtons()
        {
            // Buttons are square and as wide as the flow panel, which takes 95% of the bar: a
            // 96-pixel bar gives buttons about 91 pixels on each side.
            int buttonSize = flowLayoutPanel1.Width;

            buttonCallMenu.Width = buttonSize;
            buttonCallMenu.Height = buttonSize;

            buttonCamMenu.Width = buttonSize;
            buttonCamMenu.Height = buttonSize;

            buttonDoor.Width = buttonSize;
            buttonDoor.Height = buttonSize;

            buttonSettingsMenu.Width = buttonSize;
            buttonSettingsMenu.Height = buttonSize;

            buttonScreenshotMenu.Width = buttonSize;
            buttonScreenshotMenu.Height = buttonSize;

            buttonMessage.Width = buttonSize;
            buttonMessage.Height = buttonSize;

            buttonDoor.Visible = contatto.UseDoorButton;

            ButtonData iconsCall = new ButtonData();
            iconsCall.menuIndex = CALL_MENU_INDEX;
            // A missing path entry yields null, so the button gets no image; a path to a file that
            // does not exist throws.
            iconsCall.icon = loadImageFromFile(ui_configuration.Menu.CallMenu.icon);
            iconsCall.iconActive = loadImageFromFile(ui_configuration.Menu.CallMenu.iconActive);
            buttonCallMenu.Tag = iconsCall;
            buttonCallMenu.BackgroundImage = iconsCall.icon;
            myMenuButtons[CALL_MENU_INDEX] = buttonCallMenu;

            ButtonData iconsCamera = new ButtonData();
            iconsCamera.menuIndex = CAM_MENU_INDEX;
            iconsCamera.icon = loadImageFromFile(ui_configuration.Menu.CamMenu.icon);
            iconsCamera.iconActive= loadImageFromFile(ui_configuration.Menu.CamMenu.iconActive);
            buttonCamMenu.Tag = iconsCamera;
            buttonCamMenu.BackgroundImage = iconsCamera.icon;
            myMenuButtons[CAM_MENU_INDEX] = buttonCamMenu;

            ButtonData iconsMessages = new ButtonData();
            iconsMessages.menuIndex = MESSAGE_MENU_INDEX;
            iconsMessages.icon = loadImageFromFile(ui_configuration.Menu.MessageMenu.icon);
            iconsMessages.iconActive= loadImageFromFile(ui_configuration.Menu.MessageMenu.iconActive);
            buttonMessage.Tag = iconsMessages;
            buttonMessage.BackgroundImage = iconsMessages.icon;
            myMenuButtons[MESSAGE_MENU_INDEX] = buttonMessage;
            // The message button is shown only when contatto exposes a SipMessages object.
            buttonMessage.Visible = (contatto.SipMessages != null);

            ButtonData iconsSettings = new ButtonData();
            iconsSettings.menuIndex = SETTINGS_MENU_INDEX;
            iconsSettings.icon = loadImageFromFile(ui_configuration.Menu.SettingsMenu.icon);
            iconsSettings.iconActive = loadImageFromFile(ui_configuration.Menu.SettingsMenu.iconActive);
            buttonSettingsMenu.BackgroundImage = iconsSettings.icon;
            buttonSettingsMenu.Tag = iconsSettings;
            myMenuButtons[SETTINGS_MENU_INDEX] = buttonSettingsMenu;

            //static screenshot-folder icon
            buttonDoor.BackgroundImage = loadImageFromFile(@"\graphics\menue\btn_door01.jpg");
            // The screenshot button's icons come from fixed paths rather than from the
            // configuration.
            myMenuButtons[SCREENSHOT_MENU_INDEX] = buttonScreenshotMenu;
            ButtonData iconsScreenshot = new ButtonData();
            iconsScreenshot.menuIndex = SCREENSHOT_MENU_INDEX;
            iconsScreenshot.icon = loadImageFromFile(@"\graphics\menue\btn_archiv01_white.png");
            iconsScreenshot.iconActive = loadImageFromFile(@"\graphics\menue\btn_archiv01_orange.png");
            buttonScreenshotMenu.BackgroundImage = iconsScreenshot.icon;
            buttonScreenshotMenu.Tag = iconsScreenshot;
            buttonScreenshotMenu.Visible = contatto.EnableScreenShotMode;

        }

        private void FormMain_OnShowCameraManager()
        {
           
        }

        /// <summary>
        /// The path is appended to the startup folder, so it must begin with a backslash: a startup
        /// folder D:\app plus \graphics\a.png gives D:\app\graphics\a.png. Image.FromFile throws if
        /// the file is missing.
        /// </summary>
        private Image loadImageFromFile(string path)
        {
            if (path != null)
            {
                return Image.FromFile(Path.GetFullPath(Application.StartupPath + path));
            }
            else
            {
                return null;
            }
            
        }

        private void loadConfig()
        {
            try
            {
                using (StreamReader reader = new StreamReader(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + pathToUiConfig))
                {
                    XmlSerializer deserializer = new XmlSerializer(typeof(configuration));
                    ui_configuration = (configuration)deserializer.Deserialize(reader);
                }
            }
            catch (Exception ex)
            {
                // Only reports the error; ui_configuration is left null.
                MessageBox.Show("Error loading UI_Config: " + ex.Message);
            }
        }



        /// <summary>
        /// Only the size is set: width is the screen minus the bar, 1920 - 96 = 1824 in the example
        /// above, at full screen height.
        /// </summary>
        private void setFormPosition(Form form)
        {
            form.Width = Screen.PrimaryScreen.Bounds.Width-Width;
            form.Height = Screen.PrimaryScreen.Bounds.Height;
        }

        private enum GetWindow_Cmd : uint
        {
            GW_HWNDFIRST = 0,
            GW_HWNDLAST = 1,
            GW_HWNDNEXT = 2,
            GW_HWNDPREV = 3,
            GW_OWNER = 4,
            GW_CHILD = 5,
            GW_ENABLEDPOPUP = 6
        }

        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr GetWindow(IntPtr hWnd, GetWindow_Cmd uCmd);

        private void menuButton_Click(object sender, EventArgs e)
        {
            // The sender must be a menu button whose Tag holds ButtonData; the event args are
            // never read, so internal callers pass null.
            Button button = (Button)sender;
            ButtonData currentData = (ButtonData)button.Tag;
            
            if (currentData.menuIndex == SCREENSHOT_MENU_INDEX)
            {
                buttonScreenshotMenu.ForeColor = Color.White;
            }

            // A hidden bar is shown first, so the view opens with its menu button next to it.
            if (!Visible) //Vertikale Leiste ist ausgeblendet
            {
                formHide_OnClick();
            }

            // The password check applies only when opening settings, not when closing them.
            if (currentData.menuIndex == SETTINGS_MENU_INDEX && !myFormViews[currentData.menuIndex].Visible) //Visible -> Settings soll einblendet werden -> Passwort prüfen!
            {
                // The timer stops and the menu counts as open before the dialog, so the bar cannot
                // fold away while the password is entered.
                timerHide.Enabled = false;
                formHide.MenuIsOpen = true;
                if (contatto.PasswordProtectedSettings)
                {
                    formPassword = new FormPassword();
                    formPassword.Password = contatto.Password;
                    // Abort cancels the opening: the hide timer is re-armed outside browser mode,
                    // and the view stays closed.
                    if (formPassword.ShowDialog(this) == DialogResult.Abort)
                    {
                        if (!contatto.UseWebBrowser)
                        {
                            timerHide.Enabled = true;
                        }
                        return;
                    }
                }

                // Opening settings retries SDK initialization when contatto is not yet
                // initialized.
                if (!contatto.IsInitialized)
                {
                    contatto.initSDK();
                }


            }

            // Example: with the call view open (0), clicking the camera button shows view 1, hides
            // view 0, puts the call button back to its plain icon and sets currentShownIndex to 1.
            // While any view is open, the hide timer stays off.
            if (currentData.menuIndex != currentShownIndex) //Andere Ansicht soll eingeblendet werden
            {
                formHide.MenuIsOpen = true;
                timerHide.Enabled = false;
                myFormViews[currentData.menuIndex].Visible = true;
                button.BackgroundImage = currentData.iconActive;

                if (currentShownIndex != -1) //Falls nicht zum ersten Mal etwas eingeblendet wird
                {
                    myFormViews[currentShownIndex].Visible = false;
                    myMenuButtons[currentShownIndex].BackgroundImage = ((ButtonData)myMenuButtons[currentShownIndex].Tag).icon;
                }               

                currentShownIndex = currentData.menuIndex;
                
                
            }
            else //Clicked on shown button again, so that it becomes hidden
            {
                // Closing the open view re-arms the hide timer, except in browser mode, and sets
                // currentShownIndex back to -1.
                formHide.MenuIsOpen = false;
                if (!(contatto.UseWebBrowser))
                {
                    timerHide.Enabled = true;
                }
                myFormViews[currentData.menuIndex].Visible = false;
                button.BackgroundImage = currentData.icon;
                currentShownIndex = -1;
            }
            
        }

        private void button2_Click(object sender, EventArgs e)
        {
            
        }

        private void formHide_OnClick()
        {
            // Only the bar and the tab move here; an open view keeps its visibility.
            if (Visible)
            {
                Visible = false;
                // A hidden bar puts the tab at the screen edge and stops the hide timer; showing
                // the bar puts the tab back beside it.
                formHide.setPositionClosed();
                timerHide.Enabled = false;
            }
            else
            {
                Visible = true;
                formHide.setPositionOpen();
                if (!contatto.UseWebBrowser)
                {
                    timerHide.Enabled = true;
                }
            }
        }
        private void FormMain_Load(object sender, EventArgs e)
        {
            // Sizes are set here, once the bar's width is final.
            setFormPosition(myFormViews[CALL_MENU_INDEX]);
            setFormPosition(myFormViews[CAM_MENU_INDEX]);
            setFormPosition(myFormViews[SETTINGS_MENU_INDEX]);
            setFormPosition(myFormViews[MESSAGE_MENU_INDEX]);
            setFormPosition(myFormViews[SCREENSHOT_MENU_INDEX]);

            setFormPosition(formBrowser);
            

            int formHideX = 0;
            int formHideY = 0;

            // Example with a 1920x1080 screen, a 96-pixel bar and a tab 20 wide and 100 high: open
            // X = 1920 - 116 = 1804, Y = 540 - 50 = 490, and closed X = 1920 - 20 = 1900.
            formHideX = Screen.PrimaryScreen.Bounds.Width - (Width+formHide.Width);
            formHideY = Screen.PrimaryScreen.Bounds.Height / 2 - formHide.Height / 2;
            formHide.PositionOpen = new Point(formHideX, formHideY);

            formHideX = Screen.PrimaryScreen.Bounds.Width - (formHide.Width);
            formHide.PositionClosed = new Point(formHideX, formHideY);
            formHide.setPositionOpen();

            formHide.Visible = !contatto.UseWebBrowser;

            if (contatto.UseWebBrowser)
            {
                formBrowser.URL = contatto.WebBrowserURL;
                formBrowser.Visible = true;
            } 

            // Started last, because a show request from the pipe calls formHide_OnClick, which
            // needs the tab positions set above.
            backgroundWorker1.RunWorkerAsync();
        }

        private void timerHide_Tick(object sender, EventArgs e)
        {
            // Disabling itself makes each tick a single hide; it runs again only when a toggle or
            // a closed view re-enables it.
            timerHide.Enabled = false;
            Visible = false;
            formHide.setPositionClosed();
        }

        private void buttonCamMenu_Enter(object sender, EventArgs e)
        {
            MessageBox.Show("enter");
            Focus();
        }

        private void timerForeground_Tick(object sender, EventArgs e)
        {
            // Skipped while the password dialog is visible, so the re-asserted TopMost windows
            // cannot cover it.
            if (!formPassword.Visible)
            {
                if (Visible)
                {
                    TopMost= true;
                }

                if (myFormViews[CALL_MENU_INDEX].Visible)
                {
                    myFormViews[CALL_MENU_INDEX].TopMost = true;
                }
                if (myFormViews[CAM_MENU_INDEX].Visible)
                {
                    myFormViews[CAM_MENU_INDEX].TopMost = true;
                }
            }
        }

        private void informationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormInfo info = new FormInfo(contatto.VersionInfo);
            // Paused while the modal dialog is open, so the bar does not hide behind it.
            timerHide.Enabled = false;
            info.ShowDialog();
            if (!contatto.UseWebBrowser)
            {
                timerHide.Enabled = true;
            }
        }

        private void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The browser drops TopMost so the confirmation can appear above it, and gets TopMost
            // back when the answer is No.
            formBrowser.TopMost = false;
            if (MessageBox.Show("Really quit?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Application.Exit();
            }
            formBrowser.TopMost = true;
        }

        private void buttonDoor_Click(object sender, EventArgs e)
        {
            FormOpenDoor formOpenDoor = new FormOpenDoor();
            formOpenDoor.NameDoor1 = contatto.NameDoor1;
            formOpenDoor.NameDoor2 = contatto.NameDoor2;
            // A door is offered only when its SIP command is not empty; these commands must not be
            // null, because Equals is called on them.
            formOpenDoor.UseDoor1 = !contatto.SipCommandDoor1.Equals("");
            formOpenDoor.UseDoor2 = !contatto.SipCommandDoor2.Equals("");
            DialogResult result = formOpenDoor.ShowDialog();
            if (result == DialogResult.Yes)
            {
                // Door 1's command is sent only for DTMF_Contact1; any other selection sends door
                // 2's command.
                string sipCommand = (formOpenDoor.SelectedDtmfContact == Contatto.DtmfContact.DTMF_Contact1) ? contatto.SipCommandDoor1 : contatto.SipCommandDoor2;
                contatto.sendDTMF(sipCommand);
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            formOpenDoor.Dispose();
        }

        private void showPanel()
        {
            // Calls arriving from the pipe worker thread are marshalled onto the UI thread before
            // the bar is toggled.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    formHide_OnClick();
                });
            } else
            {
                formHide_OnClick();
            }
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // One server pipe instance serves clients one after another for as long as the program
            // runs. The exchange is: the server writes Ready, the client sends one line, and the
            // server answers OK for CONTATTO_SHOW or UNKNOWN_COMMAND for anything else.
            NamedPipeServerStream pipeStream = new NamedPipeServerStream("contattoPipe", PipeDirection.InOut);
            StreamReader reader = new StreamReader(pipeStream);
            StreamWriter writer = new StreamWriter(pipeStream);

            while (true)
            {
                try
                {
                    // Blocks the worker thread until a client connects.
                    pipeStream.WaitForConnection();
                    writer.WriteLine("Ready");
                    writer.Flush();
                    // Blocks until the client has read the greeting, so the command is read only
                    // after Ready has been taken.
                    pipeStream.WaitForPipeDrain();
                    string command = reader.ReadLine();
                    if (command.Equals("CONTATTO_SHOW"))
                    {
                        showPanel();
                        writer.WriteLine("OK");
                    } else
                    {
                        writer.WriteLine("UNKNOWN_COMMAND");
                    }
                    writer.Flush();
                    pipeStream.WaitForPipeDrain();
                }
                catch (Exception exc)
                {
                    // The message box is shown from the worker thread, and afterwards the loop
                    // goes on to the next client.
                    MessageBox.Show("Exception in PipeServer: " + exc.Message);
                }
                finally
                {
                    try
                    {
                        pipeStream.WaitForPipeDrain();
                    }
                    catch (Exception)
                    {
                        // A client that has gone, or a pipe without draining, leaves nothing to wait for.
                    }
                    // A server pipe must be disconnected before WaitForConnection can accept the
                    // next client, a broken one too, so this runs whether or not the exchange succeeded.
                    try
                    {
                        pipeStream.Disconnect();
                    }
                    catch (InvalidOperationException)
                    {
                        // No client was connected.
                    }
                }
            }
        }
    }
}
