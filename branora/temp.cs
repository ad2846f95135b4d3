using System;

namespace branora
{
    /// <summary>
    /// The temporary-files tool: junkfile's layout and handlers (the file list, Select All, Clean
    /// and the way back to subhome) over the user's temporary folder, the folder that Custom
    /// Clean's "Temporary Files" reads.
    /// </summary>
    public class temp : junkfile
    {
        protected override string FolderName
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Temp"; }
        }
    }
}
