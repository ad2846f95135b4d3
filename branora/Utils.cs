using System;
using System.Runtime.InteropServices;
using System.Text;

namespace branora
{
    public static class Utils
    {
        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        private static extern bool SHGetSpecialFolderPath(IntPtr hwndOwner, StringBuilder lpszPath, int nFolder, bool fCreate);

        /// <summary>
        /// The path of a shell special folder given by its CSIDL number, for example 7 for the
        /// current user's Startup folder.
        /// </summary>
        public static string GetSpecialFolderPath(int csidl)
        {
            StringBuilder path = new StringBuilder(260);
            SHGetSpecialFolderPath(IntPtr.Zero, path, csidl, false);
            return path.ToString();
        }
    }
}
