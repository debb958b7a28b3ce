/*
 * Maps the phone book XML as XmlSerializer handles it: a PhoneBookData root with repeated
 * ContactData, Camera and MultiCam elements, and each contact with repeated PhoneNumberData
 * elements; all other values are attributes.
 */
using System.Xml.Serialization;

namespace contatto
{
    /// <summary>
    /// The phone book file as XmlSerializer reads and writes it; PhoneBookData.xsd describes the
    /// same shape and the file is checked against it before loading.
    /// </summary>
    [XmlRoot("PhoneBookData")]
    public class PhoneBookData
    {
        /// <summary>
        /// XmlElement on an array reads every same-named child of the root into it, with no wrapper
        /// element; when there are none, the array stays null.
        /// </summary>
        [XmlElement("ContactData")] public PhoneBookDataContactData[] ContactData;
        [XmlElement("Camera")] public PhoneBookDataCamera[] Camera;
        [XmlElement("MultiCam")] public PhoneBookDataMultiCam[] MultiCam;
    }

    public class PhoneBookDataContactData
    {
        [XmlElement("PhoneNumberData")] public PhoneBookDataContactDataPhoneNumberData[] PhoneNumberData;
        [XmlAttribute] public int id;
        [XmlAttribute] public string firstName;
        [XmlAttribute] public string lastName;
        [XmlAttribute] public string picture;
    }

    public class PhoneBookDataContactDataPhoneNumberData
    {
        /// <summary>
        /// Enum attributes are written and read by member name, so renaming a member changes what
        /// the file must contain.
        /// </summary>
        [XmlAttribute] public PhoneBookDataContactDataPhoneNumberDataNumberType numberType;
        [XmlAttribute] public PhoneBookDataContactDataPhoneNumberDataVideoType videoType;
        [XmlAttribute] public string number;
        [XmlAttribute] public int attachedCamID;
        /// <summary>
        /// XmlSerializer's Specified convention: attachedCamID is written only while this is true,
        /// and reading sets it to whether the attribute was present.
        /// </summary>
        [XmlIgnore] public bool attachedCamIDSpecified;
    }

    public enum PhoneBookDataContactDataPhoneNumberDataNumberType { Home, Mobile, Work }

    public enum PhoneBookDataContactDataPhoneNumberDataVideoType { None, SipVideo, Camera }

    public class PhoneBookDataCamera
    {
        [XmlAttribute] public int id;
        [XmlAttribute] public string name;
        [XmlAttribute] public string url;
    }

    public class PhoneBookDataMultiCam
    {
        [XmlAttribute] public int id;
    }
}
