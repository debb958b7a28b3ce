using System;
using System.Drawing;
using System.Windows.Forms;

namespace contatto
{
    // PLACEHOLDER (to be replaced by the real form)
    public class FormPhoneBook : Form
    {
        public delegate void OnButtonBackHandler();
        public delegate void SelectionChangedHandler(object sender, System.Windows.Controls.SelectionChangedEventArgs e);
        public delegate void OnViewContactHandler(object sender, Contact myContact);
        public delegate void OnViewNewContactFormHandler();
        public event OnButtonBackHandler OnButtonBackClick;
        public event SelectionChangedHandler OnSelectionChanged;
        public event OnViewContactHandler OnViewContact;
        public event OnViewNewContactFormHandler OnViewNewContactForm;
        public FormPhoneBook(Contatto contatto) { }
        public void releaseDataBinding() { }
    }
}
