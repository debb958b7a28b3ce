using System;
using System.Drawing;
using System.Windows.Forms;

namespace contatto
{
    // PLACEHOLDER (to be replaced by the real form)
    public class FormCallVideo : Form
    {
        public FormCallVideo(Contatto contatto) { }
        public int SipVideoHandle { get { return Handle.ToInt32(); } }
        public Image MyBackgroundImage { get; set; }
        public Rectangle VideoRect { get; private set; }
        public void playVideo(string url) { }
        public void stopVideo() { }
        public void initSize() { }
    }
}
