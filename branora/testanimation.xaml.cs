/*
 * Toggles the SearchBar element between widths 0 and 400, animating each change over half a second
 * when button1 is clicked. The current width picks the direction. Because the storyboard lets go
 * of its value when finished, the final width is also set directly.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace branora
{
    /// <summary>
    /// Interaction logic for testanimation.xaml
    /// </summary>
    public partial class testanimation : UserControl
    {
        public testanimation()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // A width of 10 also counts as closed, so it opens to 400. Any other width, including
            // NaN for an auto width, does nothing.
            if (SearchBar.Width == 10 || SearchBar.Width == 0)
            {
                Storyboard storyboard = new Storyboard();
                // Stop releases the animated value at the end, so the width set directly below
                // shows afterwards instead of snapping back.
                storyboard.FillBehavior = FillBehavior.Stop;


                DoubleAnimation animation = new DoubleAnimation();
                animation.From = 0;
                animation.To = 400;
                animation.Duration = TimeSpan.FromSeconds(0.5);
                Storyboard.SetTarget(animation, SearchBar);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Grid.WidthProperty));
                storyboard.Children.Add(animation);
                storyboard.Begin();
                // The animation overrides this local value while it runs.
                SearchBar.Width = 400;
            }
            else if (SearchBar.Width == 400)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;


                DoubleAnimation animation = new DoubleAnimation();
                animation.From = 400;
                animation.To = 0;
                animation.Duration = TimeSpan.FromSeconds(0.5);
                Storyboard.SetTarget(animation, SearchBar);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Grid.WidthProperty));
                storyboard.Children.Add(animation);
                storyboard.Begin();
                SearchBar.Width = 0;
            }
        }

       
    }
}
