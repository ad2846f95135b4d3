/*
 * Code-behind for a user control. Clicking its grid opens a new MainWindow as a modal dialog with
 * frm set to "UCtools". Its button handler builds five bitmap images from relative URIs and stores
 * them in fields.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace branora
{
    /// <summary>
    /// Interaction logic for LeftPanel.xaml
    /// </summary>
    public partial class LeftPanel : UserControl
    {
        BitmapImage Clean,Tools,Registry,options,Trial;
        public LeftPanel()
        {
            this.InitializeComponent();
        }
        
        
        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MainWindow mainWindow = new MainWindow();
            // frm is assigned before ShowDialog, so it is already set when the window is shown;
            // ShowDialog returns only after that window closes.
            mainWindow.frm = "UCtools";
            mainWindow.ShowDialog();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Clean = new BitmapImage(new System.Uri("/img/menu/4.png", UriKind.Relative));
            Tools = new BitmapImage(new System.Uri("Images/setting_icon.PNG", UriKind.Relative));
            Registry = new BitmapImage(new System.Uri("/img/menu/3.png", UriKind.Relative));
            options = new BitmapImage(new System.Uri("/img/menu/2.png", UriKind.Relative));
            Trial = new BitmapImage(new System.Uri("/img/menu/2.png", UriKind.Relative));
        }
    }
}
