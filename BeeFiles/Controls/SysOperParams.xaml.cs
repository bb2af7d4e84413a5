/*
 * Edits the near-days system parameter. It shows the current SysParameters.NearDays, and on OK it
 * checks the text is an integer. The value is then wrapped in a SysParametersForStorage and
 * written with BinaryFormatter to the isolated-storage file named by SysParameters.Isostoragefn.
 * Nothing here assigns SysParameters.NearDays itself.
 */
namespace BeeFiles.Controls
{
    using System;
    using System.IO;
    using System.IO.IsolatedStorage;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// SysOperParams.xaml 的交互逻辑
    /// </summary>
    public partial class SysOperParams : UserControl
    {
        public SysOperParams()
        {
            InitializeComponent();            
            tb_DayNum.Text = SysParameters.NearDays.ToString();
        }

        private void tb_OK_Click(object sender, RoutedEventArgs e)
        {

            Serialize();
        }

        private void tb_Cancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel only empties the box; nothing is written.
            tb_DayNum.Text = "";
        }

        private void Serialize()
        {
            SysParametersForStorage sp = new SysParametersForStorage();
            int days;
            // Surrounding spaces are trimmed, so " 7 " is saved as 7. Non-numeric text or a value
            // outside int range stops the save with a message.
            if (!int.TryParse(tb_DayNum.Text.Trim(), out days))
            {
                MessageBox.Show("输入数据格式不正确！");
                return;
            }
            sp.NearDays = days;
            // The store is scoped to user, app domain and assembly, so the file is found only
            // under that same combination.
            IsolatedStorageFile isoFile = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Domain
                     | IsolatedStorageScope.Assembly, null, null);               
           // OpenOrCreate does not truncate, so an existing file is deleted first; otherwise a
           // shorter new payload would leave old trailing bytes.
           if (isoFile.GetFileNames(SysParameters.Isostoragefn).Length > 0)
                   isoFile.DeleteFile(SysParameters.Isostoragefn);  
            Stream outStream = new IsolatedStorageFileStream(SysParameters.Isostoragefn, FileMode.OpenOrCreate, isoFile);
            try
            {
                IFormatter formatter =  new BinaryFormatter();
                formatter.Serialize(outStream,sp);
            }
            finally
            {
                // The stream is disposed before the store that holds it.
                if (outStream != null) outStream.Dispose();
                isoFile.Dispose();
            } 


        }
    }
}
