// Stand-in for the Shell32 COM interop assembly (Microsoft Shell Controls And Automation), which
// is generated from the Windows type library and cannot be generated on the build machine. It
// holds only the members the cleaner calls. Each hands the call on, late-bound, to the real
// Windows shell object (ProgID Shell.Application), so on Windows it does the real work.
using System;
using System.Reflection;

namespace Shell32
{
    internal static class LateBound
    {
        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().InvokeMember(name, BindingFlags.InvokeMethod, null, target, args);
        }

        public static object Get(object target, string name)
        {
            return target.GetType().InvokeMember(name, BindingFlags.GetProperty, null, target, null);
        }
    }

    public class Shell
    {
        private readonly object shell = Activator.CreateInstance(Type.GetTypeFromProgID("Shell.Application", true));

        /// <summary>
        /// A folder by path or by shell special-folder number (10 is the Recycle Bin); null when
        /// the shell has no such folder.
        /// </summary>
        public Folder NameSpace(object vDir)
        {
            object folder = LateBound.Call(shell, "NameSpace", vDir);
            return folder == null ? null : new Folder(folder);
        }
    }

    public class Folder
    {
        private readonly object folder;

        internal Folder(object folder)
        {
            this.folder = folder;
        }

        public FolderItems Items()
        {
            return new FolderItems(LateBound.Call(folder, "Items"));
        }

        /// <summary>
        /// The text of one details column for an item of this folder, as Explorer shows it.
        /// </summary>
        public string GetDetailsOf(object vItem, int iColumn)
        {
            FolderItem item = vItem as FolderItem;
            return (string)LateBound.Call(folder, "GetDetailsOf", item != null ? item.Item : vItem, iColumn);
        }
    }

    public class FolderItems
    {
        private readonly object items;

        internal FolderItems(object items)
        {
            this.items = items;
        }

        public int Count
        {
            get { return (int)LateBound.Get(items, "Count"); }
        }

        public FolderItem Item(object index)
        {
            object item = LateBound.Call(items, "Item", index);
            return item == null ? null : new FolderItem(item);
        }
    }

    public class FolderItem
    {
        internal readonly object Item;

        internal FolderItem(object item)
        {
            Item = item;
        }

        public string Path
        {
            get { return (string)LateBound.Get(Item, "Path"); }
        }

        public bool IsFolder
        {
            get { return (bool)LateBound.Get(Item, "IsFolder"); }
        }
    }
}
