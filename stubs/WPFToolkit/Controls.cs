// Stand-in for the WPF Toolkit (not served here): the toolkit's DataGrid and DatePicker under
// its XAML namespace, handed on to the framework's own controls, which do that work since .NET 4.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/wpf/2008/toolkit", "Microsoft.Windows.Controls")]

namespace Microsoft.Windows.Controls
{
    public class DataGrid : System.Windows.Controls.DataGrid
    {
    }

    public class DatePicker : System.Windows.Controls.DatePicker
    {
    }
}
