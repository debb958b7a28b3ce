using System;
using System.Drawing;
using System.Windows.Forms;

namespace contatto
{
    // PLACEHOLDER (to be replaced by the real form)
    public class FormSettings : Form
    {
        public delegate void OnConfigSavedHandler();
        public event OnConfigSavedHandler OnConfigSaved;
        public FormSettings(Contatto contatto) { }
    }
}
