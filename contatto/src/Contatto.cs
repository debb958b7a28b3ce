/*
 * Keeps the phone's settings, phone book and four line records, and drives a SipEngine Engine for
 * registration, calls, recording and messages. The public call methods act on the active line.
 * Each one checks that line's LineState, calls the engine, then updates the record, logs the step
 * and raises an event, usually through establish or clear. Engine notices arrive on other threads.
 * post marshals them onto the SynchronizationContext captured at construction, so the object
 * should be built and used on the UI thread. Settings are read from settings.xml in the
 * constructor and are written back only by saveSettings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using SipEngine;

namespace contatto
{
    /// <summary>
    /// The program's SIP phone core: settings, phone book, four lines and the calls on them. Engine
    /// notices arrive on other threads and are raised on the creating thread's context.
    /// </summary>
    public class Contatto
    {
        public enum DtmfContact { DTMF_Contact1, DTMF_Contact2 }

        /// <summary>
        /// Notices without arguments carry no sender, so their listeners can't tell which Contatto
        /// raised them.
        /// </summary>
        public delegate void OnInitializedEventHandler(object sender, InitializedEventArgs e);
        public delegate void OnRegisteredEventHandler(object sender, RegisteredEventArgs e);
        public delegate void OnUnRegisteredEventHandler(object sender, UnRegisteredEventArgs e);
        public delegate void OnIncomingCallHandler(object sender, IncomingCallEventArgs e);
        public delegate void RemoteAlertingHandler(object sender, RemoteAlertingEventArgs e);
        public delegate void OnEstablishedCallEventHandler(object sender, EstablishedCallEventArgs e);
        public delegate void OnEstablishedConnectionEventHandler(object sender, EstablishedConnectionEventArgs e);
        public delegate void OnClearedCallEventHandler(object sender, ClearedCallEventArgs e);
        public delegate void OnClearedConnectionEventHandler(object sender, ClearedConnectionEventArgs e);
        public delegate void OnLineSwitchedEventHandler(object sender, LineSwitchedEventArgs e);
        public delegate void OnShowCameraEventHandler(object sender, ShowCameraEventArgs e);
        public delegate void OnShowSipVideoEventHandler();
        public delegate void OnRecortStartHandler();
        public delegate void OnRecordStopHandler();
        public delegate void ScreenshotCreatedHandler();
        public delegate void OnTextMessageReceivedHandler(object sender, TextMessageReceivedEventArgs e);
        public delegate void OnImportPhoneBookHandler();

        /// <summary>
        /// Events that start from engine notices fire on the captured context through post. Events
        /// raised by the public methods fire synchronously on the caller's thread, inside the call.
        /// </summary>
        public event OnInitializedEventHandler OnInitialized;
        public event OnRegisteredEventHandler OnRegistered;
        public event OnUnRegisteredEventHandler OnUnRegistered;
        public event OnIncomingCallHandler OnIncomingCall;
        public event RemoteAlertingHandler OnRemoteAlerting;
        public event OnEstablishedCallEventHandler OnEstablishedCall;
        public event OnEstablishedConnectionEventHandler OnEstablishedConnection;
        public event OnClearedCallEventHandler OnClearedCall;
        public event OnClearedConnectionEventHandler OnClearedConnection;
        public event OnLineSwitchedEventHandler OnLineSwitched;
        public event OnShowCameraEventHandler OnShowCamera;
        public event OnShowSipVideoEventHandler OnShowSipVideo;
        public event OnRecortStartHandler OnRecordStart;
        public event OnRecordStopHandler OnRecordStop;
        public event ScreenshotCreatedHandler OnScreenshotCreated;
        public event OnTextMessageReceivedHandler OnTextMessageReceived;
        public event OnImportPhoneBookHandler OnImportPhoneBook;

        /// <summary>One line of the phone: its state, the far end's number and its log.</summary>
        public class Line
        {
            /// <summary>
            /// Equals the record's index in LineStates; events and the log name the line by this
            /// value.
            /// </summary>
            public int ID;
            public LineState LineState;
            public string Number;
            /// <summary>
            /// log appends to it and clear does not reset it, so the text runs on across successive
            /// calls on the line.
            /// </summary>
            public StringBuilder MessageLog = new StringBuilder();
        }

        /// <summary>What settings.xml holds.</summary>
        public class Settings
        {
            /// <summary>
            /// These are public fields so XmlSerializer can read and write them. An element missing
            /// from the file keeps the initializer's value, such as ControlPort 5070.
            /// </summary>
            public bool UseWebBrowser, UseDoorButton, UseRecordButton, EnableScreenShotMode, PasswordProtectedSettings;
            public string WebBrowserURL = "", Password = "", NameDoor1 = "", NameDoor2 = "", SipCommandDoor1 = "", SipCommandDoor2 = "";
            public string SipServer = "", SipUser = "", SipPassword = "";
            public int ControlPort = 5070;
        }

        /// <summary>
        /// The data lives under the machine-wide application data folder. saveSettings and
        /// importPhoneBook write into its PhoneBook subfolder without creating it, while the
        /// recording and screenshot folders are created when first used.
        /// </summary>
        private static readonly string dataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\tci\FlatClientPC-Ext\";
        private static readonly string settingsFile = dataFolder + @"PhoneBook\settings.xml";
        private static readonly string recordingFolder = dataFolder + @"Recordings\";
        public static readonly string ScreenshotFolder = dataFolder + @"Screenshots\";

        /// <summary>
        /// Replaced by the deserialized object when settings.xml exists. The settings properties
        /// read and write this instance, so their changes reach disk only through saveSettings.
        /// </summary>
        private Settings settings = new Settings();
        /// <summary>
        /// Created with 4, the same count as LineStates; line IDs 0..3 are passed straight to it.
        /// </summary>
        private readonly Engine engine = new Engine(4);
        /// <summary>
        /// Captured when the field initializer runs, on the constructing thread. If that thread has
        /// no context, post runs engine notices inline on the engine's thread.
        /// </summary>
        private readonly SynchronizationContext context = SynchronizationContext.Current;
        private int speakerVolume = 50;

        public Contatto()
        {
            // A missing file leaves the default Settings. A malformed one makes Deserialize throw
            // InvalidOperationException out of the constructor.
            if (File.Exists(settingsFile))
                using (StreamReader file = new StreamReader(settingsFile))
                    settings = (Settings)new XmlSerializer(typeof(Settings)).Deserialize(file);
            MyPhoneBook = new PhoneBook();
            LineStates = new Line[4];
            for (int i = 0; i < LineStates.Length; i++)
                LineStates[i] = new Line { ID = i };
            SipMessages = new List<string>();

            // Every engine handler wraps its work in post, so line records are changed and events
            // raised on the captured context.
            engine.Alerting += id => post(() =>
            {
                log(id, "Far end is ringing");
                OnRemoteAlerting?.Invoke(this, new RemoteAlertingEventArgs(id));
            });
            engine.Answered += id => post(() =>
            {
                // Only a line that startCall put into Calling is established; an answer for a line
                // in any other state is ignored.
                if (LineStates[id].LineState == LineState.Calling)
                    establish(id, "Call answered");
            });
            engine.Ringing += (id, address) => post(() =>
            {
                // The line's state and number are overwritten whatever the line held before.
                LineStates[id].LineState = LineState.Incoming;
                LineStates[id].Number = address;
                log(id, "Incoming call from " + address);
                OnIncomingCall?.Invoke(this, new IncomingCallEventArgs(id, address));
                showVideo(address);
            });
            engine.FarHangup += id => post(() => clear(id, "Far end hung up"));
            engine.MessageReceived += (from, text) => post(() =>
            {
                // Example: from 201 with text hello at 14:03:22 gives "14:03:22 201: hello". That
                // finished string is both stored and passed to listeners.
                string message = DateTime.Now.ToString("HH:mm:ss") + " " + from + ": " + text;
                SipMessages.Add(message);
                OnTextMessageReceived?.Invoke(this, new TextMessageReceivedEventArgs(message));
            });
        }

        // settings
        public bool UseWebBrowser { get => settings.UseWebBrowser; set => settings.UseWebBrowser = value; }
        public string WebBrowserURL { get => settings.WebBrowserURL; set => settings.WebBrowserURL = value; }
        public bool UseDoorButton { get => settings.UseDoorButton; set => settings.UseDoorButton = value; }
        public bool UseRecordButton { get => settings.UseRecordButton; set => settings.UseRecordButton = value; }
        public bool EnableScreenShotMode { get => settings.EnableScreenShotMode; set => settings.EnableScreenShotMode = value; }
        public bool PasswordProtectedSettings { get => settings.PasswordProtectedSettings; set => settings.PasswordProtectedSettings = value; }
        public string Password { get => settings.Password; set => settings.Password = value; }
        public string NameDoor1 { get => settings.NameDoor1; set => settings.NameDoor1 = value; }
        public string NameDoor2 { get => settings.NameDoor2; set => settings.NameDoor2 = value; }
        public string SipCommandDoor1 { get => settings.SipCommandDoor1; set => settings.SipCommandDoor1 = value; }
        public string SipCommandDoor2 { get => settings.SipCommandDoor2; set => settings.SipCommandDoor2 = value; }
        public string SipServer { get => settings.SipServer; set => settings.SipServer = value; }
        public string SipUser { get => settings.SipUser; set => settings.SipUser = value; }
        public string SipPassword { get => settings.SipPassword; set => settings.SipPassword = value; }
        /// <summary>Port of the engine's control listener on 127.0.0.1.</summary>
        public int ControlPort { get => settings.ControlPort; set => settings.ControlPort = value; }

        /// <summary>
        /// Rewrites the whole Settings object. The PhoneBook folder must already exist, or
        /// StreamWriter throws DirectoryNotFoundException.
        /// </summary>
        public void saveSettings()
        {
            using (StreamWriter file = new StreamWriter(settingsFile))
                new XmlSerializer(typeof(Settings)).Serialize(file, settings);
        }

        /// <summary>
        /// Starts the engine on the first call, then registers at SipServer; IsInitialized tells
        /// whether the registration succeeded, so a later call tries again.
        /// </summary>
        public void initSDK()
        {
            // VersionInfo is null only until the first pass, so it serves as the engine-started
            // flag while registration may be retried.
            if (VersionInfo == null)
            {
                // ControlPort is read only here, so changing it later has no effect for this
                // instance.
                engine.Start(ControlPort);
                VersionInfo = "contatto " + typeof(Contatto).Assembly.GetName().Version + ", " + Engine.Version;
                OnInitialized?.Invoke(this, new InitializedEventArgs("SIP engine started, control port " + ControlPort));
            }
            string result = engine.Register(SipServer);
            // Success requires the reply to equal Engine.Registered exactly; any other text counts
            // as failure and goes to OnUnRegistered.
            IsInitialized = result == Engine.Registered;
            // Registration belongs to no line, so its reply is written to the active line's log.
            log(ActiveLineID, result);
            if (IsInitialized)
                OnRegistered?.Invoke(this, new RegisteredEventArgs(result));
            else
                OnUnRegistered?.Invoke(this, new UnRegisteredEventArgs(result));
        }

        public bool IsInitialized { get; private set; }
        public string VersionInfo { get; private set; }
        public PhoneBook MyPhoneBook { get; private set; }

        /// <summary>Replaces the phone book file with the given one if it passes the schema check.</summary>
        public bool importPhoneBook(string file)
        {
            // A file that fails the check leaves both the phone book file and MyPhoneBook
            // untouched.
            if (!new XmlValidator().validateXml(file, dataFolder + @"PhoneBook\PhoneBookData.xsd"))
                return false;
            File.Copy(file, dataFolder + @"PhoneBook\phoneBookData.xml", true);
            // Objects given the old PhoneBook, such as FormCameraMenu, keep that instance.
            // OnImportPhoneBook is their cue to fetch MyPhoneBook again.
            MyPhoneBook = new PhoneBook();
            OnImportPhoneBook?.Invoke();
            return true;
        }

        // lines
        public Line[] LineStates { get; private set; }
        public int ActiveLineID { get; private set; }
        public Line ActiveLineState { get { return LineStates[ActiveLineID]; } }

        public void setActiveLine(int id)
        {
            // There is no range check: ActiveLineState indexes LineStates directly, so id must
            // stay within 0..3. Switching lines leaves the calls on other lines as they are.
            ActiveLineID = id;
            OnLineSwitched?.Invoke(this, new LineSwitchedEventArgs(id));
        }

        // calls on the active line
        public void startCall(string number)
        {
            if (ActiveLineState.LineState != LineState.LineFree)
                return;
            // Calling is set before engine.Call, so the Answered handler, which requires Calling,
            // finds the line ready.
            ActiveLineState.LineState = LineState.Calling;
            ActiveLineState.Number = number;
            log(ActiveLineID, "Calling " + number);
            engine.Call(ActiveLineID, number);
        }

        public void acceptCall()
        {
            if (ActiveLineState.LineState != LineState.Incoming)
                return;
            // The line is established at once, because the Answered handler would ignore this
            // line: its state is Incoming, not Calling.
            engine.Accept(ActiveLineID);
            establish(ActiveLineID, "Call accepted");
        }

        public void rejectCall()
        {
            if (ActiveLineState.LineState != LineState.Incoming)
                return;
            engine.Reject(ActiveLineID);
            clear(ActiveLineID, "Call rejected");
        }

        public void hangUp()
        {
            // Any busy state ends here, including a ringing incoming call and an unanswered
            // outgoing one.
            if (ActiveLineState.LineState == LineState.LineFree)
                return;
            engine.Hangup(ActiveLineID);
            clear(ActiveLineID, "Call ended");
        }

        public void holdRetrieveCurrentCall()
        {
            // EstablishedCall goes on hold and OnHold is retrieved. Any other state, including
            // EstablishedConnection, returns unchanged.
            bool hold = ActiveLineState.LineState == LineState.EstablishedCall;
            if (!hold && ActiveLineState.LineState != LineState.OnHold)
                return;
            engine.Hold(ActiveLineID, hold);
            ActiveLineState.LineState = hold ? LineState.OnHold : LineState.EstablishedCall;
            log(ActiveLineID, hold ? "Call on hold" : "Call retrieved");
        }

        /// <summary>Hands the call on the active line to the party on the given line; both lines are freed.</summary>
        public void transferCall(int line)
        {
            if (line == ActiveLineID || !inCall(line) || !inCall(ActiveLineID))
                return;
            engine.Transfer(ActiveLineID, line);
            string to = LineStates[line].Number;
            clear(line, "Call transferred to " + ActiveLineState.Number);
            clear(ActiveLineID, "Call transferred to " + to);
        }

        /// <summary>Joins the call on the given line with the active one into a conference.</summary>
        public void joinToCurrentCall(int line)
        {
            if (line == ActiveLineID || !inCall(line) || !inCall(ActiveLineID))
                return;
            engine.Join(ActiveLineID, line);
            foreach (Line joined in new[] { ActiveLineState, LineStates[line] })
            {
                joined.LineState = LineState.EstablishedConnection;
                log(joined.ID, "Conference with lines " + ActiveLineID + " and " + line);
                OnEstablishedConnection?.Invoke(this, new EstablishedConnectionEventArgs(joined.ID));
            }
        }

        public void sendDTMF(string code)
        {
            if (!inCall(ActiveLineID))
                return;
            engine.SendDtmf(ActiveLineID, code);
            log(ActiveLineID, "DTMF " + code + " sent");
        }

        // media
        /// <summary>0..100; values outside are clamped.</summary>
        public int SpeakerVolume { get => speakerVolume; set => speakerVolume = Math.Max(0, Math.Min(100, value)); }
        public bool IsRecording { get; private set; }

        public void startRecording()
        {
            if (!UseRecordButton || IsRecording)
                return;
            Directory.CreateDirectory(recordingFolder);
            // The name has one-second resolution, so stopping and restarting within the same
            // second reuses the file name.
            engine.StartRecording(recordingFolder + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".wav");
            IsRecording = true;
            OnRecordStart?.Invoke();
        }

        public void stopRecording()
        {
            // UseRecordButton is not checked here, so a running recording can still be stopped
            // after the setting is turned off.
            if (!IsRecording)
                return;
            engine.StopRecording();
            IsRecording = false;
            OnRecordStop?.Invoke();
        }

        /// <summary>
        /// These are set from outside. takeScreenshot copies ScreenShotArea, which must have a
        /// nonzero size by then.
        /// </summary>
        public int RemoteVideoHandle { get; set; }
        public Rectangle ScreenShotArea { get; set; }
        public int VideoWidth { get; set; }
        public int VideoHeight { get; set; }

        // messages
        public List<string> SipMessages { get; private set; }

        private void post(Action action)
        {
            // Post queues the action and returns without waiting for it.
            if (context == null)
                action();
            else
                context.Post(state => action(), null);
        }

        private void log(int id, string text)
        {
            // Example: "Calling 201" at 14:03:22 appends "14:03:22: Calling 201" plus CRLF.
            LineStates[id].MessageLog.Append(DateTime.Now.ToString("HH:mm:ss") + ": " + text + "\r\n");
        }

        /// <summary>A call is up on the line: talking, on hold or in a conference.</summary>
        private bool inCall(int id)
        {
            // Relies on LineState order: every value from EstablishedCall upward counts as a call,
            // so a state added after it would count too. Out-of-range ids give false instead of
            // throwing.
            return id >= 0 && id < LineStates.Length && LineStates[id].LineState >= LineState.EstablishedCall;
        }

        private void establish(int id, string text)
        {
            LineStates[id].LineState = LineState.EstablishedCall;
            log(id, text);
            OnEstablishedCall?.Invoke(this, new EstablishedCallEventArgs(id));
        }

        private void clear(int id, string text)
        {
            // The conference flag must be read before the state is reset, or every clear would
            // raise OnClearedCall.
            bool joined = LineStates[id].LineState == LineState.EstablishedConnection;
            LineStates[id].LineState = LineState.LineFree;
            LineStates[id].Number = null;
            log(id, text);
            if (joined)
                OnClearedConnection?.Invoke(this, new ClearedConnectionEventArgs(id));
            else
                OnClearedCall?.Invoke(this, new ClearedCallEventArgs(id));
        }

        /// <summary>
        /// Shows the caller's camera or SIP video as the phone book says and, in screenshot mode,
        /// saves a picture of ScreenShotArea a second later, once the video is up. Like the engine's
        /// notices, the picture is taken on the creating thread's context, where the windows are drawn.
        /// </summary>
        private void showVideo(string number)
        {
            VideoType type = MyPhoneBook.getVideoTypeByNumber(number);
            Camera camera = MyPhoneBook.getAttachedCameraByNumber(number);
            // Camera without an attached camera, or any other type, returns early, so a screenshot
            // follows only shown video.
            if (type == VideoType.Camera && camera != null)
                OnShowCamera?.Invoke(this, new ShowCameraEventArgs(camera));
            else if (type == VideoType.SipVideo)
                OnShowSipVideo?.Invoke();
            else
                return;
            // Task.Delay's continuation runs on a pool thread; post moves takeScreenshot back onto
            // the captured context.
            if (EnableScreenShotMode)
                Task.Delay(1000).ContinueWith(task => post(takeScreenshot));
        }

        private void takeScreenshot()
        {
            Directory.CreateDirectory(ScreenshotFolder);
            // Bitmap throws ArgumentException for a zero width or height, which is what
            // ScreenShotArea holds until it is set.
            using (Bitmap bitmap = new Bitmap(ScreenShotArea.Width, ScreenShotArea.Height))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                    graphics.CopyFromScreen(ScreenShotArea.Location, Point.Empty, ScreenShotArea.Size);
                // Milliseconds in the name keep screenshots taken within the same second apart.
                using (FileStream file = new FileStream(ScreenshotFolder + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".png", FileMode.Create))
                    bitmap.Save(file, ImageFormat.Png);
            }
            OnScreenshotCreated?.Invoke();
        }
    }
}
