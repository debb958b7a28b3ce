using System;
using System.Drawing;
using System.Windows.Forms;

namespace contatto
{
    // PLACEHOLDER (to be replaced by the real form)
    public class FormLineSelect : Form
    {
        public int SelectedLine { get; private set; }
        public void viewDialog(Contatto.Line[] lineStates, int activeLineID, string prompt) { }
    }
}
