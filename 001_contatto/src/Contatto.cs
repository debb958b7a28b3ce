using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace contatto
{
    /// <summary>
    /// SKELETON (to be filled): the program's SIP phone core. Public surface as the forms use it.
    /// </summary>
    public class Contatto
    {
        public enum DtmfContact { DTMF_Contact1, DTMF_Contact2 }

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
            public int ID;
            public LineState LineState;
            public string Number;
            public StringBuilder MessageLog = new StringBuilder();
        }

        public Contatto() { }

        // settings
        public bool UseWebBrowser { get; set; }
        public string WebBrowserURL { get; set; }
        public bool UseDoorButton { get; set; }
        public bool UseRecordButton { get; set; }
        public bool EnableScreenShotMode { get; set; }
        public bool PasswordProtectedSettings { get; set; }
        public string Password { get; set; }
        public string NameDoor1 { get; set; }
        public string NameDoor2 { get; set; }
        public string SipCommandDoor1 { get; set; }
        public string SipCommandDoor2 { get; set; }
        public string SipServer { get; set; }
        public string SipUser { get; set; }
        public string SipPassword { get; set; }
        public void saveSettings() { }

        public void initSDK() { }
        public bool IsInitialized { get; private set; }
        public string VersionInfo { get; private set; }
        public PhoneBook MyPhoneBook { get; private set; }
        public void importPhoneBook(string file) { }

        // lines
        public Line[] LineStates { get; private set; }
        public int ActiveLineID { get; private set; }
        public Line ActiveLineState { get { return LineStates[ActiveLineID]; } }
        public void setActiveLine(int id) { }

        // calls on the active line
        public void startCall(string number) { }
        public void acceptCall() { }
        public void rejectCall() { }
        public void hangUp() { }
        public void holdRetrieveCurrentCall() { }
        public void transferCall(int line) { }
        public void joinToCurrentCall(int line) { }
        public void sendDTMF(string code) { }

        // media
        public int SpeakerVolume { get; set; }
        public bool IsRecording { get; private set; }
        public void startRecording() { }
        public void stopRecording() { }
        public int RemoteVideoHandle { get; set; }
        public Rectangle ScreenShotArea { get; set; }
        public int VideoWidth { get; set; }
        public int VideoHeight { get; set; }

        // messages
        public List<string> SipMessages { get; private set; }
    }
}
