/*
 * Entry point. It shows the login window modally, then runs the WPF App only if the login set
 * IsLogon; otherwise it shuts the new App down.
 */
namespace BeeFiles
{
    using System;

    internal class Program
    {
        [STAThread]
        private static void Main()
        {
            Logon load = new Logon();
            load.ShowDialog();
            ShowMain();
        }

        private static void ShowMain()
        {
            App app = new App();
            if (IsLogon)
            {
                app.InitializeComponent();
                app.Run();

            }
            else
            {
                app.Shutdown();
            }
        }

        public static bool IsLogon { get; set; }

        public static string Role { get; set; }

        /// <summary>
        /// The logged-on user's id, set by Logon and passed by the controls with their operation
        /// log entries.
        /// </summary>
        public static int SysID { get; set; }
    }
}
