/*
 * A dialog whose button and close control both end the whole process with exit code 0.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace updatepanels
{
    /// <summary>
    /// Interaction logic for Messagebox.xaml
    /// </summary>
    public partial class Messagebox : Window
    {
        public Messagebox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Terminates the process immediately, so every other open window closes with it.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            System.Environment.Exit(0);
        }

        /// <summary>
        /// Same effect as the button.
        /// </summary>
        private void close_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            System.Environment.Exit(0);

        }
    }
}
