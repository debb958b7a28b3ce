/*
 * Drives the application's bar from end to end on a single FormMain: the constructor takes it and
 * its private contatto and myFormViews fields through Get, and Dispose hands Reset to OnUi after
 * each test. Controls are worked by reflection through Raise, by PerformClick, or by the Bar and
 * Click helpers. Far ends are played with Far command lines such as "ring 0 <address>" and
 * "message <address> <text>". Tests that change settings, cameras, the door station contact or
 * files put them back in finally blocks.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;
using static contatto.Tests.Modal;

namespace contatto.Tests
{
    /// <summary>The bar's jobs through the one FormMain, its tab, context menu and views.</summary>
    public class BarJobTests : IDisposable
    {
        /// <summary>
        /// Positions in myFormViews of the camera, message, settings and screenshot views that the
        /// tests open.
        /// </summary>
        const int CAM_MENU_INDEX = 1, MESSAGE_MENU_INDEX = 2, SETTINGS_MENU_INDEX = 3, SCREENSHOT_MENU_INDEX = 4;
        FormMain main;
        Contatto contatto;
        Form[] views;

        public BarJobTests()
        {
            OnUi(() =>
            {
                main = Main();
                contatto = Get<Contatto>(main, "contatto");
                views = Get<Form[]>(main, "myFormViews");
            });
        }

        public void Dispose()
        {
            OnUi(Reset);
        }

        /// <summary>What Windows raises on the object: a click, a timer's tick.</summary>
        static void Raise(object target, Type type, string method)
        {
            // Calls the protected handler directly with EventArgs.Empty. The type names the class
            // whose method is looked up, Control for OnClick and Timer for OnTick, so the call
            // works whatever the target's own class is.
            type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { EventArgs.Empty });
        }

        /// <summary>A click on the tab while the bar is hidden.</summary>
        void ShowBar()
        {
            // The tab toggles the bar, so clicking it while the bar is already shown would hide it
            // again, as the next test shows.
            if (!main.Visible)
                Raise(Get<Label>(Get<FormHide>(main, "formHide"), "labelArrow"), typeof(Control), "OnClick");
        }

        static bool Lit(Button button)
        {
            // Image has no == overload, so this is true only when the button holds the very Image
            // object stored as its ButtonData's iconActive.
            return button.BackgroundImage == ((ButtonData)button.Tag).iconActive;
        }

        [Fact]
        public void TabHidesAndShowsTheBarAndTheTimerHidesIt()
        {
            OnUi(() =>
            {
                FormHide tab = Get<FormHide>(main, "formHide");
                Label arrow = Get<Label>(tab, "labelArrow");
                Timer timer = Get<Timer>(main, "timerHide");
                ShowBar();
                // From a shown bar, a tab click hides it, stops the hide timer and moves the tab
                // to PositionClosed; a second click reverses all three; a timer tick then hides
                // the bar the same way the click did.
                Raise(arrow, typeof(Control), "OnClick");
                Assert.False(main.Visible || timer.Enabled);
                Assert.Equal(tab.PositionClosed, tab.Location);
                Raise(arrow, typeof(Control), "OnClick");
                Assert.True(main.Visible && timer.Enabled);
                Assert.Equal(tab.PositionOpen, tab.Location);
                Raise(timer, typeof(Timer), "OnTick");
                Assert.False(main.Visible || timer.Enabled);
                Assert.Equal(tab.PositionClosed, tab.Location);
            });
        }

        [Fact]
        public void InformationShowsTheVersionAndQuitAnsweredNoKeepsTheProgram()
        {
            OnUi(() =>
            {
                string version = null;
                Do(info =>
                {
                    version = Get<Label>(info, "labelVersion").Text;
                    Click(info, "buttonOK");
                });
                Get<ToolStripMenuItem>(main, "informationToolStripMenuItem").PerformClick();
                // The information dialog must show exactly contatto.VersionInfo.
                Assert.Equal(contatto.VersionInfo, version);

                ShowBar();
                Form asked = null;
                Do(box => { asked = box; box.DialogResult = DialogResult.No; });
                // Answering No to the quit question must leave the program running: the bar is
                // still visible and open, and the browser form is TopMost afterwards.
                Get<ToolStripMenuItem>(main, "quitToolStripMenuItem").PerformClick();
                Assert.Contains("MessageBox", asked.GetType().Name);
                Assert.True(main.Visible);
                Assert.Contains(main, Application.OpenForms.Cast<Form>());
                Assert.True(Get<FormBrowser>(main, "formBrowser").TopMost);
            });
        }

        [Fact]
        public void PipeServerGreetsTheNextCopyAfterOneThatLeftEarly()
        {
            OnUi(ShowBar); // the bar's Load starts the pipe server
            // Two copies connect in turn; the second proves the server takes a new connection
            // after the first one left without sending a command.
            for (int copy = 0; copy < 2; copy++)
                using (NamedPipeClientStream pipe = new NamedPipeClientStream(".", "contattoPipe", PipeDirection.InOut))
                {
                    pipe.Connect(5000);
                    // ReadLine runs on a task so that a silent server fails the 5 second Wait
                    // instead of blocking the test forever.
                    Task<string> ready = Task.Run(() => new StreamReader(pipe).ReadLine());
                    Assert.True(ready.Wait(5000));
                    Assert.Equal("Ready", ready.Result);
                    // The copy leaves without a command; Mono's pipe can't drain, and the server says so.
                    Form box = null;
                    // Polls for up to 5 seconds for the server's dialog; box may stay null, in
                    // which case the next line does nothing.
                    for (DateTime end = DateTime.Now.AddSeconds(5); box == null && DateTime.Now < end; )
                        box = Dialog();
                    // This loop runs outside OnUi, so Invoke sets DialogResult on the thread that
                    // owns the box; setting it closes the modal box.
                    box?.Invoke((Action)(() => box.DialogResult = DialogResult.OK));
                }
        }

        /// <summary>The bar's settings button, and the password typed when it is asked for.</summary>
        void OpenSettings(string password)
        {
            Do(form =>
            {
                Get<TextBox>(form, "textBoxPassword").Text = password;
                Click(form, "buttonOK");
            });
            Bar("buttonSettingsMenu");
        }

        void Save(params string[] checkBoxes)
        {
            // 1234 is the password the settings test sets. Each named check box is flipped with ^=
            // true, the browser URL gets a fixed value, and saving must close the view.
            OpenSettings("1234");
            Form settings = views[SETTINGS_MENU_INDEX];
            Assert.True(settings.Visible);
            foreach (string checkBox in checkBoxes)
                Get<CheckBox>(settings, checkBox).Checked ^= true;
            Get<TextBox>(settings, "textBoxWebBrowserURL").Text = "about:blank";
            Click(settings, "buttonSave");
            Assert.False(settings.Visible);
        }

        [Fact]
        public void SettingsOpenWithThePasswordOnlyAndSavingAppliesThem()
        {
            // The settings file is read before the test so the finally block can write its text
            // back unchanged.
            string file = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/tci/FlatClientPC-Ext/PhoneBook/settings.xml";
            string saved = File.ReadAllText(file), url = contatto.WebBrowserURL;
            bool[] old = { contatto.PasswordProtectedSettings, contatto.EnableScreenShotMode, contatto.UseWebBrowser };
            OnUi(() =>
            {
                Button screenshots = Get<Button>(main, "buttonScreenshotMenu");
                FormBrowser browser = Get<FormBrowser>(main, "formBrowser");
                FormHide tab = Get<FormHide>(main, "formHide");
                // Fixed starting state: protected by 1234, screenshot mode off, web browser off.
                contatto.PasswordProtectedSettings = true;
                contatto.Password = "1234";
                contatto.EnableScreenShotMode = false;
                contatto.UseWebBrowser = false;
                try
                {
                    // A wrong password must leave the settings view closed.
                    OpenSettings("4321");
                    Assert.False(views[SETTINGS_MENU_INDEX].Visible);
                    // Screenshot mode off to on shows the screenshot button; turning the browser
                    // on shows the browser and hides the tab; flipping both back restores the tab
                    // and hides the other two.
                    Save("checkBoxEnableScreenShotMode");
                    Assert.True(screenshots.Visible);
                    Save("checkBoxUseWebBrowser");
                    Assert.True(browser.Visible && !tab.Visible);
                    Save("checkBoxUseWebBrowser", "checkBoxEnableScreenShotMode");
                    Assert.True(!browser.Visible && tab.Visible && !screenshots.Visible);
                }
                finally
                {
                    contatto.PasswordProtectedSettings = old[0];
                    contatto.EnableScreenShotMode = old[1];
                    contatto.UseWebBrowser = old[2];
                    contatto.WebBrowserURL = url;
                    File.WriteAllText(file, saved);
                }
            });
        }

        static ListViewItem Select(Form menu, string name)
        {
            // Single throws when no item or more than one item has the name, so a leftover
            // duplicate camera fails the test here.
            ListViewItem item = Get<ListView>(menu, "listViewCameras").Items.Cast<ListViewItem>().Single(i => i.Text == name);
            item.Selected = true;
            return item;
        }

        [Fact]
        public void CameraIsAddedShownPutOnceInTheMultiCamViewChangedAndDeleted()
        {
            OnUi(() =>
            {
                PhoneBook phoneBook = contatto.MyPhoneBook;
                // Snapshot of the multi cam list; deleting the camera at the end must bring the
                // list back to exactly this.
                int[] before = phoneBook.MultiCamList;
                string[] pictures = PhoneBookTests.Pictures();
                Form menu = views[CAM_MENU_INDEX];
                FlowLayoutPanel multiCam = Get<FlowLayoutPanel>(menu, "flowLayoutPanelMultiCam");
                try
                {
                    Bar("buttonCamMenu");
                    Assert.True(menu.Visible);
                    Get<TextBox>(menu, "textBoxName").Text = "Yard";
                    Get<TextBox>(menu, "textBoxURL").Text = new Uri(PhoneBookTests.NewPicture()).AbsoluteUri;
                    Click(menu, "buttonAdd");
                    Select(menu, "Yard");
                    Assert.NotNull(Get<PictureBox>(menu, "pictureBoxCamera").Image);

                    // The first add puts Yard in the multi cam view; the second add of the same
                    // camera must be refused through a dialog.
                    Click(menu, "buttonMultiCamAdd");
                    bool refused = false;
                    Do(box => { refused = true; box.DialogResult = DialogResult.OK; });
                    Select(menu, "Yard");
                    Click(menu, "buttonMultiCamAdd");
                    Assert.True(refused);
                    // One added PictureBox, at index before.Length, shows that Yard was appended
                    // once at the end, and its image must be loaded.
                    Assert.Equal(before.Length + 1, multiCam.Controls.Count);
                    Assert.NotNull(((PictureBox)multiCam.Controls[before.Length]).Image);

                    Get<TextBox>(menu, "textBoxName").Text = "Garden";
                    Click(menu, "buttonChange");
                    Select(menu, "Garden");
                    Click(menu, "buttonDelete");
                    // Renaming to Garden and then deleting removes the camera from CameraList and
                    // its entry from the multi cam list.
                    Assert.Null(phoneBook.CameraList?.FirstOrDefault(c => c.Name == "Garden"));
                    Assert.Equal(before, phoneBook.MultiCamList);
                }
                finally
                {
                    // Removes any Yard or Garden camera left behind when an assertion failed
                    // partway; ?? covers a null CameraList.
                    foreach (Camera camera in (phoneBook.CameraList ?? new Camera[0]).Where(c => c.Name == "Yard" || c.Name == "Garden"))
                        phoneBook.deleteCamera(camera.ID);
                    phoneBook.MultiCamList = before;
                    PhoneBookTests.DeleteNewPictures(pictures);
                }
            });
        }

        [Fact]
        public void MessageLightsItsButtonAndIsListedInItsView()
        {
            OnUi(() =>
            {
                Button button = Get<Button>(main, "buttonMessage");
                Assert.False(Lit(button));
                Far(contatto, "message sip:door@localhost Parcel at the door");
                // Pump must report that the message button lit up after the far end's message
                // arrived.
                Assert.True(Pump(() => Lit(button)));
                Bar("buttonMessage");
                Assert.True(views[MESSAGE_MENU_INDEX].Visible);
                ListBox messages = Get<ListBox>(views[MESSAGE_MENU_INDEX], "listBoxMessages");
                // The newest list item must end with the sender and the text; the prefix before
                // them is not checked.
                Assert.EndsWith(" sip:door@localhost: Parcel at the door", (string)messages.Items[messages.Items.Count - 1]);
            });
        }

        [Fact]
        public void RingWithACameraInScreenshotModeSavesAScreenshotThatItsViewShows()
        {
            OnUi(() =>
            {
                // Creating the folder first keeps GetFiles from throwing when no screenshot has
                // been taken yet; shots records the files already there.
                Directory.CreateDirectory(Contatto.ScreenshotFolder);
                string[] shots = Directory.GetFiles(Contatto.ScreenshotFolder), pictures = PhoneBookTests.Pictures();
                Contact door = PhoneBookTests.DoorStation(contatto.MyPhoneBook);
                Button button = Get<Button>(main, "buttonScreenshotMenu");
                bool old = contatto.EnableScreenShotMode;
                contatto.EnableScreenShotMode = true;
                try
                {
                    Assert.False(Lit(button));
                    Far(contatto, "ring 0 sip:door@localhost");
                    Assert.True(Pump(() => Lit(button)));
                    // Except and Single require exactly one new file from the ring.
                    string shot = Path.GetFileName(Directory.GetFiles(Contatto.ScreenshotFolder).Except(shots).Single());
                    Bar("buttonScreenshotMenu");
                    ListBox list = Get<ListBox>(views[SCREENSHOT_MENU_INDEX], "listBoxFiles");
                    // Selecting the file name in the list must load that screenshot into the
                    // picture box.
                    list.SelectedItem = shot;
                    Assert.Equal(shot, list.SelectedItem);
                    Assert.NotNull(Get<PictureBox>(views[SCREENSHOT_MENU_INDEX], "pictureBoxScreenshot").Image);
                }
                finally
                {
                    contatto.EnableScreenShotMode = old;
                    PhoneBookTests.Delete(contatto.MyPhoneBook, door);
                    PhoneBookTests.DeleteNewPictures(pictures);
                    // Deletes only the screenshots this test added.
                    foreach (string file in Directory.GetFiles(Contatto.ScreenshotFolder).Except(shots))
                        File.Delete(file);
                }
            });
        }
    }
}
