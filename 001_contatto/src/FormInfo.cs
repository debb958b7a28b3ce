using System;
using System.Drawing;
using System.Windows.Forms;

namespace contatto
{
    // PLACEHOLDER (to be replaced by the real form)
    public class FormInfo : Form
    {
        public FormInfo(string versionInfo) { }
    }
}
