using System;
using System.Drawing;
using System.Windows.Forms;

namespace contatto
{
    // PLACEHOLDER (to be replaced by the real form)
    public class FormContactEdit : Form
    {
        public delegate void OnButtonBackHandler();
        public delegate void SelectCameraHandler(int index, Contact myContact);
        public event OnButtonBackHandler OnButtonBackClick;
        public event SelectCameraHandler OnShowCameraSelection;
        public Contact MyEditContact { get; set; }
        public FormContactEdit(PhoneBook phoneBook) { }
    }
}
