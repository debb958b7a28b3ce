using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace contatto.Tests
{
    public class CallViewTests
    {
        static Button Button(Control parent, string name)
        {
            return (Button)Modal.Find(parent, c => c.Name == name);
        }

        /// <summary>Runs the action once the form is shown (as a modal dialog).</summary>
        static void WhenShown(Form form, Action<Form> action)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                if (!form.Visible) return;
                timer.Stop();
                action(form);
            };
            timer.Start();
        }

        [Fact]
        public void KeypadButtonRaisesDialEventWithItsDigitAndFillsDialBox()
        {
            FormDialControl form = new FormDialControl(null);
            form.Show();
            object pressed = null;
            form.OnDialButtonPressed += (s, e) => pressed = s;
            ((Button)Modal.Find(form, c => "5".Equals(c.Tag))).PerformClick();
            Button hash = (Button)Modal.Find(form, c => "#".Equals(c.Tag));
            hash.PerformClick();
            Assert.Same(hash, pressed);
            Assert.Equal("5#", form.DialBox.Text);
            form.Close();
        }

        [Fact]
        public void LineButtonRaisesLineEventAndBecomesTheMarkedLine()
        {
            FormDialControl form = new FormDialControl(null);
            form.Show();
            Button sender = null;
            form.OnLineButtonClick += (s, e) => sender = (Button)s;
            Button line2 = Button(form, "buttonLine2");
            line2.PerformClick();
            Assert.Equal('2', sender.Name.Last());
            Assert.Equal(Color.FromArgb(151, 78, 1), line2.BackColor);
            Assert.NotEqual(line2.BackColor, Button(form, "buttonLine0").BackColor);
            form.Close();
        }

        [Fact]
        public void OpenDoorOffersOnlyUsedDoorsAndReturnsTheChosenContact()
        {
            FormOpenDoor form = new FormOpenDoor { NameDoor1 = "Front", NameDoor2 = "Garage", UseDoor1 = false, UseDoor2 = true };
            bool door1Visible = true;
            WhenShown(form, f =>
            {
                door1Visible = Button(f, "buttonDoor1").Visible;
                Button(f, "buttonDoor2").PerformClick();
            });
            Assert.Equal(DialogResult.Yes, form.ShowDialog());
            Assert.False(door1Visible);
            Assert.Equal(Contatto.DtmfContact.DTMF_Contact2, form.SelectedDtmfContact);
        }

        [Fact]
        public void IncomingCallYesTakesTheCall()
        {
            FormIncomingCall form = new FormIncomingCall { MessageText = "Incoming call from 12." };
            WhenShown(form, f => Button(f, "buttonYes").PerformClick());
            Assert.Equal(DialogResult.Yes, form.ShowDialog());
        }

        [Fact]
        public void LineSelectOffersTheOtherLinesAndReturnsTheChosenOne()
        {
            Contatto.Line[] lines = Enumerable.Range(0, 4).Select(i => new Contatto.Line { ID = i, Number = "10" + i }).ToArray();
            FormLineSelect form = new FormLineSelect();
            Button[] offered = null;
            WhenShown(form, f =>
            {
                offered = f.Controls.OfType<FlowLayoutPanel>().Single().Controls.Cast<Button>().ToArray();
                offered.Single(b => (int)b.Tag == 3).PerformClick();
            });
            form.viewDialog(lines, 1, "Select:");
            Assert.Equal(new[] { 0, 2, 3 }, offered.Select(b => (int)b.Tag));
            Assert.Contains("103", offered[2].Text);
            Assert.Equal(3, form.SelectedLine);
        }

        [Fact]
        public void PlayVideoShowsTheCameraPictureAndStopVideoTheBackground()
        {
            string file = Path.Combine(Path.GetTempPath(), "callview_cam.png");
            using (Bitmap red = new Bitmap(8, 6))
            {
                using (Graphics g = Graphics.FromImage(red)) g.Clear(Color.Red);
                red.Save(file, ImageFormat.Png);
            }
            FormCallVideo form = new FormCallVideo(null);
            Bitmap background = new Bitmap(4, 3);
            form.MyBackgroundImage = background;
            form.Show();
            PictureBox video = (PictureBox)Modal.Find(form, c => c is PictureBox);
            Assert.Same(background, video.Image);

            System.ComponentModel.AsyncCompletedEventArgs loaded = null;
            video.LoadCompleted += (s, e) => loaded = e;
            form.playVideo(new Uri(file).AbsoluteUri);
            DateTime end = DateTime.Now.AddSeconds(5);
            while (loaded == null && DateTime.Now < end) Application.DoEvents();
            Assert.Null(loaded.Error);
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)video.Image).GetPixel(1, 1).ToArgb());

            form.stopVideo();
            Assert.Same(background, video.Image);
            form.Close();
            File.Delete(file);
        }
    }
}
