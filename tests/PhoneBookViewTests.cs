using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace contatto.Tests
{
    public class PhoneBookViewTests
    {
        static void Click(object form, string button)
        {
            Modal.Get<Button>(form, button).PerformClick();
        }

        static Contact Stored(int id)
        {
            return (new PhoneBook().ContactList ?? new Contact[0]).SingleOrDefault(c => c.ID == id);
        }

        /// <summary>The four views joined the way FormCall joins them, one visible at a time.</summary>
        static Form[] Views(Contatto contatto)
        {
            PhoneBook book = contatto.MyPhoneBook;
            FormPhoneBook list = new FormPhoneBook(contatto);
            FormContactView view = new FormContactView(contatto);
            FormContactEdit edit = new FormContactEdit(book);
            FormCameraSelect select = new FormCameraSelect(book);
            Form[] views = { list, view, edit, select };
            Action<Form> show = shown => { foreach (Form form in views) form.Visible = form == shown; };
            list.OnViewNewContactForm += () => show(edit);
            list.OnSelectionChanged += (sender, e) =>
            {
                Contact contact = (Contact)((System.Windows.Controls.ListBox)sender).SelectedItem;
                if (contact != null) { view.MyContact = contact; show(view); }
            };
            edit.OnShowCameraSelection += (index, contact) => { select.NumberIndex = index; select.MyContact = contact; show(select); };
            select.OnButtonBackClick += contact => { edit.MyEditContact = select.MyContact; show(edit); };
            edit.OnButtonBackClick += () => show(list);
            view.OnEditContact += contact => { edit.MyEditContact = contact; show(edit); };
            view.OnDeleteContact += contact => { book.deleteContact(contact.ID); show(list); };
            show(list);
            return views;
        }

        static Contact Listed(FormPhoneBook list, string lastName)
        {
            MyWpfControlLibrary.MainControl control = Modal.Get<MyWpfControlLibrary.MainControl>(list, "mainControl");
            return control.MyListBox.ItemsSource.Cast<Contact>().SingleOrDefault(c => c.LastName == lastName);
        }

        [Fact]
        public void ContactIsCreatedWithCameraViewedCalledEditedAndDeleted()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string png = Path.Combine(dir, "face.png");
            Bitmap bitmap = new Bitmap(8, 6);
            bitmap.SetPixel(3, 2, Color.FromArgb(151, 78, 1));
            bitmap.Save(png, ImageFormat.Png);
            Contatto contatto = new Contatto();
            PhoneBook book = contatto.MyPhoneBook;
            Camera camera = book.createNewCamera("Test door", "rtsp://localhost/test");
            Form[] views = Views(contatto);
            FormPhoneBook list = (FormPhoneBook)views[0];
            FormContactView view = (FormContactView)views[1];
            FormContactEdit edit = (FormContactEdit)views[2];
            FormCameraSelect select = (FormCameraSelect)views[3];
            Contact saved = null;
            try
            {
                Click(list, "buttonNewContact");
                Modal.Get<TextBox>(edit, "textBoxFirstName").Text = "Ada";
                Modal.Get<TextBox>(edit, "textBoxLastName").Text = "Testfall";
                edit.GetType().GetMethod("setPicture", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(edit, new object[] { png });
                Modal.Get<TextBox>(edit, "textBoxNumber1").Text = "101";
                Modal.Get<TextBox>(edit, "textBoxNumber2").Text = "sip:201@localhost";
                Modal.Get<ComboBox>(edit, "comboBoxNumberType2").SelectedItem = NumberType.Work;
                Click(edit, "buttonCamera2");
                ListBox cameras = Modal.Get<ListBox>(select, "listBoxCameras");
                cameras.SelectedItem = cameras.Items.Cast<Camera>().Single(c => c.ID == camera.ID);
                Click(select, "buttonBack");
                Assert.Equal("Ada", Modal.Get<TextBox>(edit, "textBoxFirstName").Text);
                Assert.Equal("Test door", Modal.Get<Button>(edit, "buttonCamera2").Text);
                Click(edit, "buttonSave");

                Assert.True(list.Visible);
                Assert.Null(edit.MyEditContact);
                saved = new PhoneBook().ContactList.Single(c => c.LastName == "Testfall");
                Assert.True(File.Exists(saved.ImagePath));
                Assert.Equal(new[] { "101", "sip:201@localhost" }, saved.PhoneNumbers.Select(n => n.Number));
                Assert.Equal(NumberType.Work, saved.PhoneNumbers[1].Type);
                Assert.Equal(camera.ID, saved.PhoneNumbers[1].AttachedCameraID);
                Assert.Equal(VideoType.Camera, saved.PhoneNumbers[1].VideoType);

                Modal.Get<MyWpfControlLibrary.MainControl>(list, "mainControl").MyListBox.SelectedItem = Listed(list, "Testfall");
                Assert.True(view.Visible);
                Assert.Equal("Ada Testfall", Modal.Get<Label>(view, "labelName").Text);
                Assert.NotNull(Modal.Get<PictureBox>(view, "pictureBoxContact").Image);
                Assert.False(Modal.Get<Button>(view, "buttonNumber3").Visible);
                string called = null;
                view.OnMakeCall += number => called = number;
                Click(view, "buttonNumber2");
                Assert.Equal("sip:201@localhost", called);

                Click(view, "buttonEdit");
                Assert.Equal("Testfall", Modal.Get<TextBox>(edit, "textBoxLastName").Text);
                Modal.Get<TextBox>(edit, "textBoxLastName").Text = "Testfall2";
                Modal.Get<TextBox>(edit, "textBoxNumber1").Text = "";
                Click(edit, "buttonSave");
                Contact edited = Stored(saved.ID);
                Assert.Equal("Testfall2", edited.LastName);
                Assert.Equal(camera.ID, edited.PhoneNumbers.Single().AttachedCameraID);
                Assert.NotNull(Listed(list, "Testfall2"));

                Modal.Get<MyWpfControlLibrary.MainControl>(list, "mainControl").MyListBox.SelectedItem = Listed(list, "Testfall2");
                Click(view, "buttonDelete");
                Assert.Null(Stored(saved.ID));
                Assert.Null(Listed(list, "Testfall2"));
            }
            finally
            {
                if (saved != null)
                    book.deleteContact(saved.ID);
                book.deleteCamera(camera.ID);
                if (saved != null)
                    foreach (string copy in Directory.GetFiles(Path.GetDirectoryName(Path.GetFullPath(saved.ImagePath))))
                        if (File.ReadAllBytes(copy).SequenceEqual(File.ReadAllBytes(png)))
                            File.Delete(copy);
                Directory.Delete(dir, true);
                foreach (Form form in views)
                    form.Dispose();
            }
        }

        [Fact]
        public void NoCameraDetachesTheCameraAndVideo()
        {
            PhoneBook book = new PhoneBook();
            FormCameraSelect select = new FormCameraSelect(book);
            Contact contact = new Contact(-1, "", "", null);
            contact.addNumber(NumberType.Home, "101", VideoType.Camera, 7);
            select.NumberIndex = 0;
            select.MyContact = contact;
            select.Show();
            Modal.Get<ListBox>(select, "listBoxCameras").SelectedIndex = 0;
            Assert.Equal(-1, contact.PhoneNumbers[0].AttachedCameraID);
            Assert.Equal(VideoType.None, contact.PhoneNumbers[0].VideoType);
        }

        [Fact]
        public void NewContactCannotBeSavedWithoutPicture()
        {
            FormContactEdit edit = new FormContactEdit(new PhoneBook());
            edit.Show();
            Modal.Get<TextBox>(edit, "textBoxLastName").Text = "Nopicture";
            Assert.False(Modal.Get<Button>(edit, "buttonSave").Enabled);
        }
    }
}
