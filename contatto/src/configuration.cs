/*
 * Maps the UI configuration XML: a Menu and a CallControl element, each holding one element per
 * button, with the icon paths as attributes of those button elements.
 */
using System.Xml.Serialization;

namespace contatto
{
    /// <summary>
    /// The UI configuration read from ui_configuration.xml; every icon is a path below the startup
    /// folder that begins with a backslash.
    /// </summary>
    public class configuration
    {
        /// <summary>
        /// Fields without an attribute become child elements named after the field.
        /// </summary>
        public configurationMenu Menu;
        public configurationCallControl CallControl;
    }

    public class configurationMenu
    {
        public configurationMenuButton CallMenu;
        public configurationMenuButton CamMenu;
        public configurationMenuButton MessageMenu;
        public configurationMenuButton SettingsMenu;
    }

    public class configurationMenuButton
    {
        [XmlAttribute] public string icon;
        [XmlAttribute] public string iconActive;
    }

    public class configurationCallControl
    {
        public configurationCallControlButton BtnCall;
        public configurationCallControlButton BtnHangup;
        public configurationCallControlButton BtnHold;
        public configurationCallControlButton BtnJoin;
        public configurationCallControlButton BtnTransfer;
        public configurationCallControlButton BtnRecord;
    }

    /// <summary>
    /// Call control buttons inherit icon and iconActive and add iconDisabled, so each one carries
    /// three icon attributes.
    /// </summary>
    public class configurationCallControlButton : configurationMenuButton
    {
        [XmlAttribute] public string iconDisabled;
    }
}
