/*
 * Base class for tree view items that holds IsSelected and IsExpanded flags and raises
 * PropertyChanged when either one changes, so views bound to these flags can follow selection and
 * expansion.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace branora
{
    public class TreeViewItemBase : INotifyPropertyChanged
    {
        private bool isSelected = false;
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                // Assigning the current value returns without raising the event, so setting the
                // same value twice notifies only once.
                if (value != this.isSelected)
                {
                    this.isSelected = value;
                    this.NotifyPropertyChanged("IsSelected");
                }
            }
        }

        private bool isExpanded = false;
        public bool IsExpanded
        {
            get { return isExpanded; }
            set
            {
                if (value != this.isExpanded)
                {
                    this.isExpanded = value;
                    this.NotifyPropertyChanged("IsExpanded");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public void NotifyPropertyChanged(string propName)
        {
            // With no subscribers the event is null and nothing is raised.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }
    }
}
