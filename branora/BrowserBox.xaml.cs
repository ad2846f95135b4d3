using System.Windows;

namespace branora
{
    /// <summary>
    /// Interaction logic for BrowserBox.xaml: the warning that a browser is open.
    /// </summary>
    public partial class BrowserBox : Window
    {
        /// <summary>
        /// "1" after OK, "2" after Cancel or when the dialog is closed another way.
        /// </summary>
        string Button_id = "2";

        public BrowserBox()
        {
            InitializeComponent();
            this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            this.Owner = Application.Current.MainWindow;
        }

        /// <summary>
        /// Answers as Message.ShowBox does. Every type shows the same warning.
        /// </summary>
        public static string ShowBox(string type)
        {
            BrowserBox box = new BrowserBox();
            box.ShowDialog();
            return box.Button_id;
        }

        private void ok_Click(object sender, RoutedEventArgs e)
        {
            Button_id = "1";
            this.Close();
        }

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            Button_id = "2";
            this.Close();
        }
    }
}
