using System.Windows;

namespace branora
{
    /// <summary>
    /// Interaction logic for Displaymessage.xaml: shows a message and its detail line until OK
    /// closes it.
    /// </summary>
    public partial class Displaymessage : Window
    {
        public Displaymessage(string message, string messageSub)
        {
            InitializeComponent();
            this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            this.Owner = Application.Current.MainWindow;
            header.Text = message;
            msg.Text = messageSub;
        }

        private void ok_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
