using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace contatto.Tests
{
    public class BarViewTests
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        static ListViewItem Select(FormCameraMenu form, string name)
        {
            ListViewItem item = Modal.Get<ListView>(form, "listViewCameras").Items.Cast<ListViewItem>().Single(i => i.Text == name);
            item.Selected = true;
            return item;
        }

        static DialogResult AskPassword(string typed)
        {
            FormPassword form = new FormPassword { Password = "1234" };
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                Modal.Get<TextBox>(form, "textBoxPassword").Text = typed;
                Modal.Get<Button>(form, "buttonOK").PerformClick();
            };
            timer.Start();
            return form.ShowDialog();
        }

        [Fact]
        public void TabClickRaisesOnFormClickAndPositionsMoveIt()
        {
            FormHide tab = new FormHide(null) { PositionOpen = new Point(100, 50), PositionClosed = new Point(300, 50) };
            int clicks = 0;
            tab.OnFormClick += () => clicks++;
            tab.Show();

            typeof(Control).GetMethod("OnClick", Private).Invoke(Modal.Get<Label>(tab, "labelArrow"), new object[] { EventArgs.Empty });
            tab.setPositionClosed();
            Assert.Equal(new Point(300, 50), tab.Location);
            tab.setPositionOpen();
            Assert.Equal(new Point(100, 50), tab.Location);
            Assert.Equal(1, clicks);
            tab.Close();
        }

        [Fact]
        public void RightPasswordGivesOkWrongGivesAbort()
        {
            Assert.Equal(DialogResult.OK, AskPassword("1234"));
            Assert.Equal(DialogResult.Abort, AskPassword("4321"));
        }

        [Fact]
        public void SavedSettingsReachContattoAndRaiseOnConfigSaved()
        {
            Contatto contatto = new Contatto();
            string oldServer = contatto.SipServer;
            bool oldDoorButton = contatto.UseDoorButton;
            string oldName = contatto.NameDoor1;
            contatto.NameDoor1 = "Front";
            FormSettings form = new FormSettings(contatto);
            bool saved = false;
            form.OnConfigSaved += () => saved = true;
            form.Show();

            Assert.Equal("Front", Modal.Get<TextBox>(form, "textBoxNameDoor1").Text);
            Modal.Get<TextBox>(form, "textBoxSipServer").Text = "sip.example.org";
            Modal.Get<CheckBox>(form, "checkBoxUseDoorButton").Checked = !oldDoorButton;
            Modal.Get<Button>(form, "buttonSave").PerformClick();

            Assert.True(saved);
            Assert.Equal("sip.example.org", contatto.SipServer);
            Assert.Equal(!oldDoorButton, contatto.UseDoorButton);
            contatto.SipServer = oldServer;
            contatto.UseDoorButton = oldDoorButton;
            contatto.NameDoor1 = oldName;
            contatto.saveSettings();
            form.Close();
        }

        [Fact]
        public void CameraAddedChangedDeletedThroughTheMenu()
        {
            PhoneBook phoneBook = new PhoneBook();
            FormCameraMenu form = new FormCameraMenu(phoneBook);
            form.Show();
            string png = Path.GetTempFileName();
            new Bitmap(4, 3).Save(png, ImageFormat.Png);
            try
            {
                Modal.Get<TextBox>(form, "textBoxName").Text = "TestCam";
                Modal.Get<TextBox>(form, "textBoxURL").Text = png;
                Modal.Get<Button>(form, "buttonAdd").PerformClick();
                Select(form, "TestCam");
                Assert.NotNull(Modal.Get<PictureBox>(form, "pictureBoxCamera").Image);

                Modal.Get<TextBox>(form, "textBoxName").Text = "TestCam2";
                Modal.Get<Button>(form, "buttonChange").PerformClick();
                Assert.Equal(png, Select(form, "TestCam2").SubItems[1].Text);

                Modal.Get<Button>(form, "buttonDelete").PerformClick();
                Assert.DoesNotContain(Modal.Get<ListView>(form, "listViewCameras").Items.Cast<ListViewItem>(), i => i.Text.StartsWith("TestCam"));
            }
            finally
            {
                foreach (Camera camera in (phoneBook.CameraList ?? new Camera[0]).Where(c => c.Name.StartsWith("TestCam")))
                    phoneBook.deleteCamera(camera.ID);
                File.Delete(png);
                form.Close();
            }
        }

        [Fact]
        public void MultiCamRefusesACameraChosenTwice()
        {
            PhoneBook phoneBook = new PhoneBook();
            int[] before = phoneBook.MultiCamList;
            FormCameraMenu form = new FormCameraMenu(phoneBook);
            form.Show();
            Camera camera = phoneBook.createNewCamera("MultiTest", "rtsp://localhost/none");
            try
            {
                Select(form, "MultiTest");
                Modal.Get<Button>(form, "buttonMultiCamAdd").PerformClick();
                bool refused = false;
                Modal.Do(box => { refused = true; box.DialogResult = DialogResult.OK; });
                Select(form, "MultiTest");
                Modal.Get<Button>(form, "buttonMultiCamAdd").PerformClick();

                Assert.True(refused);

                Assert.Equal(before.Concat(new[] { camera.ID }), phoneBook.MultiCamList);
                Assert.Equal(before.Length + 1, Modal.Get<FlowLayoutPanel>(form, "flowLayoutPanelMultiCam").Controls.Count);
            }
            finally
            {
                phoneBook.MultiCamList = before;
                phoneBook.deleteCamera(camera.ID);
                form.Close();
            }
        }

        [Fact]
        public void SavedScreenshotIsListedAndShown()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "tci", "FlatClientPC-Ext", "Screenshots");
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "bartest.png");
            new Bitmap(4, 3).Save(file, ImageFormat.Png);
            FormScreenshotView form = new FormScreenshotView();
            try
            {
                form.Show();
                ListBox list = Modal.Get<ListBox>(form, "listBoxFiles");
                list.SelectedItem = "bartest.png";
                Assert.Equal("bartest.png", list.SelectedItem);
                Assert.NotNull(Modal.Get<PictureBox>(form, "pictureBoxScreenshot").Image);
            }
            finally
            {
                form.Close();
                File.Delete(file);
            }
        }

        [Fact]
        public void ReceivedMessageIsListed()
        {
            Contatto contatto = new Contatto();
            FormSipMessage form = new FormSipMessage(contatto);
            form.Show();
            ListBox list = Modal.Get<ListBox>(form, "listBoxMessages");
            Modal.Far(contatto, "message sip:door@localhost Parcel");
            Assert.True(Modal.Pump(() => list.Items.Count == 1));
            Assert.EndsWith("sip:door@localhost: Parcel", (string)list.Items[0]);
            form.Close();
        }
    }
}
