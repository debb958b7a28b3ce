/*
 * Tests the Contatto engine alone, without forms: each test makes its own instance and plays the
 * far end through Modal.Far or a line written to the control port. There is no message loop here,
 * so WaitFor polls the test thread for a state change. WithPhoneBook imports a small phone book
 * and puts the old book file back afterwards. Tests that make recordings or screenshots delete
 * only the files they added.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace contatto.Tests
{
    public class ContattoTests
    {
        /// <summary>
        /// The base folder under the common application data folder, where the engine keeps its
        /// phone book, settings and recordings.
        /// </summary>
        static readonly string folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\tci\FlatClientPC-Ext\";

        static void WaitFor(Func<bool> condition)
        {
            // Polls up to 100 times every 50 ms, about five seconds. It then asserts the condition
            // once more, so a timeout fails the test.
            for (int i = 0; i < 100 && !condition(); i++)
                Thread.Sleep(50);
            Assert.True(condition());
        }

        /// <summary>Rings in on lines 0, 1, ... from the given addresses and accepts each call.</summary>
        static Contatto Talking(params string[] addresses)
        {
            Contatto c = new Contatto();
            // Line i rings from addresses[i] and is made active before it is accepted, so the last
            // address ends up on the active line.
            for (int i = 0; i < addresses.Length; i++)
            {
                Modal.Far(c, "ring " + i + " " + addresses[i]);
                WaitFor(() => c.LineStates[i].LineState == LineState.Incoming);
                c.setActiveLine(i);
                c.acceptCall();
            }
            return c;
        }

        static string Output(Action action)
        {
            TextWriter old = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            // Console.Out is put back in finally, even when the action throws, so later output is
            // not lost.
            try { action(); } finally { Console.SetOut(old); }
            return output.ToString();
        }

        static string[] Files(string path)
        {
            // A missing folder counts as empty, so a before/after comparison works on the first
            // run.
            return Directory.Exists(path) ? Directory.GetFiles(path) : new string[0];
        }

        static int FreePort()
        {
            // Port 0 makes the system choose a free port; the listener is stopped so the engine
            // can bind it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        static void WithPhoneBook(Contatto c, Action test)
        {
            string book = folder + @"PhoneBook\phoneBookData.xml", import = Path.GetTempFileName();
            // Null means there was no book file, so the finally block deletes the one the import
            // made instead of restoring it.
            string old = File.Exists(book) ? File.ReadAllText(book) : null;
            // One contact with two numbers: the door number with camera 0 attached, and flat2 with
            // SIP video. Camera 0 is named "Entrance".
            File.WriteAllText(import, "<PhoneBookData><ContactData id=\"0\">"
                + "<PhoneNumberData numberType=\"Work\" videoType=\"Camera\" number=\"sip:door@localhost\" attachedCamID=\"0\" />"
                + "<PhoneNumberData numberType=\"Home\" videoType=\"SipVideo\" number=\"sip:flat2@localhost\" /></ContactData>"
                + "<Camera id=\"0\" name=\"Entrance\" url=\"file:///nowhere.png\" /></PhoneBookData>");
            try
            {
                Assert.True(c.importPhoneBook(import));
                test();
            }
            finally
            {
                File.Delete(import);
                if (old == null) File.Delete(book); else File.WriteAllText(book, old);
            }
        }

        [Fact]
        public void InitSdk_RegistersAndTakesARingFromTheControlPort()
        {
            Contatto c = new Contatto { ControlPort = FreePort() };
            string registered = null;
            c.OnRegistered += (s, e) => registered = e.Message;
            c.initSDK();
            Assert.Equal("Registration success: 200 OK", registered);
            Assert.True(c.IsInitialized);
            using (TcpClient client = new TcpClient())
            {
                // Each test takes a fresh port, so the line written here reaches only this
                // engine's listener.
                client.Connect(IPAddress.Loopback, c.ControlPort);
                new StreamWriter(client.GetStream()) { AutoFlush = true }.WriteLine("ring 0 sip:door@localhost");
            }
            WaitFor(() => c.ActiveLineState.LineState == LineState.Incoming);
            c.acceptCall();
            Assert.Equal(LineState.EstablishedCall, c.ActiveLineState.LineState);
        }

        [Fact]
        public void InitSdk_ServerElsewhere_FailsToRegister()
        {
            // The .invalid domain is reserved and never resolves, so registration fails and the
            // engine stays uninitialized.
            Contatto c = new Contatto { ControlPort = FreePort(), SipServer = "nosuch.invalid" };
            string failed = null;
            c.OnUnRegistered += (s, e) => failed = e.Message;
            c.initSDK();
            Assert.False(c.IsInitialized);
            Assert.StartsWith("Registration failed", failed);
        }

        [Fact]
        public void IncomingCall_OnAnotherLine_LeavesTheActiveCall_FarEndHangsUp()
        {
            Contatto c = Talking("sip:101@localhost");
            int cleared = -1;
            c.OnClearedCall += (s, e) => cleared = e.LineID;
            Modal.Far(c, "ring 3 sip:door@localhost");
            WaitFor(() => c.LineStates[3].LineState == LineState.Incoming);
            Assert.Equal(0, c.ActiveLineID);
            Assert.Equal(LineState.EstablishedCall, c.ActiveLineState.LineState);
            Modal.Far(c, "hangup 3");
            WaitFor(() => cleared == 3);
            Assert.Equal(LineState.LineFree, c.LineStates[3].LineState);
        }

        [Fact]
        public void JoinToCurrentCall_MakesAConference_HangUpClearsTheConnection()
        {
            Contatto c = Talking("sip:101@localhost", "sip:door@localhost");
            int cleared = -1;
            c.OnClearedConnection += (s, e) => cleared = e.LineID;
            c.joinToCurrentCall(0);
            Assert.Equal(LineState.EstablishedConnection, c.LineStates[0].LineState);
            Assert.Equal(LineState.EstablishedConnection, c.LineStates[1].LineState);
            c.hangUp();
            Assert.Equal(1, cleared);
            Assert.Equal(LineState.EstablishedConnection, c.LineStates[0].LineState);
        }

        [Fact]
        public void SendDtmf_ReachesTheFarEnd_NotOnAFreeLine()
        {
            Contatto c = Talking("sip:door@localhost");
            Assert.Contains("receives: DTMF *1", Output(() => c.sendDTMF("*1")));
            c.setActiveLine(1);
            Assert.Equal("", Output(() => c.sendDTMF("*1")));
        }

        [Fact]
        public void Recording_OnlyWithTheRecordButton_WritesAFile()
        {
            Contatto c = new Contatto { UseRecordButton = false };
            int events = 0;
            c.OnRecordStart += () => events++;
            c.OnRecordStop += () => events++;
            c.startRecording();
            // With the record button off, nothing starts and no event fires, so the later count of
            // 2 is one start plus one stop.
            Assert.False(c.IsRecording);
            c.UseRecordButton = true;
            string[] before = Files(folder + "Recordings");
            c.startRecording();
            Assert.True(c.IsRecording);
            c.stopRecording();
            string[] added = Files(folder + "Recordings").Except(before).ToArray();
            Array.ForEach(added, File.Delete);
            Assert.Equal(2, events);
            Assert.Single(added);
        }

        [Fact]
        public void ScreenshotMode_SavesThePictureWhenSipVideoShows()
        {
            // Screenshots are taken of the 32 by 24 area at the top left of the screen.
            Contatto c = new Contatto { EnableScreenShotMode = true, ScreenShotArea = new Rectangle(0, 0, 32, 24) };
            bool video = false, created = false;
            c.OnShowSipVideo += () => video = true;
            c.OnScreenshotCreated += () => created = true;
            string[] before = Files(Contatto.ScreenshotFolder);
            WithPhoneBook(c, () =>
            {
                // flat2's number has SIP video, so the ring shows SIP video and saves one
                // screenshot.
                Modal.Far(c, "ring 0 sip:flat2@localhost");
                WaitFor(() => created);
            });
            string[] added = Files(Contatto.ScreenshotFolder).Except(before).ToArray();
            Array.ForEach(added, File.Delete);
            Assert.True(video);
            Assert.Single(added);
        }

        [Fact]
        public void ImportedPhoneBook_ShowsTheCameraAttachedToTheCaller()
        {
            Contatto c = new Contatto();
            bool imported = false;
            Camera camera = null;
            c.OnImportPhoneBook += () => imported = true;
            c.OnShowCamera += (s, e) => camera = e.Camera;
            WithPhoneBook(c, () =>
            {
                // The door number has camera 0 attached, so the ring shows the camera named
                // "Entrance".
                Modal.Far(c, "ring 0 sip:door@localhost");
                WaitFor(() => camera != null);
            });
            Assert.True(imported);
            Assert.Equal("Entrance", camera.Name);
        }

        [Fact]
        public void ImportPhoneBook_MissingFile_KeepsTheBook()
        {
            Contatto c = new Contatto();
            PhoneBook book = c.MyPhoneBook;
            Assert.False(c.importPhoneBook(Path.GetTempPath() + "missing.xml"));
            // A failed import keeps the same phone book object.
            Assert.Same(book, c.MyPhoneBook);
        }

        [Fact]
        public void Settings_SavedAndLoaded_MissingFileGivesDefaults()
        {
            // The settings file must already exist here; its text is written back afterwards.
            string file = folder + @"PhoneBook\settings.xml", old = File.ReadAllText(file);
            try
            {
                new Contatto { NameDoor1 = "Side door" }.saveSettings();
                // A new instance loads the saved settings, so it reads back the changed door name.
                Assert.Equal("Side door", new Contatto().NameDoor1);
                File.Delete(file);
                // Without a settings file, the door 1 command defaults to empty.
                Assert.Equal("", new Contatto().SipCommandDoor1);
            }
            finally
            {
                File.WriteAllText(file, old);
            }
        }
    }
}
