using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Navigation;

namespace launcher
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {   
        public MainWindow()
        {   
            InitializeComponent();
            // hide all dialog messages by default
            title.Visibility = System.Windows.Visibility.Collapsed;
            // Everything starts collapsed so the window sizes to only what is later shown.
            missing_software_message.Visibility = System.Windows.Visibility.Collapsed;
            node_list.Visibility = System.Windows.Visibility.Collapsed;
            node_text.Visibility = System.Windows.Visibility.Collapsed;
            firefox_list.Visibility = System.Windows.Visibility.Collapsed;
            firefox_text.Visibility = System.Windows.Visibility.Collapsed;
            post_install.Visibility = System.Windows.Visibility.Collapsed;

            // get this windows parent window
            Window parent_window = Window.GetWindow(this);

            // set parent window to always be visible and in the center of the screen
            parent_window.Topmost = true;
            // Setting this before the window is shown makes it take effect on first display.
            parent_window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // create new sqlite3 cli process

            Process cli = new Process();
            try
            {
                // The table is created inside "database" under the current directory; failures go
                // only to the log file and never reach the dialog.
                cli.StartInfo = new ProcessStartInfo
                {   
                    // hide cli program
                    WindowStyle = ProcessWindowStyle.Hidden,
                    // make working directory database
                    WorkingDirectory = Path.Combine(Directory.GetCurrentDirectory(), @"database"),
                    // call sqlite3 and create database table if not exists
                    FileName = "sqlite3.exe",
                    Arguments = @"database.db ""CREATE TABLE IF NOT EXISTS data_format_tool(id INTEGER PRIMARY KEY, name TEXT, format TEXT, truncate_duplicates INTEGER, decimal_coordinates INTEGER); """
                };
                // start cli program
                cli.Start();
            }
            catch(Exception ex)
            {
                // write log for debugging
                File.WriteAllText("linnaeus_launch_error_log.txt", ex.ToString());
            }

            // Both start as found; only a failed start clears them.
            bool found_node = true;
            bool found_firefox = true;

            // try to start node server
            try
            {   
                // Any exception here, such as "node" not being found on the PATH, marks Node.js as
                // missing; the server is started but never waited on.
                Process.Start("node", @"""C:\Program Files (x86)\Linnaeus\src\server\js\server.js""");
            }
            catch
            {
                found_node = false;
            }

            // try to start firefox client
            try
            {
                // Firefox is launched with a fixed install path, whether or not the server is up
                // yet, and any exception marks it as missing.
                Process.Start("firefox", @"file:///C:/Program%20Files%20(x86)/Linnaeus/src/client/linnaeus.html");
            }
            catch
            {
                found_firefox = false;
            }

            // dialog text for if user does not have node or firefox installed
            if (!found_node || !found_firefox)
            {
                title.Visibility = System.Windows.Visibility.Visible;
                missing_software_message.Visibility = System.Windows.Visibility.Visible;
                post_install.Visibility = System.Windows.Visibility.Visible;
            }

            // dialog options if user has missing programs
            if (!found_node  && !found_firefox)
            {
                // The both-missing case must be tested first, or the else-if chain would list only
                // one program.
                node_list.Visibility = System.Windows.Visibility.Visible;
                firefox_list.Visibility = System.Windows.Visibility.Visible;
                node_text.Visibility = System.Windows.Visibility.Visible;
                firefox_text.Visibility = System.Windows.Visibility.Visible;
            }
            else if (!found_node)
            {
                node_list.Visibility = System.Windows.Visibility.Visible;
                node_text.Visibility = System.Windows.Visibility.Visible;
            }
            else if (!found_firefox)
            {
                firefox_list.Visibility = System.Windows.Visibility.Visible;
                firefox_text.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {   
                // else close this dialog window
                Application.Current.Shutdown();
            }
        }

        /// <summary>
        /// open link in browser
        /// </summary>
        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            // The .NET Framework shell-executes by default, so the URI opens in the system's
            // default handler.
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }
    }
}
