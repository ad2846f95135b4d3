using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace branora
{
    public partial class Message : Window
    {
        /// <summary>
        /// Shared by every dialog: "1" after OK, "2" after Cancel. Each new dialog starts it at "2",
        /// so a dialog closed without a button answers Cancel.
        /// </summary>
        static string Button_id = null;
        int i = 1;
        /// <summary>
        /// Holds the dialog most recently opened through ShowBox or alertShowBox.
        /// </summary>
        static Message dialog;
        /// <summary>
        /// The type argument picks one of a fixed set of messages by exact, case-sensitive match,
        /// so "Restore" and "restore" are different. A type with no branch leaves the header and
        /// text empty and keeps both buttons. Each branch sets the header and the message text.
        /// Branches that only inform hide Cancel, so the caller gets "1" back from them unless the
        /// window is closed another way.
        /// </summary>
        public Message(string type)
        {
            InitializeComponent();
            Button_id = "2";
            // CenterOwner has no effect without an owner, so Owner is assigned below, before the
            // dialog is shown.
            this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // WPF rejects an owner window that has never been shown, so the main window must
            // already be open when any message is raised.
            this.Owner = Application.Current.MainWindow;
            BitmapImage myBitmapImage = new BitmapImage();
            if (type == "update")
            {
                myBitmapImage.BeginInit();
                myBitmapImage.UriSource = new Uri(@"/img/success.png", UriKind.Relative);
                myBitmapImage.EndInit();

                header.Text = "Update";
                msg.Text = "No updates are available";
                // Hidden rather than Collapsed keeps the Cancel slot in the layout, so OK sits in
                // the same place whether or not Cancel is shown.
                cancel.Visibility = Visibility.Hidden;
            }
            else if (type == "error")
            {
            }
            else if (type == "product")
            {
                myBitmapImage.BeginInit();
                myBitmapImage.UriSource = new Uri(@"/img/error.png", UriKind.Relative);
                myBitmapImage.EndInit();
                header.Text = "Product";
                msg.Text = "This is a invalid Key, Please try again or contact our support team !";
                cancel.Visibility = Visibility.Hidden;
            }
            else if (type == "exit")
            {
                myBitmapImage.BeginInit();
                myBitmapImage.UriSource = new Uri(@"/img/warn.png", UriKind.Relative);
                myBitmapImage.EndInit();
                // Cancel stays visible because this is a yes/no question. The caller tells the
                // answers apart by "1" or "2".
                header.Text = "Exit";
                msg.Text = "Are you sure you want to exit without cleaning?";
            }
            else if (type == "emtyemail")
            {
                myBitmapImage.BeginInit();
                myBitmapImage.UriSource = new Uri(@"/img/warn.png", UriKind.Relative);
                myBitmapImage.EndInit();
                header.Text = "License Key";
                msg.Text = "Please enter valid Email! ";
                cancel.Visibility = Visibility.Hidden;
            }
            else if (type == "empty")
            {
                myBitmapImage.BeginInit();
                myBitmapImage.UriSource = new Uri(@"/img/warn.png", UriKind.Relative);
                myBitmapImage.EndInit();
                header.Text = "License Key";
                msg.Text = "Please enter license key! ";
                cancel.Visibility = Visibility.Hidden;
            }
            else if (type == "keyupdatesuccess")
            {
                myBitmapImage.BeginInit();
                myBitmapImage.UriSource = new Uri(@"/img/warn.png", UriKind.Relative);
                myBitmapImage.EndInit();
                header.Text = "License Key";
                msg.Text = " Your Branora software is activated! ";
                cancel.Visibility = Visibility.Hidden;
            }
            else if (type == "invalidkey")
            {
                myBitmapImage.BeginInit();
                myBitmapImage.UriSource = new Uri(@"/img/warn.png", UriKind.Relative);
                myBitmapImage.EndInit();
                header.Text = "License Key";
                msg.Text = "Please enter valid license key! ";
                cancel.Visibility = Visibility.Hidden;
            }
            else if (type == "supportteam")
            {
                myBitmapImage.BeginInit();
                myBitmapImage.UriSource = new Uri(@"/img/warn.png", UriKind.Relative);
                myBitmapImage.EndInit();
                header.Text = "Warning";
                msg.Text = "Please contact our Support Team, Your system doesn't allow us to do so ! ";
                cancel.Visibility = Visibility.Hidden;
            }
            else if (type == "stop")
            {
                myBitmapImage.BeginInit();
                myBitmapImage.UriSource = new Uri(@"/img/warn.png", UriKind.Relative);
                myBitmapImage.EndInit();
                header.Text = "Stop";
                msg.Text = "It will take only few minutes, it is highly recommended to complete the scan ! Do you still want to stop the scan ? ";
                // Cancel stays visible, so the user can decline to stop the scan.
            }
            else if (type == "wait")
            {
                myBitmapImage.BeginInit();
                myBitmapImage.UriSource = new Uri(@"/img/warn.png", UriKind.Relative);
                myBitmapImage.EndInit();
                header.Text = "Wait";
                msg.Text = "Please wait...\nCleaning process is running now !";
                cancel.Visibility = Visibility.Hidden;
            }
            else if (type == "success")
            {
                myBitmapImage.BeginInit();
                myBitmapImage.UriSource = new Uri(@"/img/success.png", UriKind.Relative);
                myBitmapImage.EndInit();
                header.Text = "Success";
                msg.Text = "Successfully data upgrade !";
                cancel.Visibility = Visibility.Hidden;
            }
            else if (type == "shortcut")
            {
                myBitmapImage.BeginInit();
                myBitmapImage.UriSource = new Uri(@"/img/error.png", UriKind.Relative);
                myBitmapImage.EndInit();
                header.Text = "Error";
                msg.Text = "Shortcut/Value name cannot be empty !";
                cancel.Visibility = Visibility.Hidden;
            }
            else if (type == "register")
            {
                myBitmapImage.BeginInit();
                myBitmapImage.UriSource = new Uri(@"/img/success.png", UriKind.Relative);
                myBitmapImage.EndInit();
                // Cancel stays visible here, so the caller receives "1" or "2".
                header.Text = "Register";
                msg.Text = "If you want to register please enter valid key?";
            }
            else if (type == "regfile")
            {
                myBitmapImage.BeginInit();
                myBitmapImage.UriSource = new Uri(@"/img/error.png", UriKind.Relative);
                myBitmapImage.EndInit();
                // Cancel is not hidden in this branch, so either button can answer it.
                header.Text = "Error";
                msg.Text = "some problem in selected registry file so please select another type of registry file to add program in startup !";
            }
            else if (type == "expired")
            {
                myBitmapImage.BeginInit();
                myBitmapImage.UriSource = new Uri(@"/img/error.png", UriKind.Relative);
                myBitmapImage.EndInit();
                header.Text = "Expired";
                msg.Text = "This Product key has expired !";
                cancel.Visibility = Visibility.Hidden;
            }
            else if (type == "recycle")
            {
                myBitmapImage.BeginInit();
                myBitmapImage.UriSource = new Uri(@"/img/warn.png", UriKind.Relative);
                myBitmapImage.EndInit();
                // This is a yes/no question, so Cancel is left visible. Only a returned "1" means
                // the user agreed.
                header.Text = "Recycle Bin";
                msg.Text = "Do you want to empty Recycle Bin?";
            }
            else if (type == "recyclefailed")
            {
                myBitmapImage.BeginInit();
                myBitmapImage.UriSource = new Uri(@"/img/error.png", UriKind.Relative);
                myBitmapImage.EndInit();
                header.Text = "Recycle Bin";
                msg.Text = "Empty the RecycleBin failed ! Please try again.";
                cancel.Visibility = Visibility.Hidden;
            }
            else if (type == "getsize")
            {
                myBitmapImage.BeginInit();
                myBitmapImage.UriSource = new Uri(@"/img/warn.png", UriKind.Relative);
                myBitmapImage.EndInit();
                header.Text = "Warning";
                msg.Text = "Please get size of files first & then prees total button !";
                cancel.Visibility = Visibility.Hidden;
            }
            else if (type == "uninstall")
            {
                myBitmapImage.BeginInit();
                myBitmapImage.UriSource = new Uri(@"/img/warn.png", UriKind.Relative);
                myBitmapImage.EndInit();
                // Cancel stays visible, and "2" from ShowBox means the user declined.
                header.Text = "Uninstall";
                msg.Text = "Do u want to unistall this program ?";
            }
            else if (type == "rstartup")
            {
                myBitmapImage.BeginInit();
                myBitmapImage.UriSource = new Uri(@"/img/success.png", UriKind.Relative);
                myBitmapImage.EndInit();
                header.Text = "Success";
                msg.Text = "Startup Item has been removed successfully.";
                cancel.Visibility = Visibility.Hidden;
            }
            else if (type == "startupsetup")
            {
                myBitmapImage.BeginInit();
                myBitmapImage.UriSource = new Uri(@"/img/warn.png", UriKind.Relative);
                myBitmapImage.EndInit();
                header.Text = "Warning";
                msg.Text = "Please select a item to remove from startup.";
                cancel.Visibility = Visibility.Hidden;
            }
            else if (type == "regselect")
            {
                myBitmapImage.BeginInit();
                myBitmapImage.UriSource = new Uri(@"/img/warn.png", UriKind.Relative);
                myBitmapImage.EndInit();
                // This confirmation keeps both buttons, answered as "1" or "2".
                header.Text = "Warning";
                msg.Text = "Do you want to remove program from registry?";
            }
            else if (type == "regselect1")
            {
                myBitmapImage.BeginInit();
                myBitmapImage.UriSource = new Uri(@"/img/warn.png", UriKind.Relative);
                myBitmapImage.EndInit();
                header.Text = "Warning";
                msg.Text = "Please select a program to remove registry from system.";
                cancel.Visibility = Visibility.Hidden;
            }
            else if (type == "uniselect")
            {
                myBitmapImage.BeginInit();
                myBitmapImage.UriSource = new Uri(@"/img/warn.png", UriKind.Relative);
                myBitmapImage.EndInit();
                header.Text = "Warning";
                msg.Text = "Please select a program to uninstall from system.";
                cancel.Visibility = Visibility.Hidden;
            }
            else if (type == "stopprog")
            {
                myBitmapImage.BeginInit();
                myBitmapImage.UriSource = new Uri(@"/img/warn.png", UriKind.Relative);
                myBitmapImage.EndInit();
                header.Text = "Warning";
                msg.Text = "Please select stopped programs to start services.";
                cancel.Visibility = Visibility.Hidden;
            }
            else if (type == "stopprog1")
            {
                myBitmapImage.BeginInit();
                myBitmapImage.UriSource = new Uri(@"/img/warn.png", UriKind.Relative);
                myBitmapImage.EndInit();
                header.Text = "Warning";
                msg.Text = "Please select running programs to stop services.";
                cancel.Visibility = Visibility.Hidden;
            }
            else if (type == "stoppser")
            {
                myBitmapImage.BeginInit();
                myBitmapImage.UriSource = new Uri(@"/img/warn.png", UriKind.Relative);
                myBitmapImage.EndInit();
                header.Text = "Warning";
                msg.Text = "Please select programs to stop services.";
                cancel.Visibility = Visibility.Hidden;
            }
            else if (type == "startprog")
            {
                myBitmapImage.BeginInit();
                myBitmapImage.UriSource = new Uri(@"/img/warn.png", UriKind.Relative);
                myBitmapImage.EndInit();
                header.Text = "Warning";
                msg.Text = "Please select stopped programs to start services.";
                cancel.Visibility = Visibility.Hidden;
            }
            else if (type == "restartprog")
            {
                myBitmapImage.BeginInit();
                myBitmapImage.UriSource = new Uri(@"/img/warn.png", UriKind.Relative);
                myBitmapImage.EndInit();
                header.Text = "Warning";
                msg.Text = "Please select stopped programs to re-start services.";
                cancel.Visibility = Visibility.Hidden;
            }
            else if (type == "already")
            {
                myBitmapImage.BeginInit();
                myBitmapImage.UriSource = new Uri(@"/img/warn.png", UriKind.Relative);
                myBitmapImage.EndInit();
                header.Text = "Warning";
                msg.Text = "This program is already exist.";
                cancel.Visibility = Visibility.Hidden;
            }
            else if (type == "startupadd")
            {
                myBitmapImage.BeginInit();
                myBitmapImage.UriSource = new Uri(@"/img/success.png", UriKind.Relative);
                myBitmapImage.EndInit();
                header.Text = "Alert";
                msg.Text = "Start item has been added successfully.";
                cancel.Visibility = Visibility.Hidden;
            }
            else if (type == "setting")
            {
                myBitmapImage.BeginInit();
                myBitmapImage.UriSource = new Uri(@"/img/success.png", UriKind.Relative);
                myBitmapImage.EndInit();
                header.Text = "Alert";
                msg.Text = "Setting changed successfully.";
                cancel.Visibility = Visibility.Hidden;
            }
            else if (type == "restart")
            {
                myBitmapImage.BeginInit();
                myBitmapImage.UriSource = new Uri(@"/img/warn.png", UriKind.Relative);
                myBitmapImage.EndInit();
                // Both buttons stay visible. "1" from ShowBox is the answer to restart.
                header.Text = "Message";
                msg.Text = "Do you want to restart your PC ?";
            }
            else if (type == "RestoreEnable")
            {
                // This is matched with a capital R, unlike most other type strings.
                myBitmapImage.BeginInit();
                myBitmapImage.UriSource = new Uri(@"/img/restore.png", UriKind.Relative);
                myBitmapImage.EndInit();
                header.Text = "Message";
                msg.Text = "System Restore is Enabled";
                cancel.Visibility = Visibility.Hidden;
            }
            else if (type == "RestoreDisabled")
            {
                myBitmapImage.BeginInit();
                myBitmapImage.UriSource = new Uri(@"/img/restore.png", UriKind.Relative);
                myBitmapImage.EndInit();
                header.Text = "Message";
                msg.Text = "System Restore is Disabled";
                cancel.Visibility = Visibility.Hidden;
            }
            else if (type == "Nodata")
            {
                myBitmapImage.BeginInit();
                myBitmapImage.UriSource = new Uri(@"/img/restore.png", UriKind.Relative);
                myBitmapImage.EndInit();
                header.Text = "No Data";
                msg.Text = "No Data found.";
                cancel.Visibility = Visibility.Hidden;
            }
            else if (type == "Fileuse")
            {
                myBitmapImage.BeginInit();
                myBitmapImage.UriSource = new Uri(@"/img/restore.png", UriKind.Relative);
                myBitmapImage.EndInit();
                header.Text = "Warning";
                msg.Text = "File use in another process, you can't delete this.";
                cancel.Visibility = Visibility.Hidden;
            }
            // A type with no branch loads no icon.
            if (myBitmapImage.UriSource != null)
            {
                image.Source = myBitmapImage;
            }
        }

        /// <summary>
        /// Creates a new dialog on every call and blocks until it is closed. Closing a modal window
        /// ends ShowDialog, and the shared Button_id is then returned: "1" for OK, "2" for Cancel or
        /// the window's own close button.
        /// </summary>
        public static string ShowBox(string txtMessage)
        {
            dialog = new Message(txtMessage);
            dialog.ShowDialog();
            return Button_id;
        }

        /// <summary>
        /// Behaves the same as ShowBox: opens a new modal dialog and returns the shared Button_id
        /// once it is closed.
        /// </summary>
        public static string alertShowBox(string txtMessage)
        {
            dialog = new Message(txtMessage);
            dialog.ShowDialog();
            return Button_id;
        }

        private void ok_Click_1(object sender, RoutedEventArgs e)
        {
            // This value must be set before closing, because closing lets ShowDialog return and
            // ShowBox reads Button_id right after.
            Button_id = "1";
            this.Close();
        }
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // This is set before Close for the same reason: ShowBox returns Button_id as soon as
            // the dialog is closed.
            Button_id = "2";
            this.Close();
        }
    }
}
