/*
 * Runs the call jobs of the bar (FormMain) against its call view, all on one UI thread made by
 * Modal.OnUi. The constructor fetches the shared bar and takes its engine and the call forms out
 * of private fields. Dispose hangs up every line and closes the open view, so each test starts
 * with free lines and no view shown. Tests press buttons with Bar and Click, play the far end with
 * Far, and wait with Pump, which runs the message loop and posted work for up to five seconds. A
 * dialog answer (Do or Click with a text) is queued before the step that opens the modal dialog,
 * because its timer only ticks inside that dialog's own message loop.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static contatto.Tests.Modal;

namespace contatto.Tests
{
    /// <summary>
    /// The call jobs through the bar and its call view, as FormMain joins them, on the one bar
    /// that all job tests share.
    /// </summary>
    public class CallJobTests : IDisposable
    {
        /// <summary>
        /// These are filled in by Start on the UI thread. Every test instance gets the same bar and
        /// forms, because Modal.Main makes the bar only once.
        /// </summary>
        FormMain main;
        Contatto contatto;
        FormCallContainer container;
        FormCall call;
        FormCallReduced reduced;

        public CallJobTests()
        {
            // Windows must be made and used on the one thread that owns them, so even the setup
            // goes through OnUi.
            OnUi(Start);
        }

        void Start()
        {
            main = Main();
            contatto = Get<Contatto>(main, "contatto");
            // startRecording does nothing unless the record button is enabled, so buttonRecord
            // could not start recording without this.
            contatto.UseRecordButton = true;
            // With screenshot mode on, a call that shows SIP video saves a picture file, so it
            // stays off here.
            contatto.EnableScreenShotMode = false;
            // The bar's first view is the call container, which holds both the full call view and
            // the reduced one.
            container = (FormCallContainer)Get<Form[]>(main, "myFormViews")[0];
            call = Get<FormCall>(container, "formCall");
            reduced = Get<FormCallReduced>(container, "formCallReduced");
        }

        public void Dispose()
        {
            // Reset hangs up every line and clicks the shown menu button again, so the next test
            // sees no call and no open view.
            OnUi(Reset);
        }

        /// <summary>The far end rings in on the line and the call is taken there.</summary>
        void Talking(int line, string address)
        {
            Far(contatto, "ring " + line + " " + address);
            Assert.True(Pump(() => contatto.LineStates[line].LineState == LineState.Incoming));
            // acceptCall acts on the active line, so the ringing line is selected first.
            contatto.setActiveLine(line);
            contatto.acceptCall();
        }

        [Fact]
        public void NumberDialledOnTheKeypadIsCalledAnsweredAndHungUp()
        {
            OnUi(() =>
            {
                Bar("buttonCallMenu");
                Assert.True(call.Visible);
                FormCallVideo video = Get<FormCallVideo>(call, "formCallVideo");
                Panel panel = Get<Panel>(call, "panelVideo");
                // The video form must lie wholly inside the video panel once the call view opens.
                Assert.True(video.Left >= 0 && video.Top >= 0 && video.Right <= panel.Width && video.Bottom <= panel.Height);
                FormDialControl dial = Get<FormDialControl>(call, "formDialControl");
                // The keypad buttons are found by their Tag, so "2", "0", "1" dial 201.
                foreach (string digit in new[] { "2", "0", "1" })
                    ((Button)Find(dial, c => digit.Equals(c.Tag))).PerformClick();
                Click(call, "buttonCall");
                // Right after dialling the line is Calling; Pump then waits for the far end to
                // answer.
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
                // Adds a door contact to the phone book; the finally block deletes it and any new
                // pictures, even when an assert fails.
                Contact door = PhoneBookTests.DoorStation(contatto.MyPhoneBook);
                FormCallVideo video = Get<FormCallVideo>(reduced, "formCallVideo");
                PictureBox picture = Get<PictureBox>(video, "pictureBoxVideo");
                try
                {
                    Far(contatto, "ring 0 sip:door@localhost");
                    // A ring from the door must open the container with the reduced view and
                    // replace the background picture with the camera's image.
                    Assert.True(Pump(() => container.Visible && reduced.Visible && picture.Image != video.MyBackgroundImage));
                    Assert.Equal("Entrance", Get<Label>(reduced, "labelCamWindow").Text);
                    Click(reduced, "buttonCall");
                    Assert.Equal(LineState.EstablishedCall, contatto.ActiveLineState.LineState);
                    Click(reduced, "buttonExtend");
                    Assert.True(call.Visible && !reduced.Visible);
                    Click(call, "buttonHangup");
                    // After hang-up the video shows its background image again.
                    Assert.Same(video.MyBackgroundImage, picture.Image);
                }
                finally
                {
                    PhoneBookTests.Delete(contatto.MyPhoneBook, door);
                    PhoneBookTests.DeleteNewPictures(pictures);
                }
            });
        }

        [Fact]
        public void CallOnAnotherLineReplacesTheCurrentOnYesAndIsRefusedOnNo()
        {
            OnUi(() =>
            {
                Bar("buttonCallMenu");
                Talking(0, "sip:door@localhost");
                Click("Accept");
                Far(contatto, "ring 1 sip:202@localhost");
                Assert.True(Pump(() => contatto.ActiveLineID == 1 && contatto.ActiveLineState.LineState == LineState.EstablishedCall));
                Assert.Equal(LineState.LineFree, contatto.LineStates[0].LineState);

                Click("Reject");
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
                Bar("buttonCallMenu");
                Talking(0, "sip:door@localhost");
                FormDialControl dial = Get<FormDialControl>(call, "formDialControl");
                ((Button)Find(dial, c => c.Name == "buttonLine1")).PerformClick();
                Assert.Equal(1, contatto.ActiveLineID);
                dial.DialBox.Text = "301";
                Click(call, "buttonCall");
                Assert.True(Pump(() => contatto.ActiveLineState.LineState == LineState.EstablishedCall));
                Click(call, "buttonHold");
                Assert.Equal(LineState.OnHold, contatto.ActiveLineState.LineState);
                // The hold button toggles: the first press puts the call on hold and the second
                // takes it back.
                Click(call, "buttonHold");
                Assert.Equal(LineState.EstablishedCall, contatto.ActiveLineState.LineState);

                int[] offered = null;
                // The line selection dialog opens on buttonJoin; this records the line numbers it
                // offers and picks the first one.
                Do(form =>
                {
                    Button[] lines = form.Controls.OfType<FlowLayoutPanel>().Single().Controls.Cast<Button>().ToArray();
                    offered = lines.Select(b => (int)b.Tag).ToArray();
                    lines[0].PerformClick();
                });
                Click(call, "buttonJoin");
                Assert.Equal(new[] { 0, 2, 3 }, offered);
                Assert.Equal(LineState.EstablishedConnection, contatto.LineStates[0].LineState);
                Assert.Equal(LineState.EstablishedConnection, contatto.LineStates[1].LineState);

                Click("Line 1");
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
                Bar("buttonCallMenu");
                // Eleven steps of ten are more than the range needs from any start of zero or
                // above, so the last step shows that 100 is the top.
                for (int i = 0; i < 11; i++)
                    Click(call, "buttonSpeakerPlus");
                Assert.Equal("100 %", Get<Label>(call, "labelSpeakerVolume").Text);
                Assert.Equal(100, Get<ProgressBarEx>(call, "speakerProgressBar").Value);
                Click(call, "buttonSpeakerMinus");
                Assert.Equal("90 %", Get<Label>(call, "labelSpeakerVolume").Text);

                string recordings = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/tci/FlatClientPC-Ext/Recordings";
                Directory.CreateDirectory(recordings);
                // Only files made during this test are deleted afterwards, so earlier recordings
                // stay.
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
                // Saves the door settings that the test changes; the finally block puts them back.
                string[] doors = { contatto.NameDoor2, contatto.SipCommandDoor1, contatto.SipCommandDoor2 };
                Talking(0, "sip:door@localhost");
                contatto.NameDoor2 = "Garage";
                // With an empty command, door 1 must not be offered; door 2 is named "Garage" and
                // sends *2.
                contatto.SipCommandDoor1 = "";
                contatto.SipCommandDoor2 = "*2";
                bool door1Offered = true;
                // Queued before the door handler opens its dialog: it notes whether door 1 is
                // visible and then picks Garage.
                Do(form =>
                {
                    door1Offered = Find(form, c => c.Name == "buttonDoor1").Visible;
                    ((Button)Find(form, c => c.Text == "Garage")).PerformClick();
                });
                try
                {
                    Bar("buttonDoor_Click", Get<Button>(main, "buttonDoor"));
                    Assert.False(door1Offered);
                    // Choosing Garage sends door 2's command as DTMF on the active call.
                    Assert.Contains("DTMF *2 sent", contatto.ActiveLineState.MessageLog.ToString());
                }
                finally
                {
                    contatto.NameDoor2 = doors[0];
                    contatto.SipCommandDoor1 = doors[1];
                    contatto.SipCommandDoor2 = doors[2];
                }
            });
        }
    }
}
