using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace contatto
{
    /// <summary>
    /// Owns all contacts, cameras and the multi-cam list, keyed by ID, and writes the whole set
    /// back to the XML file after every change.
    /// </summary>
    public class PhoneBook
    {
        public delegate void CameraDeleteHandler();
        public event CameraDeleteHandler OnCameraDelete; //event, which is used for notifying other controls about a deleted camera controll, which should be removed from the UI

        public delegate void CameraListChangedHandler();
        public event CameraListChangedHandler OnCameraListChanged;

        public delegate void MultiCamChangedHandler();
        public event MultiCamChangedHandler OnMultiCamChanged;
        /// <summary>
        /// Returns null rather than an empty array when there are no contacts, so callers must
        /// check for null.
        /// </summary>
        public Contact[] ContactList { get { return deepCopyArray(contactList.Values.ToArray<Contact>()); } } //gets the value as new copies, so that callers aren't able to change internal data. To change data use updateContact method!
        /// <summary>
        /// Returns null rather than an empty array when there are no cameras, so callers must check
        /// for null.
        /// </summary>
        public Camera[] CameraList { get { return deepCopyArray(cameraList.Values.ToArray<Camera>()); } } //gets the value as new copies, so that callers aren't able to change internal data. To change data use addCamera method!

        /// <summary>
        /// Camera IDs shown in the multi-cam view, kept in the order given; the getter hands out a
        /// new array each time.
        /// </summary>
        public int[] MultiCamList
        {
            get { return (int[])multiCamList.ToArray(typeof(int)); }
            set
            {


                // The check runs before the list is cleared, so a rejected value leaves the old
                // list as it was.
                if (value != null && checkForDuplicatedIds(value)) //if there are double cameras, break the properety set, to prevent invalid value set by the caller
                    throw new ArgumentException("You can assign a camera only once to the multicam view!");

                multiCamList.Clear();

                // Assigning null empties the list and still saves and raises OnMultiCamChanged.
                if (value != null)
                    for (int i = 0; i < value.Length; i++)
                        multiCamList.Add(value[i]);

                // The IDs are not checked against cameraList, so an unknown ID is saved as given.
                saveData(pathToPhoneBook);

                if (OnMultiCamChanged != null)
                    OnMultiCamChanged();
            }
        }

        private Dictionary<int, Camera> cameraList; //main storage of cameras gets a bement id, but camera Object knows its id as well, for easier data handling
        private Dictionary<int, Contact> contactList; //main storage of contacts gets a bement id, but contact Object knows its id as well, for easier data handling
        private ArrayList multiCamList;

        private XmlValidator xmlValidator;

        private const string pathToXsd = @"\tci\FlatClientPC-Ext\PhoneBook\PhoneBookData.xsd";
        private const string pathToPhoneBook = @"\tci\FlatClientPC-Ext\PhoneBook\phoneBookData.xml";

        private int deleteExceptionCount;

        public PhoneBook()
        {
            cameraList = new Dictionary<int, Camera>();
            contactList = new Dictionary<int, Contact>();
            multiCamList = new ArrayList();
            xmlValidator = new XmlValidator();
            deleteExceptionCount = 0;
            string file = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + pathToPhoneBook;
            if (!loadData() && File.Exists(file)) //read the data from file; one that can't be read is kept, since the next save overwrites it
                File.Copy(file, file + ".bak", true);
        }

        /// <summary>
        /// Pairwise comparison, quadratic in length; an empty or one-element array gives false.
        /// </summary>
        private bool checkForDuplicatedIds(int[] data)
        {
            for (int i = 0; i < data.Length - 1; i++)
                for (int j = i + 1; j < data.Length; j++)
                    if (data[i] == data[j])
                        return true;

            return false;
        }
        /// <summary>
        /// Returns false and leaves the lists empty if the file fails the schema check or cannot be
        /// read, so the phone book then starts empty.
        /// </summary>
        private bool loadData()
        {
            try
            {
                string programDataPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
                // Both paths are the CommonApplicationData folder plus a relative path that begins
                // with a backslash, so plain concatenation is enough.
                if (!xmlValidator.validateXml(programDataPath + pathToPhoneBook, programDataPath + pathToXsd))
                    return false;

                StreamReader file = new StreamReader(programDataPath + pathToPhoneBook);
                XmlSerializer serializer = new XmlSerializer(typeof(PhoneBookData));
                PhoneBookData phoneBookData = (PhoneBookData)serializer.Deserialize(file);
                file.Close();

                //populate contact list
                if(phoneBookData.ContactData != null)
                { 
                    for (int i = 0; i < phoneBookData.ContactData.Length; i++)
                    {
                        // The file stores the picture path relative to CommonApplicationData; the
                        // folder is put back in front here and stripped again in saveData.
                        Contact contact = new Contact(phoneBookData.ContactData[i].id, phoneBookData.ContactData[i].firstName, phoneBookData.ContactData[i].lastName,
                            (System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData)) + (phoneBookData.ContactData[i].picture));

                        // addNumber drops every number after the third, so a file holding more
                        // loads only the first three. A contact saved without numbers has none in the file.
                        if (phoneBookData.ContactData[i].PhoneNumberData != null)
                            for (int j = 0; j < phoneBookData.ContactData[i].PhoneNumberData.Length; j++)
                                contact.addNumber(((NumberType)(phoneBookData.ContactData[i].PhoneNumberData[j].numberType)), phoneBookData.ContactData[i].PhoneNumberData[j].number,
                                ((VideoType)(phoneBookData.ContactData[i].PhoneNumberData[j].videoType)), phoneBookData.ContactData[i].PhoneNumberData[j].attachedCamID);

                        // Add throws on a duplicate ID; the catch then empties the lists again.
                        contactList.Add(contact.ID, contact);
                    }
                }

                //populate camera list
                if(phoneBookData.Camera != null)
                { 
                    for (int i = 0; i < phoneBookData.Camera.Length; i++)
                    {
                        Camera camera = new Camera(phoneBookData.Camera[i].id, phoneBookData.Camera[i].name, phoneBookData.Camera[i].url);
                        cameraList.Add(camera.ID, camera);
                    }
                }

                //populate multi cams
                if (phoneBookData.MultiCam != null)
                    foreach (var multiCamera in phoneBookData.MultiCam)
                        multiCamList.Add(multiCamera.id);     
                   
                
                return true; //success
            }
            catch (Exception ex)
            {
                Console.WriteLine("loadData: " + ex.Message);
                contactList.Clear();
                cameraList.Clear();
                multiCamList.Clear();
                return false; //on exception, return false                
            }
        }


        /// <summary>
        /// Rebuilds the whole file from memory each time; "file" is relative to
        /// CommonApplicationData, like pathToPhoneBook.
        /// </summary>
        private bool saveData(string file)
        {
            try
            {

                PhoneBookData phoneBookData = new PhoneBookData();

                //fill contact list
                phoneBookData.ContactData = new PhoneBookDataContactData[contactList.Count];

                int i = 0;
                int j = 0;
                foreach (Contact contact in contactList.Values)
                {
                    phoneBookData.ContactData[i] = new PhoneBookDataContactData();
                    phoneBookData.ContactData[i].id = contact.ID;
                    phoneBookData.ContactData[i].firstName = contact.FirstName;
                    phoneBookData.ContactData[i].lastName = contact.LastName;
                    // Stores the picture path relative to CommonApplicationData so that loadData
                    // can put the folder back in front.
                    phoneBookData.ContactData[i].picture = contact.ImagePath?.Replace(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "");
                    phoneBookData.ContactData[i].PhoneNumberData = new PhoneBookDataContactDataPhoneNumberData[contact.PhoneNumbers.Length];
                    j = 0;
                    //fill phonenumber data
                    foreach (var phoneNumber in contact.PhoneNumbers)
                    {
                        phoneBookData.ContactData[i].PhoneNumberData[j] = new PhoneBookDataContactDataPhoneNumberData();
                        phoneBookData.ContactData[i].PhoneNumberData[j].numberType = (PhoneBookDataContactDataPhoneNumberDataNumberType)phoneNumber.Type;
                        phoneBookData.ContactData[i].PhoneNumberData[j].videoType = (PhoneBookDataContactDataPhoneNumberDataVideoType)phoneNumber.VideoType;
                        phoneBookData.ContactData[i].PhoneNumberData[j].number = phoneNumber.Number;
                        phoneBookData.ContactData[i].PhoneNumberData[j].attachedCamID = phoneNumber.AttachedCameraID;
                        // Without the Specified flag XmlSerializer would leave attachedCamID out
                        // of the output.
                        phoneBookData.ContactData[i].PhoneNumberData[j].attachedCamIDSpecified = true;
                        j++;
                    }

                    i++;
                }

                //fill camerea list
                phoneBookData.Camera = new PhoneBookDataCamera[cameraList.Values.Count];

                int k = 0;
                foreach (Camera camera in cameraList.Values)
                {
                    phoneBookData.Camera[k] = new PhoneBookDataCamera();
                    phoneBookData.Camera[k].id = camera.ID;
                    phoneBookData.Camera[k].name = camera.Name;
                    phoneBookData.Camera[k].url = camera.URL;
                    k++;
                }

                //fill multi cams
                if (multiCamList.Count > 0)
                {
                    PhoneBookDataMultiCam[] multiCamData = new PhoneBookDataMultiCam[multiCamList.Count];

                    int l = 0;
                    foreach (int cameraID in multiCamList)
                    {
                        multiCamData[l] = new PhoneBookDataMultiCam();
                        multiCamData[l].id = cameraID;
                        l++;
                    }

                    phoneBookData.MultiCam = multiCamData;
                }
                else
                    phoneBookData.MultiCam = null; //this is necessary, since we must prevent that multi cams (which are possibly null) of future elements in cameras are saved 

                // Overwrites the file in place; if serialization throws, the file may be left half
                // written.
                StreamWriter phoneBookFile = new StreamWriter(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + file);
                XmlSerializer serializer = new XmlSerializer(typeof(PhoneBookData));
                serializer.Serialize(phoneBookFile, phoneBookData);
                phoneBookFile.Close();

                return true;
            }
            catch (Exception ex)
            {
                // A failed save is only shown in a message box; callers ignore the false return
                // and keep their in-memory change.
                MessageBox.Show("Exception in saveData: " + ex.Message + " " + ex.InnerException?.ToString());
                return false;
            }

        }

        /// <summary>
        /// Returns the lowest unused ID, so IDs of deleted entries are reused; e.g. with keys 0, 1
        /// and 3 this returns 2.
        /// </summary>
        private int findFreeContactID()
        {//dictionary cannot have two identical elements, so get the first free ID!
            int i = 0;
            while (contactList.ContainsKey(i))
                i++;
            return i;
        }

        /// <summary>
        /// Returns the lowest unused camera ID, so a deleted camera's ID can be handed to a new
        /// camera.
        /// </summary>
        private int findFreeCameraID()
        {
            int i = 0;
            while (cameraList.ContainsKey(i))
                i++;

            return i;
        }

        /// <summary>
        /// Copies each contact and its numbers, so callers cannot change stored entries; an empty
        /// input gives null.
        /// </summary>
        private Contact[] deepCopyArray(Contact[] contacts)
        {
            if (contacts.Length < 1)
                return null;

            Contact[] tempArray = new Contact[contacts.Length];
            for (int i = 0; i < contacts.Length; i++)
            {
                tempArray[i] = new Contact(contacts[i].ID, contacts[i].FirstName, contacts[i].LastName, contacts[i].ImagePath);
                for (int j = 0; j < contacts[i].PhoneNumbers.Length; j++)
                    tempArray[i].addNumber(contacts[i].PhoneNumbers[j].Type, contacts[i].PhoneNumbers[j].Number, contacts[i].PhoneNumbers[j].VideoType, contacts[i].PhoneNumbers[j].AttachedCameraID);
            }

            return tempArray;
        }

        private Camera[] deepCopyArray(Camera[] cameras)
        {
            if (cameras.Length < 1)
                return null;

            Camera[] tempArray = new Camera[cameras.Length];
            for (int i = 0; i < cameras.Length; i++)
                tempArray[i] = new Camera(cameras[i].ID, cameras[i].Name, cameras[i].URL);

            return tempArray;
        }

        /// <summary>
        /// For "sip:101@host" this gives "101"; for "101@host" it also gives "101"; without "@" it
        /// gives null.
        /// </summary>
        private string getSipExtension(string sipAdress)
        { //Extracts the sip extension, i.e. the part between "sip:" and "@". Returns null if the address contains no "@".
            string sipExtension = null;

            int atIndex = sipAdress.IndexOf("@");
           
            if (atIndex < 0)
                return null; //the syntax was not correct, invalid sip address

            sipExtension = sipAdress.Substring(0, atIndex); //extract the first part of the sip adress

            int colonIndex = sipExtension.IndexOf(":");
            if(colonIndex > -1)
                sipExtension = sipExtension.Substring(colonIndex + 1); //extract the extention

            return sipExtension;
        }

        /// <summary>
        /// Returns the camera ID of the first matching number, or -1 when none matches or a lookup
        /// throws, such as on a null number.
        /// </summary>
        private int getCamIdByNumber(string number)
        {
            try
            {
                //first try to find a completely matching number in the phonebook
                foreach (Contact contact in contactList.Values)
                {
                    for (int j = 0; j < contact.PhoneNumbers.Length; j++)
                    {
                        if (contact.PhoneNumbers[j].Number.Equals(number))
                            return contact.PhoneNumbers[j].AttachedCameraID;
                    }

                }

                //not found, search if we have stored only a sip extension

                foreach (Contact contact in contactList.Values)
                {
                    for (int j = 0; j < contact.PhoneNumbers.Length; j++)
                    {
                        string storedSipExtension = getSipExtension(contact.PhoneNumbers[j].Number);
                        string receivedSipExtension = getSipExtension(number);

                        //check if we could extract the sip extension for both, stored and received sip extensions
                        if (storedSipExtension != null && receivedSipExtension != null)
                        {
                            if (!storedSipExtension.Equals(receivedSipExtension))
                                continue; //the extensions are different, go on with the next entry, do not alter the initial received number, since nothing matched so far

                            return contact.PhoneNumbers[j].AttachedCameraID;
                        }
                        else //the stored number may hold only the extension, compare it with the received extension
                        if(receivedSipExtension != null)
                        {
                            if (receivedSipExtension.Equals(contact.PhoneNumbers[j].Number))
                            {                                
                                return contact.PhoneNumbers[j].AttachedCameraID;
                            }
                        }
                    }


                }

                return -1;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Copies the picture under a new GUID name so that contacts never share a file; on failure
        /// it returns the given path, so that the contact keeps the picture it had.
        /// </summary>
        public String copyPictureToAppDirectory(string file)
        {
            string destFile = null;
            Guid newPictureName = Guid.NewGuid();
            try
            {
                string programDataPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
                string extension = Path.GetExtension(file);
                destFile = programDataPath + @"\tci\FlatClientPC-Ext\PhoneBook\UserPictures\" + newPictureName.ToString() + extension;
                
                if (!Directory.Exists(Path.GetDirectoryName(destFile)))
                    Directory.CreateDirectory(Path.GetDirectoryName(destFile));

                File.Copy(file, destFile, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception in copyPicture: " + ex.Message);
                destFile = file;
            }

            return destFile;
        }

        public Contact createNewContact(String firstName, String lastName, String imagePath)
        {
            // The new contact is not saved here; it is written only by the next saveData call,
            // e.g. in updateContact.
            int newId = findFreeContactID();
           
            contactList.Add(newId, new Contact(newId, firstName, lastName, copyPictureToAppDirectory(imagePath)));

            // Returns a copy so that the caller cannot change the stored contact directly.
            return new Contact(contactList[newId].ID, contactList[newId].FirstName, contactList[newId].LastName, contactList[newId].ImagePath);
        }

        /// <summary>
        /// to update the contact you normally need a Contact object. Create it using createNewContact, then fill the object, what you want to be changed, then insert the contact object into updateContact
        /// </summary>
        /// <param name="contact">the contact object with updated data</param>
        /// <returns>returns false if the object with the specific ID was not found</returns>
        public Boolean updateContact(Contact contact)
        {
            if (!contactList.ContainsKey(contact.ID))
                return false; //coudln't find specific ID!

            // A negative ID means "no camera"; any other ID must name an existing camera.
            for(int i = 0; i < contact.PhoneNumbers.Length; i++)
                if(contact.PhoneNumbers[i].AttachedCameraID >= 0)
                    if(!cameraList.ContainsKey(contact.PhoneNumbers[i].AttachedCameraID))
                        return false; //no valid camera ID has been provided

            // Every update copies the picture again under a new name, even if it is already in the
            // app folder.
            contact.ImagePath = copyPictureToAppDirectory(contact.ImagePath);
            // The caller's object itself is stored, not a copy.
            contactList[contact.ID] = contact;
            saveData(pathToPhoneBook);
            return true;
        }

        /// <summary>
        /// to delete a contact you must provide the contact ID
        /// </summary>
        /// <param name="id">the contact's ID</param>
        /// <returns>true if everything went fine and the ID existed, otherwise false</returns>
        public Boolean deleteContact(int id)
        {
            try
            {
                if (!contactList.ContainsKey(id))
                    return false; //coudln't find specific ID!

                contactList.Remove(id);
                saveData(pathToPhoneBook);
            }
            catch (Exception ex)
            {
                // Retries by recursion up to five times in total; the counter is never reset, so
                // later failures go straight to the message box.
                if (deleteExceptionCount < 5)
                {
                    deleteExceptionCount++;
                    deleteContact(id);
                }
                else
                    MessageBox.Show("Could not delete contact:" + ex.Message);

                return false;
            }
            return true;
        }

        public Camera createNewCamera(String name, String url)
        {
            int freeCameraId = findFreeCameraID();
            // The stored camera and the returned one are separate objects, so changes to the
            // returned one need updateCamera.
            cameraList.Add(freeCameraId, new Camera(freeCameraId, name, url));

            Camera newCam = new Camera(freeCameraId, name, url);
            saveData(pathToPhoneBook);
            if(OnCameraListChanged != null)
                OnCameraListChanged();

            return newCam;
        }

        public void addCamera(Camera camera)
        {
            // Overwrites any ID the caller set and stores the caller's object itself.
            camera.ID = findFreeCameraID();
            cameraList.Add(camera.ID, camera);
            saveData(pathToPhoneBook);
            if (OnCameraListChanged != null)
                OnCameraListChanged();
        }

        /// <summary>
        /// to update the camera you normally need a Camera object. Create it using createCamera, then fill the object, what you want to be changed, then insert the camera object into updateCamera
        /// </summary>
        /// <param name="camera">the cameraobject with updated data</param>
        /// <returns>returns false if the object with the specific ID was not found</returns>
        public Boolean updateCamera(Camera camera)
        {
            if (!cameraList.ContainsKey(camera.ID))
                return false; //coudln't find specific ID!

            //update camera entry in main camera list
            cameraList[camera.ID] = camera;
            saveData(pathToPhoneBook);
            if (OnCameraListChanged != null)
                OnCameraListChanged();

            return true;
        }

        public Boolean deleteCamera(int id)
        {
            if (!cameraList.ContainsKey(id))
                return false; //coudln't find specific ID!                        
            
            // The camera is removed first, then all contact links and the multi-cam entry are
            // cleared before the single save.
            cameraList.Remove(id);
            removeCameraAssociations(id);
            checkAndRemoveMultiCamAssociations(id);
            saveData(pathToPhoneBook);
            if (OnCameraListChanged != null)
                OnCameraListChanged();
            return true;
        }

        /// <summary>
        /// This method checks whether the referenced camera is included in the multi cam view. If it was included it will be removed.
        /// </summary>
        /// <param name="id">the id of the camera, which is referenced</param>
        private void checkAndRemoveMultiCamAssociations(int id)
        {
            // ArrayList.Remove drops only the first match; the setter rejects duplicates, so there
            // is at most one.
            if (multiCamList.Contains(id))
            {
                multiCamList.Remove(id);
                if (OnCameraDelete != null)
                    OnCameraDelete();
            }
        }
        /// <summary>
        /// Removes all references to a camera, if the camera with a certain id has been deleted. The current usecase is the ContactForm, where you can assign cameras and the videotype for individual phonenumbers.
        /// </summary>
        /// <param name="id">The camera id.</param>
        private void removeCameraAssociations(int id)
        {
            foreach (Contact contact in contactList.Values) // iterate through contacts
                foreach (PhoneNumber phoneNumber in contact.PhoneNumbers)//iterate through phone numbers
                    if (phoneNumber.AttachedCameraID == id) //check if associated with our camera
                    {//if true remove camera id from phonenumber object
                        // -1 is the "no camera" value used across the phone book; the video mode
                        // is reset along with it.
                        phoneNumber.AttachedCameraID = -1;
                        phoneNumber.VideoType = VideoType.None;
                    }

        }

        /// <summary>
        /// Since cameras can be attached to contact numbers this method provides the regarding camera if the number is found in the phonebook.
        /// </summary>
        /// <param name="number">the number, which should be compared against the phonebook data</param>
        /// <returns></returns>
        public Camera getAttachedCameraByNumber(String number)
        {
            Camera retVal = null;

            int cameraID = getCamIdByNumber(number);
            // The ID from the contact is assumed to still be in cameraList; deleteCamera clears
            // such links so this holds.
            if (cameraID >= 0)
                retVal = new Camera(cameraList[cameraID].ID, cameraList[cameraID].Name, cameraList[cameraID].URL);

            //if it was not found, return null
            return retVal;
        }

        public Camera getCameraByID(int id)
        {
            //if it doesn't contain the requested key, return null
            if (!cameraList.ContainsKey(id))
                return null;

            return new Camera(cameraList[id].ID, cameraList[id].Name, cameraList[id].URL);
        }

        /// <summary>
        /// Uses the same two passes as getCamIdByNumber and gives VideoType.None when nothing
        /// matches.
        /// </summary>
        public VideoType getVideoTypeByNumber(String number)
        {
            foreach (Contact contact in contactList.Values)
                foreach (PhoneNumber phoneNumber in contact.PhoneNumbers)
                {
                    // Unlike getCamIdByNumber there is no catch here, so a null number throws.
                    if (phoneNumber.Number.Equals(number))
                    {
                        return phoneNumber.VideoType;
                    }
                }

            foreach (Contact contact in contactList.Values) 
                foreach (PhoneNumber phoneNumber in contact.PhoneNumbers)
                {
                    string storedSipExtension = getSipExtension(phoneNumber.Number);
                    string receivedSipExtension = getSipExtension(number);

                    //check if we could extract the sip extension for both, stored and received sip extensions
                    if (storedSipExtension != null && receivedSipExtension != null)
                    {
                        if (!storedSipExtension.Equals(receivedSipExtension))
                            continue; //the extensions are different, go on with the next entry, do not alter the initial received number, since nothing matched so far

                        return phoneNumber.VideoType;
                    }
                    else //the stored number may hold only the extension, compare it with the received extension
                    if (receivedSipExtension != null)
                    {
                        if (receivedSipExtension.Equals(phoneNumber.Number))
                        {
                            return phoneNumber.VideoType;
                        }
                    }
                }

            return VideoType.None;
        }
    }
}
