/*
 * Declares an empty Picbox class with a constructor that does nothing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Forms;

namespace branora
{
    public class Picbox
    {
       

        public Picbox()
        {
        }

    }
}
