using System;
using System.Drawing;
using System.Windows.Forms;

namespace contatto
{
    // PLACEHOLDER (to be replaced by the real form)
    public class FormOpenDoor : Form
    {
        public string NameDoor1 { get; set; }
        public string NameDoor2 { get; set; }
        public bool UseDoor1 { get; set; }
        public bool UseDoor2 { get; set; }
        public Contatto.DtmfContact SelectedDtmfContact { get; private set; }
    }
}
