namespace BeeFiles
{
    using BeeDatasets;
    using System.Windows;
    using System.IO.IsolatedStorage;
using System.Runtime.Serialization.Formatters.Binary;


    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {
    }
}
