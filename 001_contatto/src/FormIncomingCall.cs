using System;
using System.Drawing;
using System.Windows.Forms;

namespace contatto
{
    // PLACEHOLDER (to be replaced by the real form)
    public class FormIncomingCall : Form
    {
        public string MessageText { get; set; }
    }
}
