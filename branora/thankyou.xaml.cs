/*
 * Clicking ok starts a new copy of the program and ends this one.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Diagnostics.Eventing.Reader;
using System.Windows.Forms;

namespace branora
{
    /// <summary>
    /// Interaction logic for Thankyou.xaml
    /// </summary>
    public partial class Thankyou : Window
    {
        public Thankyou()
        {
            InitializeComponent();
        }

        private void ok_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Shutdown below then ends this WPF instance.
            System.Windows.Forms.Application.Restart();
            
            System.Windows.Application.Current.Shutdown();
        }
    }
}
