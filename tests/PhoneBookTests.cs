/*
 * Tests that a PhoneBook writes its contacts, cameras and multi-camera list to one shared XML
 * file, and reads them back when a new PhoneBook is built. xUnit builds a fresh instance of this
 * class for each test and disposes it afterwards. The constructor moves any existing data file out
 * of the way, and Dispose puts it back, removes pictures that appeared during the test and drops
 * the backup file. Dialogs that a PhoneBook raises are answered with Modal.Do before the call that
 * raises them. The view tests reuse Pictures, NewPicture and DeleteNewPictures.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace contatto.Tests
{
    public class PhoneBookTests : IDisposable
    {
        /// <summary>
        /// The tests expect PhoneBook to keep its data file and copied pictures under this folder;
        /// the path is joined by plain concatenation with forward slashes.
        /// </summary>
        static readonly string folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/tci/FlatClientPC-Ext/PhoneBook/";
        readonly string file = folder + "phoneBookData.xml";
        readonly string saved;
        /// <summary>
        /// Snapshot of the picture folder taken when the instance is built, before the test runs;
        /// Dispose deletes only files missing from it, so pictures from earlier runs stay.
        /// </summary>
        readonly string[] pictures = Pictures();

        public PhoneBookTests()
        {
            // The existing text is kept in memory and the file removed, so every test starts with
            // no file; null marks that there was nothing to restore.
            saved = File.Exists(file) ? File.ReadAllText(file) : null;
            File.Delete(file);
        }

        public void Dispose()
        {
            // Restores the earlier text, or deletes whatever the test wrote when there was no
            // earlier file.
            if (saved != null) File.WriteAllText(file, saved); else File.Delete(file);
            DeleteNewPictures(pictures);
            // A test that leaves a partly readable file produces a .bak copy; it is removed so the
            // next test starts without one.
            File.Delete(file + ".bak");
        }

        /// <summary>The pictures that the phone book has copied for its contacts.</summary>
        public static string[] Pictures()
        {
            // Creating the folder first keeps GetFiles from throwing DirectoryNotFoundException
            // when no picture was ever copied.
            Directory.CreateDirectory(folder + "UserPictures");
            return Directory.GetFiles(folder + "UserPictures");
        }

        public static void DeleteNewPictures(string[] before)
        {
            // Files listed now but absent from the earlier snapshot are the new ones; paths are
            // compared as full strings.
            foreach (string picture in Pictures().Except(before))
                File.Delete(picture);
        }

        public static string NewPicture()
        {
            // The fixed name in the temp folder means each call overwrites the same 4 by 4 bitmap
            // rather than adding files.
            string picture = Path.Combine(Path.GetTempPath(), "contatto-test.png");
            using (var bitmap = new System.Drawing.Bitmap(4, 4)) bitmap.Save(picture);
            return picture;
        }

        /// <summary>A door station whose number shows the camera "Entrance", a picture that exists.</summary>
        public static Contact DoorStation(PhoneBook phoneBook)
        {
            string picture = NewPicture();
            // The same temporary picture serves both as the camera's file URI and as the contact's
            // image.
            Camera camera = phoneBook.createNewCamera("Entrance", new Uri(picture).AbsoluteUri);
            Contact contact = phoneBook.createNewContact("Door", "Station", picture);
            contact.addNumber(NumberType.Work, "sip:door@localhost", VideoType.Camera, camera.ID);
            phoneBook.updateContact(contact);
            return contact;
        }

        public static void Delete(PhoneBook phoneBook, Contact doorStation)
        {
            // Removes the contact first, then the camera attached to its first number, which is
            // the one DoorStation added.
            phoneBook.deleteContact(doorStation.ID);
            phoneBook.deleteCamera(doorStation.PhoneNumbers[0].AttachedCameraID);
        }

        [Fact]
        public void ChangesAreSavedAndLoadAgain()
        {
            PhoneBook phoneBook = new PhoneBook();
            Camera door = phoneBook.createNewCamera("Door", "file:///door.png");
            Camera yard = phoneBook.createNewCamera("Yard", "http://localhost/yard.jpg");
            // NewPicture gives a file that exists, so the loaded contact's ImagePath can later be
            // checked with File.Exists.
            Contact contact = phoneBook.createNewContact("Anna", "Rossi", NewPicture());
            contact.addNumber(NumberType.Home, "sip:101@localhost", VideoType.Camera, door.ID);
            contact.addNumber(NumberType.Mobile, "0123", VideoType.SipVideo);
            contact.addNumber(NumberType.Work, "102", VideoType.None);
            Assert.True(phoneBook.updateContact(contact));
            // The order yard then door is checked again after the reload.
            phoneBook.MultiCamList = new[] { yard.ID, door.ID };
            door.Name = "Front door";
            Assert.True(phoneBook.updateCamera(door));

            // A second PhoneBook shares no objects with the first, so everything it shows came
            // back from the file.
            PhoneBook loaded = new PhoneBook();
            Contact anna = loaded.ContactList.Single();
            Assert.Equal(new[] { "Anna", "Rossi" }, new[] { anna.FirstName, anna.LastName });
            Assert.True(File.Exists(anna.ImagePath));
            Assert.Equal(new[] { NumberType.Home, NumberType.Mobile, NumberType.Work }, anna.PhoneNumbers.Select(n => n.Type).ToArray());
            Assert.Equal(new[] { VideoType.Camera, VideoType.SipVideo, VideoType.None }, anna.PhoneNumbers.Select(n => n.VideoType).ToArray());
            // The number is looked up with another host than the stored "sip:101@localhost", and
            // the test still expects the door camera under its new name.
            Assert.Equal("Front door", loaded.getAttachedCameraByNumber("sip:101@otherhost").Name);
            Assert.Equal(new[] { yard.ID, door.ID }, loaded.MultiCamList);

            Assert.True(loaded.deleteCamera(door.ID));
            Assert.True(loaded.deleteContact(anna.ID));
            loaded = new PhoneBook();
            // With its only contact removed, the reloaded book reports a null ContactList rather
            // than an empty one.
            Assert.Null(loaded.ContactList);
            Assert.Equal("Yard", loaded.CameraList.Single().Name);
            // Deleting the door camera also removes its ID from the multi-camera list.
            Assert.Equal(new[] { yard.ID }, loaded.MultiCamList);
        }

        [Fact]
        public void ContactWithoutPictureOrNumbersIsSavedAndLoadsAgainBeforeTheCameras()
        {
            PhoneBook phoneBook = new PhoneBook();
            // Answers with OK the dialog the test expects when a contact is created without a
            // picture.
            Modal.Do(box => box.DialogResult = DialogResult.OK); // no picture to copy
            Contact contact = phoneBook.createNewContact("Bruno", "Bianchi", null);
            Assert.Null(contact.ImagePath);
            // A second OK, for the dialog the test expects while saving that contact.
            Modal.Do(box => box.DialogResult = DialogResult.OK);
            Assert.True(phoneBook.updateContact(contact));
            // The camera is added only after the contact was saved, so the file holds the contact
            // before any camera and must still load.
            phoneBook.createNewCamera("Door", "file:///door.png");

            PhoneBook loaded = new PhoneBook();
            Assert.Empty(loaded.ContactList.Single().PhoneNumbers);
            // File.Exists returns false for a null path, so this holds whether ImagePath comes
            // back null or names a missing file.
            Assert.False(File.Exists(loaded.ContactList.Single().ImagePath));
            Assert.Equal("Door", loaded.CameraList.Single().Name);
        }

        [Fact]
        public void FileThatLoadsPartwayLeavesTheBookEmptyAndIsKept()
        {
            string number = "<PhoneNumberData numberType=\"Home\" videoType=\"None\" number=\"101\" />";
            // Both contacts carry id "0", so loading gets partway through the file before failing.
            string twice = "<PhoneBookData><ContactData id=\"0\" firstName=\"Anna\">" + number + "</ContactData><ContactData id=\"0\" firstName=\"Bruno\">" + number + "</ContactData></PhoneBookData>";
            File.WriteAllText(file, twice);
            PhoneBook phoneBook = new PhoneBook();
            // After a partial load the book keeps no contacts at all, not even the first one.
            Assert.Null(phoneBook.ContactList);
            // Saving a camera rewrites the data file; the unreadable original is expected to
            // survive unchanged in the .bak copy.
            phoneBook.createNewCamera("Door", "file:///door.png");
            Assert.Equal(twice, File.ReadAllText(file + ".bak"));
        }

        [Fact]
        public void FileThatFailsTheSchemaIsRefused()
        {
            // The Camera element lacks an id, which the test expects the schema check to reject.
            File.WriteAllText(file, "<PhoneBookData><Camera name=\"no id\" /></PhoneBookData>");
            bool shown = false;
            // shown records that the refusal was reported through a dialog.
            Modal.Do(box => { shown = true; box.DialogResult = DialogResult.OK; });
            PhoneBook phoneBook = new PhoneBook();
            Assert.Null(phoneBook.CameraList);
            Assert.True(shown);
        }
    }
}
