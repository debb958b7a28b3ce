// A plain stand-in for the WPF assembly of the same name, for running under Mono, which has no WPF.
// It holds only the types and members that contatto and MyWpfControlLibrary touch and draws nothing.
// The program is compiled against the real reference assemblies; the start and test commands put
// this stand-in on MONO_PATH. On Windows the real WPF is used.
namespace System.Windows
{
    public class UIElement
    {
    }
}
