// A plain stand-in for the WPF assembly of the same name, for running under Mono, which has no WPF.
// It holds only the types and members that contatto and MyWpfControlLibrary touch and draws nothing.
// The program is compiled against the real reference assemblies; the start and test commands put
// this stand-in on MONO_PATH. On Windows the real WPF is used.
using System.Collections;
using System.Reflection;

namespace System.Windows
{
    public class FrameworkElement : UIElement
    {
    }

    public class Application
    {
        /// <summary>
        /// Instead of reading the compiled XAML, gives every named element of the component a new
        /// element of its declared type.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
                if (field.FieldType.Assembly == typeof(Application).Assembly && field.GetValue(component) == null)
                    field.SetValue(component, Activator.CreateInstance(field.FieldType));
        }
    }
}

namespace System.Windows.Controls
{
    public class Control : FrameworkElement
    {
    }

    public class UserControl : Control
    {
    }

    public class Grid : FrameworkElement
    {
    }

    public class ItemsControl : Control
    {
        public IEnumerable ItemsSource { get; set; }
        public string DisplayMemberPath { get; set; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class SelectionChangedEventArgs : EventArgs
    {
    }

    public class ListBox : Primitives.Selector
    {
    }
}

namespace System.Windows.Controls.Primitives
{
    public class Selector : ItemsControl
    {
        private object selectedItem;

        public event SelectionChangedEventHandler SelectionChanged;

        /// <summary>Setting a new item raises SelectionChanged, as a click in the list would.</summary>
        public object SelectedItem
        {
            get { return selectedItem; }
            set
            {
                if (selectedItem == value)
                    return;
                selectedItem = value;
                if (SelectionChanged != null)
                    SelectionChanged(this, new SelectionChangedEventArgs());
            }
        }
    }
}
