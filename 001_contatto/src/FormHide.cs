using System;
using System.Drawing;
using System.Windows.Forms;

namespace contatto
{
    // PLACEHOLDER (to be replaced by the real form)
    public class FormHide : Form
    {
        public delegate void OnFormClickHandler();
        public event OnFormClickHandler OnFormClick;
        public bool MenuIsOpen { get; set; }
        public Point PositionOpen { get; set; }
        public Point PositionClosed { get; set; }
        public FormHide(FormMain formMain) { }
        public void setPositionOpen() { }
        public void setPositionClosed() { }
    }
}
