/*
 * Defines data classes for list and tree rows. Files extends a WinForms ListViewItem with an icon,
 * path, size text, check state and creation time. Windows and Person each form a recursive tree by
 * holding child nodes of their own type.
 */
using System;


using System.Windows.Forms;
using System.Windows;

using System.Windows.Controls;

using System.Collections.ObjectModel;

namespace branora
{
    public class Files : System.Windows.Forms.ListViewItem
    {
        public string icon { get; set; }
        public string path { get; set; }
        public string Size { get; set; }
        public bool isChecked { get; set; }
        /// <summary>
        /// The setter is internal, so only code in this assembly can assign the creation time.
        /// </summary>
        public DateTime Createtime { get; internal set; }
    }

    public class Windows : TreeViewItemBase
    {
        


        public Windows()
        {
            // A new node starts with an empty, non-null child collection, so children can be added
            // at once; ObservableCollection also raises change notifications for bound views.
            subchild = new ObservableCollection<Windows>();
        }
        public bool IsVisited { get; set; }
        public string Name { get; set; }

        public int Age { get; set; }

        public string image { get; set; }

        public ObservableCollection<Windows> subchild { get; set; }
        
 
    }

    public class Person : TreeViewItemBase
    {


        public Person()
        {
            // As with Windows, Children starts empty rather than null.
            Children = new ObservableCollection<Person>();
        }

        public bool IsVisited { get; set; }
        public string Name { get; set; }

        public int Age { get; set; }

        public string image { get; set; }

        public ObservableCollection<Person> Children { get; set; }
    }

    /// <summary>
    /// A row of the drive list on the settings page: the text, the row's CheckBox and the icon.
    /// </summary>
    public class Drivelist : TreeViewItemBase
    {
        public bool IsVisited { get; set; }
        public string Name { get; set; }

        public string image { get; set; }
    }

    public class Filecounter
    {
    }

  


}
