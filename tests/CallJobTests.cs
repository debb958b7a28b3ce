using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static contatto.Tests.Modal;

namespace contatto.Tests
{
    /// <summary>
    /// The call jobs through the bar and its call view, as FormMain joins them; one bar serves all
    /// tests, since its engine holds the control port.
    /// </summary>
    public class CallJobTests : IDisposable
    {
        static FormMain main;
        Contatto contatto;
        FormCallContainer container;
        FormCall call;
        FormCallReduced reduced;

        public CallJobTests()
        {
            OnUi(Start);
        }

        void Start()
        {
            if (main == null)
            {
                // The forms read their pictures below the startup folder, here the test host's.
                string graphics = Path.GetDirectoryName(new Uri(typeof(FormMain).Assembly.CodeBase).LocalPath) + "/graphics";
                foreach (string file in Directory.GetFiles(graphics, "*", SearchOption.AllDirectories))
                {
                    string copy = Application.StartupPath + file.Substring(graphics.Length - "/graphics".Length);
                    Directory.CreateDirectory(Path.GetDirectoryName(copy));
                    File.Copy(file, copy, true);
                }
                main = new FormMain();
            }
            contatto = Get<Contatto>(main, "contatto");
            contatto.UseRecordButton = true;
            contatto.EnableScreenShotMode = false;
            container = (FormCallContainer)Get<Form[]>(main, "myFormViews")[0];
            call = Get<FormCall>(container, "formCall");
            reduced = Get<FormCallReduced>(container, "formCallReduced");
        }

        public void Dispose()
        {
            OnUi(HangUpAll);
        }

        void HangUpAll()
        {
            for (int i = 0; i < contatto.LineStates.Length; i++)
            {
                contatto.setActiveLine(i);
                contatto.hangUp();
            }
            contatto.setActiveLine(0);
            if (container.Visible)
                Bar("button1_Click", "buttonCallMenu");
        }

        void Bar(string handler, string button)
        {
            typeof(FormMain).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { Get<Button>(main, button), null });
        }

        void Click(Form form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        /// <summary>The far end rings in on the line and the call is taken there.</summary>
        void Talking(int line, string address)
        {
            Far(contatto, "ring " + line + " " + address);
            Assert.True(Pump(() => contatto.LineStates[line].LineState == LineState.Incoming));
            contatto.setActiveLine(line);
            contatto.acceptCall();
        }

        [Fact]
        public void NumberDialledOnTheKeypadIsCalledAnsweredAndHungUp()
        {
            OnUi(() =>
            {
                Bar("button1_Click", "buttonCallMenu");
                Assert.True(call.Visible);
                FormDialControl dial = Get<FormDialControl>(call, "formDialControl");
                foreach (string digit in new[] { "2", "0", "1" })
                    ((Button)Find(dial, c => digit.Equals(c.Tag))).PerformClick();
                Click(call, "buttonCall");
                Assert.Equal(LineState.Calling, contatto.ActiveLineState.LineState);
                Assert.True(Pump(() => contatto.ActiveLineState.LineState == LineState.EstablishedCall));
                Assert.Equal("201", contatto.ActiveLineState.Number);
                Assert.Contains("Call answered", Get<TextBox>(call, "textBoxLog").Text);
                Click(call, "buttonHangup");
                Assert.Equal(LineState.LineFree, contatto.ActiveLineState.LineState);
            });
        }

        [Fact]
        public void IncomingCallOpensTheReducedViewWithTheCallersCamera()
        {
            OnUi(() =>
            {
                string[] pictures = PhoneBookTests.Pictures();
                PhoneBook phoneBook = contatto.MyPhoneBook;
                string picture = PhoneBookTests.NewPicture();
                Camera camera = phoneBook.createNewCamera("Entrance", new Uri(picture).AbsoluteUri);
                Contact contact = phoneBook.createNewContact("Door", "Station", picture);
                contact.addNumber(NumberType.Work, "sip:door@localhost", VideoType.Camera, camera.ID);
                phoneBook.updateContact(contact);
                try
                {
                    Far(contatto, "ring 0 sip:door@localhost");
                    Assert.True(Pump(() => container.Visible && reduced.Visible));
                    Assert.Equal("Entrance", Get<Label>(reduced, "labelCamWindow").Text);
                    Click(reduced, "buttonCall");
                    Assert.Equal(LineState.EstablishedCall, contatto.ActiveLineState.LineState);
                    Click(reduced, "buttonExtend");
                    Assert.True(call.Visible && !reduced.Visible);
                }
                finally
                {
                    phoneBook.deleteContact(contact.ID);
                    phoneBook.deleteCamera(camera.ID);
                    PhoneBookTests.DeleteNewPictures(pictures);
                }
            });
        }

        [Fact]
        public void CallOnAnotherLineReplacesTheCurrentOnYesAndIsRefusedOnNo()
        {
            OnUi(() =>
            {
                Bar("button1_Click", "buttonCallMenu");
                Talking(0, "sip:door@localhost");
                Answer(DialogResult.Yes);
                Far(contatto, "ring 1 sip:202@localhost");
                Assert.True(Pump(() => contatto.ActiveLineID == 1 && contatto.ActiveLineState.LineState == LineState.EstablishedCall));
                Assert.Equal(LineState.LineFree, contatto.LineStates[0].LineState);

                Answer(DialogResult.No);
                Far(contatto, "ring 2 sip:203@localhost");
                Assert.True(Pump(() => contatto.LineStates[2].MessageLog.ToString().Contains("rejected")));
                Assert.Equal(LineState.LineFree, contatto.LineStates[2].LineState);
                Assert.Equal(1, contatto.ActiveLineID);
                Assert.Equal(LineState.EstablishedCall, contatto.ActiveLineState.LineState);
            });
        }

        [Fact]
        public void HoldJoinAndTransferGoThroughTheLineSelection()
        {
            OnUi(() =>
            {
                Bar("button1_Click", "buttonCallMenu");
                Talking(0, "sip:door@localhost");
                contatto.setActiveLine(1);
                contatto.startCall("301");
                Assert.True(Pump(() => contatto.ActiveLineState.LineState == LineState.EstablishedCall));
                Click(call, "buttonHold");
                Assert.Equal(LineState.OnHold, contatto.ActiveLineState.LineState);
                Click(call, "buttonHold");
                Assert.Equal(LineState.EstablishedCall, contatto.ActiveLineState.LineState);

                Modal.Click("Line 1");
                Click(call, "buttonJoin");
                Assert.Equal(LineState.EstablishedConnection, contatto.LineStates[0].LineState);
                Assert.Equal(LineState.EstablishedConnection, contatto.LineStates[1].LineState);

                Modal.Click("Line 1");
                Click(call, "buttonTransfer");
                Assert.Equal(LineState.LineFree, contatto.LineStates[0].LineState);
                Assert.Equal(LineState.LineFree, contatto.LineStates[1].LineState);
            });
        }

        [Fact]
        public void VolumeStepsByTenWithinItsRangeAndRecordingStartsAndStops()
        {
            OnUi(() =>
            {
                Bar("button1_Click", "buttonCallMenu");
                for (int i = 0; i < 11; i++)
                    Click(call, "buttonSpeakerPlus");
                Assert.Equal("100 %", Get<Label>(call, "labelSpeakerVolume").Text);
                Assert.Equal(100, Get<ProgressBarEx>(call, "speakerProgressBar").Value);
                Click(call, "buttonSpeakerMinus");
                Assert.Equal("90 %", Get<Label>(call, "labelSpeakerVolume").Text);

                string recordings = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/tci/FlatClientPC-Ext/Recordings";
                Directory.CreateDirectory(recordings);
                string[] before = Directory.GetFiles(recordings);
                Click(call, "buttonRecord");
                Assert.True(contatto.IsRecording);
                Click(call, "buttonRecord");
                Assert.False(contatto.IsRecording);
                foreach (string file in Directory.GetFiles(recordings).Except(before))
                    File.Delete(file);
            });
        }

        [Fact]
        public void DoorButtonOfTheBarSendsTheChosenDoorsCommand()
        {
            OnUi(() =>
            {
                Talking(0, "sip:door@localhost");
                contatto.NameDoor2 = "Garage";
                contatto.SipCommandDoor2 = "*2";
                Modal.Click("Garage");
                Bar("buttonDoor_Click", "buttonDoor");
                Assert.Contains("DTMF *2 sent", contatto.ActiveLineState.MessageLog.ToString());
            });
        }
    }
}
