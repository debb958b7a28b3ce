using System.Drawing;

namespace contatto
{
    /// <summary>
    /// Held in a bar button's Tag: the view it opens and its idle and active icons.
    /// </summary>
    public class ButtonData
    {
        public int menuIndex;
        public Image icon;
        public Image iconActive;
    }
}
