/*
 * Exposes the list box built from the control's markup so outside code can reach and change it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace MyWpfControlLibrary
{
    /// <summary>
    /// Interaction logic for MainControl.xaml
    /// </summary>
    public partial class MainControl : UserControl
    {
        public MainControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the live element, so changes made by callers show directly in this control.
        /// </summary>
        public ListBox MyListBox
        {
            get { return myListBox; }
        }
    }
}
