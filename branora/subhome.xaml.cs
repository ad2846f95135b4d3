/*
 * A WPF user control that acts as a menu of four bordered tiles: hovering a tile switches its
 * border between a light and a dark shade, and clicking a grid replaces this control with another
 * view. The replacement is done by editing the Children of the containing panel, so the new view
 * appears in the same place and this control drops out of the tree.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace branora
{
    /// <summary>
    /// Interaction logic for subhome.xaml
    /// </summary>
    public partial class subhome : UserControl
    {
        public subhome()
        {
            // Builds the XAML content, including the named tiles temp, junk, Tempinternetfile and
            // oldfretch that the hover handlers use.
            this.InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void temp_MouseEnter(object sender, MouseEventArgs e)
        {
            // Sets the highlight shade RGB (125, 144, 170) while the pointer is over the tile; the
            // matching MouseLeave handler restores the darker resting shade.
            temp.BorderBrush = new SolidColorBrush(Color.FromRgb(125, 144,170));            
        }

        private void junk_MouseEnter(object sender, MouseEventArgs e)
        {
            junk.BorderBrush = new SolidColorBrush(Color.FromRgb(125, 144, 170));            
        }

        private void Tempinternetfile_MouseEnter(object sender, MouseEventArgs e)
        {
            Tempinternetfile.BorderBrush = new SolidColorBrush(Color.FromRgb(125, 144, 170));            
        }

        private void oldfretch_MouseEnter(object sender, MouseEventArgs e)
        {
            oldfretch.BorderBrush = new SolidColorBrush(Color.FromRgb(125, 144, 170));            
        }



        private void temp_MouseLeave(object sender, MouseEventArgs e)
        {
            // Restores the resting shade RGB (52, 62, 86).
            temp.BorderBrush = new SolidColorBrush(Color.FromRgb(52, 62, 86));
        }

        private void junk_MouseLeave(object sender, MouseEventArgs e)
        {
            junk.BorderBrush = new SolidColorBrush(Color.FromRgb(52, 62, 86));
        }

        private void Tempinternetfile_MouseLeave(object sender, MouseEventArgs e)
        {
            Tempinternetfile.BorderBrush = new SolidColorBrush(Color.FromRgb(52, 62, 86));
        }

        private void oldfretch_MouseLeave(object sender, MouseEventArgs e)
        {
            oldfretch.BorderBrush = new SolidColorBrush(Color.FromRgb(52, 62, 86));
        }

        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The new view is added before this control is removed, because Remove clears
            // this.Parent and a later Parent read would be null. The cast throws if the parent is
            // not a Panel.
            junkfile tool = new junkfile();
            ((Panel)this.Parent).Children.Add(tool);
            ((Panel)this.Parent).Children.Remove(this);
        }

        private void Grid_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            temp tool = new temp();
            ((Panel)this.Parent).Children.Add(tool);
            ((Panel)this.Parent).Children.Remove(this);
        }

        private void Grid_MouseLeftButtonDown_2(object sender, MouseButtonEventArgs e)
        {
            internettemp tool = new internettemp();
            ((Panel)this.Parent).Children.Add(tool);
            ((Panel)this.Parent).Children.Remove(this);
        }

        private void Grid_MouseLeftButtonDown_3(object sender, MouseButtonEventArgs e)
        {
            // Same swap as the other click handlers, with Old_prefetch as the replacement.
            Old_prefetch tool = new Old_prefetch();
            ((Panel)this.Parent).Children.Add(tool);
            ((Panel)this.Parent).Children.Remove(this);
        }
    }
}
