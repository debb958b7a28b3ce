using System;
using System.Drawing;
using System.Windows.Forms;

namespace contatto
{
    // PLACEHOLDER (to be replaced by the real form)
    public class FormDialControl : Form
    {
        public delegate void ShowPhoneBookHandler(object sender, EventArgs e);
        public delegate void LineButtonClickHandler(object sender, EventArgs e);
        public delegate void DialButtonPressed(object sender, EventArgs e);
        public event ShowPhoneBookHandler OnShowPhoneBook;
        public event LineButtonClickHandler OnLineButtonClick;
        public event DialButtonPressed OnDialButtonPressed;
        public TextBox DialBox = new TextBox();
        public FormDialControl(configuration ui_configuration) { }
        public void setActiveLine(int id) { }
    }
}
