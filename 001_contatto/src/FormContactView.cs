using System;
using System.Drawing;
using System.Windows.Forms;

namespace contatto
{
    // PLACEHOLDER (to be replaced by the real form)
    public class FormContactView : Form
    {
        public delegate void OnButtonBackHandler();
        public delegate void OnMakeCallHandler(string number);
        public delegate void OnEditContactHandler(Contact myContact);
        public delegate void OnDeleteContactHandler(Contact myContact);
        public event OnButtonBackHandler OnButtonBackClick;
        public event OnMakeCallHandler OnMakeCall;
        public event OnEditContactHandler OnEditContact;
        public event OnDeleteContactHandler OnDeleteContact;
        public Contact MyContact { get; set; }
        public FormContactView(Contatto contatto) { }
    }
}
