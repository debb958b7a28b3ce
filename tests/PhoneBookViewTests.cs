/*
 * Drives the phone book screens end to end and checks both what the forms show and what ends up in
 * the stored file. The main test runs on the UI thread through Modal.OnUi and reaches forms and
 * controls by field name with Modal.Get. It walks from the call screen to the list, the editor,
 * the camera picker and the contact view, then creates, calls, edits and deletes one contact. Its
 * finally block removes the contact, the camera and any copied pictures even when an assertion
 * fails, using the PhoneBookTests helpers. The last two tests build single forms on a fresh
 * PhoneBook to check one rule each.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace contatto.Tests
{
    public class PhoneBookViewTests
    {
        static Contact Stored(int id)
        {
            // A new PhoneBook reloads from disk, so the answer reflects what was saved rather than
            // the forms' book in memory; ContactList is null when nothing is stored, hence the
            // empty fallback, and the result is null for an id not stored.
            return (new PhoneBook().ContactList ?? new Contact[0]).SingleOrDefault(c => c.ID == id);
        }

        /// <summary>A click on the contact in the list, found by its last name; null when it isn't listed.</summary>
        static Contact Pick(FormPhoneBook list, string lastName)
        {
            // The list sits in a hosted WPF control, so the selection is made on its WPF ListBox.
            System.Windows.Controls.ListBox listBox = Modal.Get<MyWpfControlLibrary.MainControl>(list, "mainControl").MyListBox;
            Contact contact = listBox.ItemsSource.Cast<Contact>().SingleOrDefault(c => c.LastName == lastName);
            // Clearing first makes the next assignment a real change, so the selection handler
            // runs even when this contact was already selected.
            listBox.SelectedItem = null;
            listBox.SelectedItem = contact;
            return contact;
        }

        [Fact]
        public void ContactIsCreatedWithCameraViewedCalledEditedAndDeleted()
        {
            Modal.OnUi(() =>
            {
                Contatto contatto = Modal.Get<Contatto>(Modal.Main(), "contatto");
                FormCall call = Modal.Get<FormCall>(Modal.Get<Form[]>(Modal.Main(), "myFormViews")[0], "formCall");
                FormPhoneBook list = Modal.Get<FormPhoneBook>(call, "formPhoneBook");
                FormContactView view = Modal.Get<FormContactView>(call, "formContactView");
                FormContactEdit edit = Modal.Get<FormContactEdit>(call, "formContactEdit");
                FormCameraSelect select = Modal.Get<FormCameraSelect>(call, "formCameraSelect");
                // The camera is added through the application's own book so that the camera picker
                // lists it.
                PhoneBook book = contatto.MyPhoneBook;
                // Picture snapshot taken before the editor copies anything, used by the cleanup in
                // finally.
                string[] pictures = PhoneBookTests.Pictures();
                string png = PhoneBookTests.NewPicture();
                Camera camera = book.createNewCamera("Test door", new Uri(png).AbsoluteUri);
                Contact saved = null;
                try
                {
                    Modal.Bar("buttonCallMenu");
                    Modal.Click(Modal.Get<FormDialControl>(call, "formDialControl"), "buttonPhoneBook");
                    Assert.True(list.Visible);
                    Modal.Click(list, "buttonNewContact");
                    Assert.True(edit.Visible && !list.Visible);
                    Modal.Get<TextBox>(edit, "textBoxFirstName").Text = "Ada";
                    Modal.Get<TextBox>(edit, "textBoxLastName").Text = "Testfall";
                    // What the picture's file dialog does with the chosen file.
                    edit.GetType().GetMethod("setPicture", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(edit, new object[] { png });
                    // setPicture is non-public, so reflection hands it the test picture and no
                    // file dialog opens.
                    Modal.Get<TextBox>(edit, "textBoxNumber1").Text = "101";
                    Modal.Get<TextBox>(edit, "textBoxNumber2").Text = "sip:201@localhost";
                    Modal.Get<ComboBox>(edit, "comboBoxNumberType2").SelectedItem = NumberType.Work;
                    Modal.Click(edit, "buttonCamera2");
                    // The camera picker replaces the editor on screen.
                    Assert.True(select.Visible && !edit.Visible);
                    ListBox cameras = Modal.Get<ListBox>(select, "listBoxCameras");
                    cameras.SelectedItem = cameras.Items.Cast<Camera>().Single(c => c.ID == camera.ID);
                    // Back must return to the editor with the typed name kept and the chosen
                    // camera's name on the button.
                    Modal.Click(select, "buttonBack");
                    Assert.Equal("Ada", Modal.Get<TextBox>(edit, "textBoxFirstName").Text);
                    Assert.Equal("Test door", Modal.Get<Button>(edit, "buttonCamera2").Text);
                    Modal.Click(edit, "buttonSave");

                    // Saving returns to the list; picking the new contact opens its view, and
                    // Stored reloads it from disk to check what was written.
                    Assert.True(list.Visible && !edit.Visible);
                    saved = Stored(Pick(list, "Testfall").ID);
                    Assert.True(File.Exists(saved.ImagePath));
                    Assert.Equal(new[] { "101", "sip:201@localhost" }, saved.PhoneNumbers.Select(n => n.Number));
                    Assert.Equal(NumberType.Work, saved.PhoneNumbers[1].Type);
                    Assert.Equal(camera.ID, saved.PhoneNumbers[1].AttachedCameraID);
                    // Attaching a camera is expected to set the number's video type to Camera.
                    Assert.Equal(VideoType.Camera, saved.PhoneNumbers[1].VideoType);

                    Assert.True(view.Visible && !list.Visible);
                    Assert.Equal("Ada Testfall", Modal.Get<Label>(view, "labelName").Text);
                    Assert.NotNull(Modal.Get<PictureBox>(view, "pictureBoxContact").Image);
                    // With only two numbers, the third number button is hidden.
                    Assert.False(Modal.Get<Button>(view, "buttonNumber3").Visible);
                    // Pressing the second number is expected to start a call to it at once; the
                    // active line is checked, then the call is hung up.
                    Modal.Click(view, "buttonNumber2");
                    Assert.Equal(LineState.Calling, contatto.ActiveLineState.LineState);
                    Assert.Equal("sip:201@localhost", contatto.ActiveLineState.Number);
                    Modal.Click(call, "buttonHangup");

                    // The list is reopened from the dial control before the contact is picked
                    // again for editing.
                    Modal.Click(Modal.Get<FormDialControl>(call, "formDialControl"), "buttonPhoneBook");
                    Pick(list, "Testfall");
                    Modal.Click(view, "buttonEdit");
                    Assert.Equal("Testfall", Modal.Get<TextBox>(edit, "textBoxLastName").Text);
                    Modal.Get<TextBox>(edit, "textBoxLastName").Text = "Testfall2";
                    // Emptying the first number drops it, leaving one number that must keep its
                    // camera.
                    Modal.Get<TextBox>(edit, "textBoxNumber1").Text = "";
                    Modal.Click(edit, "buttonSave");
                    Contact edited = Stored(saved.ID);
                    Assert.Equal("Testfall2", edited.LastName);
                    Assert.Equal(camera.ID, edited.PhoneNumbers.Single().AttachedCameraID);

                    Pick(list, "Testfall2");
                    // Deleting from the view returns to the list and removes the contact from both
                    // the file and the list, where Pick then finds nothing.
                    Modal.Click(view, "buttonDelete");
                    Assert.True(list.Visible);
                    Assert.Null(Stored(saved.ID));
                    Assert.Null(Pick(list, "Testfall2"));
                }
                finally
                {
                    Modal.Reset();
                    // The contact is deleted here only if it is still stored, since a passing run
                    // has already deleted it.
                    if (saved != null && Stored(saved.ID) != null)
                        book.deleteContact(saved.ID);
                    book.deleteCamera(camera.ID);
                    // Removes pictures the editor copied during the test.
                    PhoneBookTests.DeleteNewPictures(pictures);
                }
            });
        }

        [Fact]
        public void NoCameraDetachesTheCameraAndVideo()
        {
            PhoneBook book = new PhoneBook();
            FormCameraSelect select = new FormCameraSelect(book);
            // Id -1 and a number attached to camera 7 with camera video, so a detach is visible in
            // both fields.
            Contact contact = new Contact(-1, "", "", null);
            contact.addNumber(NumberType.Home, "101", VideoType.Camera, 7);
            // The form works on the number at NumberIndex of MyContact.
            select.NumberIndex = 0;
            select.MyContact = contact;
            select.Show();
            // Selecting the first list entry is expected to mean no camera: the attachment goes
            // back to -1 and video to None.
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
            // A new contact with a last name but no picture keeps Save disabled.
            Assert.False(Modal.Get<Button>(edit, "buttonSave").Enabled);
        }
    }
}
