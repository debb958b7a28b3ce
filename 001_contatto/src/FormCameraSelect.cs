using System;
using System.Drawing;
using System.Windows.Forms;

namespace contatto
{
    // PLACEHOLDER (to be replaced by the real form)
    public class FormCameraSelect : Form
    {
        public delegate void OnButtonBackHandler(Contact myContact);
        public event OnButtonBackHandler OnButtonBackClick;
        public int NumberIndex { get; set; }
        public Contact MyContact { get; set; }
        public FormCameraSelect(PhoneBook phoneBook) { }
    }
}
