/*
 * Code-behind for a settings user control that works as a menu of panels. Hover handlers swap each
 * tile's two looks, click handlers show one panel and hide toolmenu, and back handlers reverse
 * that. Preferences live in XML files beside the executable. settinginfo.xml holds the home screen
 * choice and the startup flag in every Record/Code element, and Scheduling.xml receives the
 * schedule that Button_Click builds. Ticking the startup box creates a shortcut to the running
 * executable before the flag is saved, and unticking deletes the shortcut before the flag is
 * cleared. The schedule panel paints a grid of 31 day cells and 12 month cells: clearcalendar
 * returns every day cell to the base colour and getweek lights one day, so callers clear first and
 * then light.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using MessageBox = branora.Message;
using Path = System.IO.Path;
using MenuItem = System.Windows.Controls.MenuItem;
using System.Management;
using Button = System.Windows.Controls.Button;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;
using SolidColorBrush = System.Windows.Media.SolidColorBrush;
using Microsoft.Win32;
using System.Security.AccessControl;
using System.Security.Principal;



namespace branora
{
    /// <summary>
    /// Interaction logic for setting.xaml
    /// </summary>
    public partial class setting : System.Windows.Controls.UserControl
    {
        #region Variable Declaration


        /// <summary>
        /// Home screen name that UserControl_Loaded reads from the HomeScreen element. With several
        /// Code elements the last one read wins. With no Code element it stays null, and Loaded
        /// then selects Tools.
        /// </summary>
        private string xmlhometab;
        private string strCommonApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        /// <summary>
        /// Root folder that Cookiestab_Selected enumerates, together with two fixed paths below it.
        /// </summary>
        private string strLocalApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        private string strWinDir = Environment.GetEnvironmentVariable("WINDIR", EnvironmentVariableTarget.Machine);
        public string strVSFileMRUList = "SOFTWARE\\Microsoft\\VisualStudio\\17.0\\FileMRUList"; //this value will change for Visual Studio 2015, VS2013 will be 12.0 , VS2015 will be 14.0, VS2017 will be 15.0,VS2019 will be 16.0,VS2022 will be 17.0
        public string strVSProjectMRUList = "SOFTWARE\\Microsoft\\VisualStudio\\17.0\\ProjectMRUList";//this value will change for Visual Studio 2015, VS2013 will be 12.0 , VS2015 will be 14.0, VS2017 will be 15.0,VS2019 will be 16.0,VS2022 will be 17.0
        /// <summary>
        /// driveRoot, Drive and Drivename are scratch values that bindDrivelist overwrites for each
        /// drive.
        /// </summary>
        private string driveRoot;
        private string[] Drive;
        private string Drivename;


        #endregion Variable Declaration
        #region Main Window

        /// <summary>
        /// Creates the control. Every handler below reads or writes elements named in the XAML, and
        /// those elements exist only after InitializeComponent has run.
        /// </summary>
        public setting()
        {
            InitializeComponent();
        }

        #endregion Main Window
        #region resettonewsection


        private void checkedcheckbox_Checked(object sender, RoutedEventArgs e)
        {

        }

        private void checkedcheckbox_Unchecked(object sender, RoutedEventArgs e)
        {

        }

        #endregion resettonewsection
        #region leftshift


        private void leftshift_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
           
        }


        #endregion leftshift
        #region Methods for load in settings


        /// <summary>
        /// Runs when the cookies tab is selected and walks the immediate subfolders of three paths:
        /// local application data itself and two fixed folders beneath it.
        /// </summary>
        private void Cookiestab_Selected(object sender, RoutedEventArgs e)
        {
            // The paths are enumerated in the order they are added: the root first, then the two
            // fixed subpaths.
            IList<string> folderList = new List<string>();
            folderList.Add(strLocalApplicationData);
            folderList.Add(strLocalApplicationData + @"\Google\Chrome\User Data\Default");
            // This path ends in one fixed profile folder name, so only that single folder is
            // looked at.
            folderList.Add(strLocalApplicationData + @"\Mozilla\Firefox\Profiles\vx2x5cf2.default-release");
            foreach (string item in folderList)
            {
                // GetDirectories returns only the first level of subfolders. It throws
                // DirectoryNotFoundException for a path that does not exist, and nothing in this
                // handler catches it.
                foreach (string subfolder in Directory.GetDirectories(item))
                {
                }
            }
            
            
        }

        #endregion Methods for load in settings

        #region exit
        #endregion exit
        #region Custom and Tools


        /// <summary>
        /// Stores the home screen choice as the exact text "Custom Clean". UserControl_Loaded
        /// compares against that string, so a change here must be matched there, or the choice
        /// reverts to Tools on the next load.
        /// </summary>
        private void rdbcustomclean_Checked(object sender, RoutedEventArgs e)
        {
            // settinginfo.xml is looked up beside the executable. Load throws if the file is
            // missing or is not well-formed XML, and then nothing is changed.
            string strXmlFileName = AppDomain.CurrentDomain.BaseDirectory + @"settinginfo.xml";
            XmlDocument doc = new XmlDocument();
            doc.Load(strXmlFileName);
            // The XPath is evaluated from the document node, so it only finds Code elements under
            // a root named Record. Any other root gives an empty list, and the file is saved back
            // with its content unchanged.
            XmlNodeList codeNodeList = doc.SelectNodes("Record/Code");
            foreach (XmlElement item in codeNodeList)
            {
                // If a Code element has no HomeScreen child, SelectSingleNode returns null and the
                // assignment throws NullReferenceException. Nothing is written in that case.
                item.SelectSingleNode("HomeScreen").InnerText = "Custom Clean";
            }
            // Save rewrites the whole file, and it is reached only after every Code element has
            // been updated.
            doc.Save(strXmlFileName);
        }

        /// <summary>
        /// Same load, update and save steps as rdbcustomclean_Checked, storing "Tools".
        /// UserControl_Loaded treats every value other than "Custom Clean" as Tools, so this exact
        /// text is never compared anywhere in this class.
        /// </summary>
        private void rdbtools_Checked(object sender, RoutedEventArgs e)
        {
            string strXmlFileName = AppDomain.CurrentDomain.BaseDirectory + @"settinginfo.xml";
            XmlDocument doc = new XmlDocument();
            doc.Load(strXmlFileName);
            XmlNodeList codeNodeList = doc.SelectNodes("Record/Code");
            foreach (XmlElement item in codeNodeList)
            {
                // A Code element without a HomeScreen child throws here, before the save.
                item.SelectSingleNode("HomeScreen").InnerText = "Tools";
            }
            doc.Save(strXmlFileName);
        }
        /// <summary>
        /// Restores the saved choices when the control loads: first the startup box, then the home
        /// screen radio buttons. Setting IsChecked to true on a radio button that was not already
        /// checked raises its Checked handler, which writes the same HomeScreen value back to
        /// settinginfo.xml.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Same file and same Record/Code query as the Checked handlers. A missing file throws
            // before any control is changed.
            string strXmlFileName = AppDomain.CurrentDomain.BaseDirectory + @"settinginfo.xml";
            XmlDocument doc = new XmlDocument();
            doc.Load(strXmlFileName);
            XmlNodeList codeNodeList = doc.SelectNodes("Record/Code");
            foreach (XmlElement item in codeNodeList)
            {
                // Overwritten on every pass, so only the last Code element's HomeScreen is used.
                xmlhometab = item.SelectSingleNode("HomeScreen").InnerText;
                // Ticking raises Checked, which makes the shortcut again and saves startup = 1.
                if (item.SelectSingleNode("startup").InnerText == "1") chkstartapp.IsChecked = true;

            }
            // The match is exact and case-sensitive. A null value (no Code element) or any other
            // text falls to the Tools branch.
            if (xmlhometab == "Custom Clean")
            {
                // Example: HomeScreen "Custom Clean" ticks rdbcustomclean. If it was unticked,
                // that raises rdbcustomclean_Checked, which saves the same text again.
                rdbcustomclean.IsChecked = true;
                rdbtools.IsChecked = false;
            }
            else
            {
                // Tools is the fallback. If rdbtools was not already ticked, ticking it raises
                // rdbtools_Checked, which stores "Tools" in every Code element, so an unrecognised
                // HomeScreen value is replaced on load.
                rdbcustomclean.IsChecked = false;
                rdbtools.IsChecked = true;
            }
            
            
        }

        #endregion Custom and Tools
        #region StartWithMachine


        /// <summary>
        /// Creates branora.lnk in the Startup folder, then stores startup = 1 in every Record/Code of
        /// settinginfo.xml. The file must exist and each Code must have a startup child, or Load or
        /// the assignment throws.
        /// </summary>
        private void chkstartapp_Checked(object sender, RoutedEventArgs e)
        {

            // Folder for the shortcut, as returned by Utils.GetSpecialFolderPath.
            // chkstartapp_Unchecked does not use this call: it looks in the current user's Startup
            // folder and then in a fixed all-users path. Removal only finds the file when this
            // folder is one of those two.
            string startMenu = Utils.GetSpecialFolderPath(7);
            string targetExeName = "branora";
            // "branora" never ends in .lnk, so this always produces "branora.lnk". That is the
            // same name chkstartapp_Unchecked passes to DeleteStartupFolderShortcuts, and the two
            // names must stay equal.
            if (!targetExeName.EndsWith(".lnk")) targetExeName += ".lnk";

            // Path.Combine adds a separator only when startMenu does not already end in one.
            string pathFileDest = Path.Combine(startMenu, targetExeName);

            // Creates the shortcut to the running program through the Windows Script Host's
            // shortcut object, late-bound through its ProgID.
            object shell = Activator.CreateInstance(Type.GetTypeFromProgID("WScript.Shell"));
            // CreateShortcut only builds a shortcut object for pathFileDest in memory. No file
            // exists until Save is invoked below.
            object shortcut = shell.GetType().InvokeMember("CreateShortcut", System.Reflection.BindingFlags.InvokeMethod, null, shell, new object[] { pathFileDest });
            // TargetPath is fixed to the executable's full path at the moment the box is ticked.
            // If the program is moved later, the shortcut keeps pointing at the old path until the
            // box is ticked again.
            shortcut.GetType().InvokeMember("TargetPath", System.Reflection.BindingFlags.SetProperty, null, shortcut, new object[] { System.Windows.Forms.Application.ExecutablePath });
            // Save writes the .lnk file. An exception here leaves settinginfo.xml untouched,
            // because the XML step comes after it and nothing in this handler catches exceptions.
            shortcut.GetType().InvokeMember("Save", System.Reflection.BindingFlags.InvokeMethod, null, shortcut, null);

            // The flag is written only after the shortcut was saved, so startup = 1 in the file
            // means this handler did create the shortcut at some point.
            string strXmlFileNameStartapp = AppDomain.CurrentDomain.BaseDirectory + @"settinginfo.xml";
            XmlDocument docStartapp = new XmlDocument();
            docStartapp.Load(strXmlFileNameStartapp);
            XmlNodeList codeNodeListStartapp = docStartapp.SelectNodes("Record/Code");
            foreach (XmlElement item in codeNodeListStartapp)
            {
                // Every Code element gets the same flag. A Code element without a startup child
                // throws NullReferenceException here, after the shortcut already exists.
                item.SelectSingleNode("startup").InnerText = "1";
            }
            docStartapp.Save(strXmlFileNameStartapp);


            // Maintain settings                 
            chkstartapp.IsChecked = true;

        }





        /// <summary>
        /// Removes the startup shortcut first and then stores startup = 0. When the shortcut
        /// cannot be removed, the user is told and startup stays as it was saved.
        /// </summary>
        private void chkstartapp_Unchecked(object sender, RoutedEventArgs e)
        {
           
            // On a false result the user has already unticked the box and it is not re-ticked
            // here. Screen and file can then disagree until the next load, when UserControl_Loaded
            // ticks the box again from startup = 1.
            if (!DeleteStartupFolderShortcuts("branora.lnk"))
            {
                // ShowBox receives a key string; the same method is called with "setting" after a
                // schedule is saved.
                Message.ShowBox("supportteam");
                return;
            }

            // Same load, update and save pattern as the Checked handler. It writes "0", a value
            // UserControl_Loaded never compares: only "1" ticks the box.
            string strXmlFileName = AppDomain.CurrentDomain.BaseDirectory + @"settinginfo.xml";
            XmlDocument docStartup = new XmlDocument();
            docStartup.Load(strXmlFileName);
            XmlNodeList codeNodeListStartup = docStartup.SelectNodes("Record/Code");
            foreach (XmlElement item in codeNodeListStartup)
            {
                // A Code element without a startup child throws here. The shortcut is already gone
                // at that point while the file still says 1.
                item.SelectSingleNode("startup").InnerText = "0";
            }
            docStartup.Save(strXmlFileName);


            // Maintain settings                 
            chkstartapp.IsChecked = false;

        }

        /// <summary>
        /// Deletes targetExeName from the current user's Startup folder. Only if the file is not
        /// there does it try the fixed all-users Startup path. At most one file is removed per
        /// call. Answers false when a lookup or the delete failed.
        /// </summary>
        public bool DeleteStartupFolderShortcuts(string targetExeName)
        {
            // Any exception from the path lookups or File.Delete, such as access denied on the
            // all-users folder, ends up in the catch, which answers false.
            try
            {
                string pathFileDest = System.Environment.GetFolderPath(
                     System.Environment.SpecialFolder.Startup).Trim()
                        + System.IO.Path.DirectorySeparatorChar
                        + targetExeName;
                
                // First choice is the current user's Startup folder. Whitespace is trimmed from
                // the path before the separator and the name are appended. Example: "branora.lnk"
                // becomes the Startup folder path, a backslash, then "branora.lnk".
                if (System.IO.File.Exists(
                    System.Environment.GetFolderPath(
                    System.Environment.SpecialFolder.Startup).Trim()
                    + System.IO.Path.DirectorySeparatorChar
                    + targetExeName))
                {
                    // File.Delete throws UnauthorizedAccessException or IOException when the file
                    // is read-only or in use. The catch turns that into false.
                    System.IO.File.Delete(
                        System.Environment.GetFolderPath(
                            System.Environment.SpecialFolder.Startup).Trim()
                            + System.IO.Path.DirectorySeparatorChar
                            + targetExeName);
                }
                else if (System.IO.File.Exists(
                    @"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\Startup\"
                    + targetExeName))
                {
                    // This path is a literal rooted at C:\ProgramData rather than a folder looked
                    // up through Environment.GetFolderPath like the first one, so it is checked
                    // only at that exact location.
                    System.IO.File.Delete(
                        @"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\Startup\"
                        + targetExeName);
                }
            }
            catch { return false; }
            // Also reached when neither file exists, so true only means that no exception
            // occurred, not that a file was deleted.
            return true;
        }


        #endregion StartWithMachine
        #region wipe drive


        /// <summary>
        /// Fills Drivelistwipe with one entry per ready drive, named from the drive root. Drives
        /// that are not ready are left out. btnsettings_Click calls this each time the settings
        /// panel opens, so the list reflects the drives present at that moment.
        /// </summary>
        protected void bindDrivelist()
        {
            // A new list is built on every call; nothing from an earlier call is reused.
            List<Drivelist> driveclass = new List<Drivelist>();
            // GetDrives lists every logical drive, whatever its DriveType, so network and
            // removable drives reach the else branch.
            DriveInfo[] allDrives = DriveInfo.GetDrives();
            foreach (DriveInfo d in allDrives)
            {
                
                // The fixed C:\ drive always appears as "Local Disk(C:)" whatever its volume label;
                // every other drive shows its label.
                if (d.DriveType == DriveType.Fixed && d.Name == @"C:\")
                {
                    // Example: d.Name "C:\" splits on the backslash into "C:" and "", so Drive[0]
                    // is "C:" and the entry reads "Local Disk(C:)".
                    driveRoot = d.Name;                    
                    // A C:\ drive that is not ready adds no entry at all; it does not fall through
                    // to the other branch.
                    if (d.IsReady )
                    {
                        Drive = driveRoot.Split('\\');
                        Drivename = "Local Disk(" + Drive[0] + ")";
                        // Every entry starts with IsVisited false, and both branches use the same
                        // image path.
                        Drivelist add_Drivename = new Drivelist() { Name = Drivename, IsVisited = false, image = "Images/CDrive.png" };
                        driveclass.Add(add_Drivename);
                    }
                }
                else
                {
                    // Example: root "D:\" with volume label "Data" gives "Data(D:)". An empty
                    // label gives "(D:)".
                    driveRoot = d.Name;
                    Drive = driveRoot.Split('\\');
                    if (d.IsReady)
                    {
                        // VolumeLabel is read only after IsReady is checked; reading it on a drive
                        // that is not ready throws IOException.
                        Drivename = d.VolumeLabel + "(" + Drive[0] + ")";
                        Drivelist add_Drivename = new Drivelist() { Name = Drivename, IsVisited = false, image = "Images/CDrive.png" };
                        driveclass.Add(add_Drivename);
                    }
                }

            }
            // Assigning ItemsSource replaces any earlier list. With no ready drives the control
            // shows an empty list.
            Drivelistwipe.ItemsSource = driveclass;
        }
        #endregion wipe drive
        #region Schedule


        /// <summary>
        /// Switches the schedule to weekday mode. The weekday combo is enabled, the day combo is
        /// reset and disabled, and every day cell returns to the base colour so no day stays lit
        /// from day mode.
        /// </summary>
        private void rdbspecificmonth_Checked(object sender, RoutedEventArgs e)
        {
            // Checked is raised only when the button becomes checked, so the else branch runs only
            // if this handler is invoked some other way while the button is not checked.
            if (rdbspecificmonth.IsChecked == true)
            {
                
                cmbweekspecific.IsEnabled = true;
                // The day combo text is reset to "00" before the combo is disabled.
                cmbDayspecific.Text = "00";
                cmbDayspecific.IsEnabled = false;
                // One converter serves all thirty-one cells. Each ConvertFrom call parses the
                // #rrggbb text into a brush.
                var converter = new System.Windows.Media.BrushConverter();
                // #7d90aa is the base colour of the day grid. This run of thirty-one assignments
                // has the same effect as clearcalendar().
                txt1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt13.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt14.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt15.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt16.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt17.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt18.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt19.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt20.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt21.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt22.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt23.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt24.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt25.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt26.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt27.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt28.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt29.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt30.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt31.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                // The weekday combo text is reset to "00" as well, the same placeholder the day
                // combo receives.
                cmbweekspecific.Text = "00";

            }
            else
            {
                // This branch only flips which combo is enabled; the grid colours are left as they
                // are.
                cmbDayspecific.IsEnabled = true;
                cmbweekspecific.IsEnabled = false;
            }
        }

        /// <summary>
        /// Switches the schedule to day mode, the mirror of rdbspecificmonth_Checked. The day combo
        /// is reset and enabled, the weekday combo is disabled, and the grid is cleared.
        /// </summary>
        private void rdbDayspecific_Checked(object sender, RoutedEventArgs e)
        {
            if (rdbDayspecific.IsChecked == true)
            {
                
                // The day combo text is reset to "00" before it is enabled, so no earlier day
                // stays selected on screen.
                cmbDayspecific.Text = "00";
                cmbDayspecific.IsEnabled = true;
                cmbweekspecific.IsEnabled = false;
                // Removes every weekday highlight, so day mode starts from a grid with nothing
                // lit.
                clearcalendar();
            }
            else
            {
                // Reached only when the handler is invoked while the button is not checked. It
                // enables the weekday combo without repainting.
                cmbweekspecific.IsEnabled = true;
                cmbDayspecific.IsEnabled = false;
            }
        }

        /// <summary>
        /// Lights the single day chosen in the day combo. The handler does not check which radio
        /// button is ticked, so it repaints whenever the combo's selection changes, whichever mode
        /// is active.
        /// </summary>
        private void cmbrdbspecific_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // No SelectedValuePath is set, so SelectedValue is the ComboBoxItem and its text reads
            // "...ComboBoxItem: 5". date[1] is then " 5", and Convert.ToInt32 accepts the leading
            // space. SelectionChanged also fires when the selection is cleared, and then
            // SelectedValue is null and there is nothing to paint.
            if (cmbDayspecific.SelectedValue == null) return;
            string cmblist = cmbDayspecific.SelectedValue.ToString();
            // Split only yields a second part when the text contains a colon. Item content that
            // itself contains a colon would leave only the part before it in date[1].
            string[] date = cmblist.Split(':');
            // Convert.ToInt32 throws FormatException for content that is not a whole number. " 00"
            // or " 0" converts to 0, which matches no branch below and leaves the grid unchanged.
            int days = Convert.ToInt32(date[1]);
            // One converter serves the whole chain; each branch parses both colour strings again
            // for its thirty-one cells.
            var converter = new System.Windows.Media.BrushConverter();
            // Every branch leaves exactly one cell lit and the other thirty in the base colour
            // #7d90aa, which is the same result as clearcalendar() followed by getweek(days).
            // Values outside 1..31 match no branch and leave the grid as it was. Choosing 29, 30
            // or 31 can light a cell that is still collapsed, because only tabschedule_Selected
            // makes those cells visible.
            if (days == 1)
            {
                // Day 1. Content "1" or "01" both reach this branch, because Convert.ToInt32
                // ignores leading zeros.
                txt1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                txt2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt13.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt14.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt15.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt16.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt17.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt18.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt19.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt20.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt21.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt22.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt23.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt24.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt25.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt26.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt27.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt28.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt29.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt30.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt31.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            }
            else if(days == 2)
            {
                // Day 2. A cell lit by an earlier choice is turned back to the base colour in this
                // same pass, so no separate clear is needed.
                txt1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                txt3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt13.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt14.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt15.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt16.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt17.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt18.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt19.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt20.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt21.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt22.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt23.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt24.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt25.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt26.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt27.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt28.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt29.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt30.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt31.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            }
            else if (days == 3)
            {
                // Day 3. Changing the selection from 2 to 3 turns txt2 off and txt3 on in this
                // single pass.
                txt1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                txt4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt13.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt14.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt15.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt16.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt17.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt18.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt19.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt20.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt21.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt22.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt23.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt24.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt25.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt26.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt27.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt28.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt29.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt30.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt31.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            }
            else if (days == 4)
            {
                // Day 4. The cell colour is only a display: Button_Click reads the day from
                // cmbDayspecific again, not from the grid.
                txt1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                txt5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt13.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt14.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt15.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt16.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt17.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt18.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt19.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt20.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt21.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt22.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt23.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt24.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt25.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt26.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt27.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt28.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt29.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt30.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt31.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            }
            else if (days == 5)
            {
                // Day 5. Reached from the text " 5". In Days mode Button_Click would store it as
                // "05/", the two-digit month, "/" and the year.
                txt1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                txt6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt13.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt14.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt15.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt16.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt17.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt18.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt19.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt20.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt21.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt22.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt23.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt24.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt25.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt26.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt27.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt28.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt29.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt30.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt31.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            }
            else if (days == 6)
            {
                // Day 6. Stored by Button_Click in day-first order as "06/MM/yyyy", with the month
                // taken from the clock at save time.
                txt1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                txt7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt13.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt14.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt15.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt16.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt17.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt18.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt19.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt20.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt21.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt22.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt23.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt24.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt25.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt26.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt27.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt28.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt29.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt30.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt31.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            }
            else if (days == 7)
            {
                // Day 7. The branch does not depend on which weekday the 7th falls on; weekday
                // highlighting is done only by cmbweekspecific_SelectionChanged.
                txt1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                txt8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt13.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt14.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt15.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt16.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt17.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt18.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt19.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt20.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt21.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt22.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt23.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt24.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt25.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt26.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt27.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt28.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt29.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt30.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt31.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            }
            else if (days == 8)
            {
                // Day 8. Nothing is saved here; selecting a day only repaints the grid.
                txt1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                txt9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt13.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt14.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt15.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt16.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt17.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt18.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt19.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt20.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt21.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt22.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt23.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt24.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt25.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt26.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt27.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt28.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt29.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt30.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt31.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            }
            else if (days == 9)
            {
                // Day 9. Button_Click pads it to "09" with ToString("00").
                txt1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                txt10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt13.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt14.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt15.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt16.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt17.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt18.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt19.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt20.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt21.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt22.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt23.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt24.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt25.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt26.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt27.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt28.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt29.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt30.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt31.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            }
            else if (days == 10)
            {
                // Day 10. Two-digit days keep their digits when saved, e.g. "10/" followed by the
                // month and year.
                txt1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                txt11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt13.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt14.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt15.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt16.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt17.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt18.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt19.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt20.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt21.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt22.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt23.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt24.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt25.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt26.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt27.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt28.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt29.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt30.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt31.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            }
            else if (days == 11)
            {
                // Day 11. The grid shows thirty-one cells whatever the month, so days 1 to 28 are
                // always visible.
                txt1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                txt12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt13.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt14.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt15.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt16.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt17.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt18.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt19.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt20.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt21.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt22.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt23.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt24.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt25.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt26.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt27.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt28.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt29.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt30.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt31.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            }
            else if (days == 12)
            {
                // Day 12. The number is always read as a day of the month, never as a month; the
                // month comes from the clock when saving.
                txt1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                txt13.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt14.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt15.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt16.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt17.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt18.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt19.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt20.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt21.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt22.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt23.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt24.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt25.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt26.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt27.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt28.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt29.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt30.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt31.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            }
            else if (days == 13)
            {
                // Day 13. Same repaint as every other branch, with txt13 as the lit cell.
                txt1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt13.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                txt14.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt15.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt16.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt17.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt18.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt19.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt20.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt21.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt22.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt23.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt24.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt25.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt26.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt27.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt28.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt29.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt30.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt31.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            }
            else if (days == 14)
            {
                txt1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt13.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt14.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                txt15.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt16.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt17.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt18.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt19.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt20.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt21.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt22.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt23.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt24.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt25.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt26.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt27.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt28.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt29.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt30.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt31.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            }
            else if (days == 15)
            {
                txt1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt13.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt14.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt15.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                txt16.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt17.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt18.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt19.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt20.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt21.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt22.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt23.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt24.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt25.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt26.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt27.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt28.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt29.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt30.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt31.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            }
            else if (days == 16)
            {
                // Day 16. Reached from the text " 16" after the leading space is accepted by
                // Convert.ToInt32.
                txt1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt13.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt14.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt15.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt16.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                txt17.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt18.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt19.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt20.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt21.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt22.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt23.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt24.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt25.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt26.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt27.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt28.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt29.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt30.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt31.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            }
            else if (days == 17)
            {
                txt1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt13.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt14.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt15.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt16.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt17.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                txt18.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt19.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt20.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt21.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt22.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt23.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt24.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt25.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt26.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt27.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt28.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt29.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt30.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt31.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            }
            else if (days == 18)
            {
                txt1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt13.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt14.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt15.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt16.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt17.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt18.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                txt19.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt20.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt21.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt22.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt23.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt24.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt25.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt26.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt27.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt28.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt29.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt30.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt31.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            }
            else if (days == 19)
            {
                // Day 19. Choosing this day and then switching to weekday mode clears it, because
                // rdbspecificmonth_Checked repaints every cell in the base colour.
                txt1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt13.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt14.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt15.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt16.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt17.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt18.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt19.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                txt20.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt21.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt22.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt23.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt24.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt25.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt26.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt27.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt28.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt29.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt30.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt31.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            }
            else if (days == 20)
            {
                txt1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt13.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt14.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt15.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt16.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt17.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt18.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt19.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt20.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                txt21.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt22.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt23.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt24.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt25.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt26.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt27.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt28.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt29.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt30.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt31.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            }
            else if (days == 21)
            {
                txt1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt13.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt14.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt15.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt16.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt17.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt18.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt19.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt20.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt21.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                txt22.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt23.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt24.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt25.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt26.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt27.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt28.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt29.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt30.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt31.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            }
            else if (days == 22)
            {
                txt1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt13.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt14.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt15.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt16.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt17.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt18.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt19.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt20.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt21.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt22.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                txt23.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt24.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt25.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt26.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt27.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt28.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt29.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt30.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt31.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            }
            else if (days == 23)
            {
                txt1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt13.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt14.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt15.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt16.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt17.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt18.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt19.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt20.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt21.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt22.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt23.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                txt24.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt25.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt26.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt27.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt28.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt29.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt30.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt31.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            }
            else if (days == 24)
            {
                // Day 24. Reached only from the combo; getweek paints the same cell without
                // resetting the others.
                txt1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt13.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt14.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt15.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt16.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt17.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt18.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt19.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt20.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt21.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt22.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt23.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt24.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                txt25.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt26.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt27.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt28.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt29.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt30.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt31.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            }
            else if (days == 25)
            {
                txt1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt13.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt14.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt15.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt16.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt17.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt18.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt19.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt20.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt21.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt22.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt23.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt24.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt25.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                txt26.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt27.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt28.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt29.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt30.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt31.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            }
            else if (days == 26)
            {
                txt1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt13.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt14.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt15.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt16.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt17.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt18.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt19.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt20.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt21.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt22.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt23.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt24.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt25.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt26.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                txt27.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt28.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt29.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt30.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt31.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            }
            else if (days == 27)
            {
                txt1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt13.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt14.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt15.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt16.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt17.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt18.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt19.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt20.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt21.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt22.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt23.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt24.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt25.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt26.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt27.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                txt28.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt29.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt30.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt31.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            }
            else if (days == 28)
            {
                // Day 28. This is the highest day that every month has, so its cell is always
                // visible.
                txt1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt13.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt14.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt15.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt16.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt17.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt18.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt19.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt20.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt21.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt22.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt23.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt24.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt25.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt26.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt27.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt28.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                txt29.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt30.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt31.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            }
            else if (days == 29)
            {
                // Day 29. In a 28-day month txt29 stays collapsed, so the highlight is not seen
                // until a month with at least 29 days makes the cell visible.
                txt1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt13.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt14.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt15.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt16.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt17.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt18.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt19.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt20.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt21.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt22.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt23.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt24.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt25.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt26.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt27.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt28.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt29.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                txt30.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt31.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            }
            else if (days == 30)
            {
                // Day 30. Saved by Button_Click even in a month without a 30th, because the date
                // text is built from the combo value and the current month without checking it
                // against the calendar.
                txt1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt13.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt14.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt15.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt16.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt17.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt18.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt19.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt20.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt21.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt22.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt23.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt24.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt25.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt26.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt27.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt28.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt29.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt30.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                txt31.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            }
            else if (days == 31)
            {
                // Day 31. The last branch; 32 or more matches nothing and leaves the grid
                // unchanged.
                txt1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt13.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt14.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt15.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt16.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt17.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt18.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt19.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt20.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt21.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt22.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt23.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt24.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt25.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt26.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt27.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt28.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt29.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt30.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                txt31.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
            }
        }

        /// <summary>
        /// Refreshes the schedule panel from the clock. It shows the current time and date, makes
        /// day cells 29 to 31 visible as far as the current month has them, and lights the current
        /// month in the month row. btnscheduling_Click also calls it directly, passing its own
        /// sender and arguments.
        /// </summary>
        private void tabschedule_Selected(object sender, RoutedEventArgs e)
        {
            
                // "HH" is the 24-hour clock and "tt" appends the culture's AM/PM designator after
                // it, e.g. "14:05:09 PM". Button_Click copies this text into Time.
                currenttime.Text = DateTime.Now.ToString("HH:mm:ss tt");
                // In a custom format the '/' is replaced by the current culture's date separator,
                // so this text is not always slash-separated. Button_Click stores it as
                // StartingDate.
                dtcurrentdate.Text = DateTime.Now.ToString("MM/dd/yyyy");
                // Year and month are obtained by formatting the clock and parsing the text back
                // into numbers.
                var year = Convert.ToInt32(DateTime.Now.ToString("yyyy"));
                var mon = Convert.ToInt32(DateTime.Now.ToString("MM"));
                // DaysInMonth accounts for leap years: month 2 gives 28 or 29, other months 30 or
                // 31.
                var value = DateTime.DaysInMonth(year, mon);
                // Only i values 29, 30 and 31 have an effect. For a 30-day month the loop makes
                // txt29 and txt30 visible and leaves txt31 as it was. Nothing here collapses a
                // cell again.
                for (int i = 1; i <= value; i++)
                {
                    if (i == 29)
                    {
                        txt29.Visibility = Visibility.Visible;
                    }
                    else if (i == 30)
                    {
                        txt30.Visibility = Visibility.Visible;
                    }
                    else if (i == 31)
                    {
                        txt31.Visibility = Visibility.Visible;
                    }
                }

                // The month row follows the same scheme as the day grid: the current month in
                // #4495f2 and the other eleven in #7d90aa.
                var converter = new System.Windows.Media.BrushConverter();
                // mon always lies in 1..12, so exactly one branch runs and no final else is
                // needed.
                if (mon == 1)
                {
                    // Month 1. The highlight follows the system clock, not a saved schedule, so it
                    // changes by itself when the panel is opened in a new month.
                    txtmon1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                    txtmon2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                }
                else if (mon == 2)
                {
                    // Month 2. DaysInMonth gave 28 or 29 above, so txt30 and txt31 were not made
                    // visible in this pass, and txt29 only in a leap year.
                    txtmon1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                    txtmon3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                }
                else if (mon == 3)
                {
                    txtmon1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                    txtmon4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                }
                else if (mon == 4)
                {
                    // Month 4 has 30 days, so the loop above made txt29 and txt30 visible but not
                    // txt31.
                    txtmon1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                    txtmon5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                }
                else if (mon == 5)
                {
                    txtmon1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                    txtmon6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                }
                else if (mon == 6)
                {
                    txtmon1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                    txtmon7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                }
                else if (mon == 7)
                {
                    txtmon1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    // Month 7 has 31 days, so all three late cells were made visible above.
                    txtmon7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                    txtmon8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                }
                else if (mon == 8)
                {
                    txtmon1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                    txtmon9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                }
                else if (mon == 9)
                {
                    txtmon1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                    txtmon10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                }
                else if (mon == 10)
                {
                    txtmon1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                    txtmon11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                }
                else if (mon == 11)
                {
                    txtmon1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                    txtmon12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                }
                else if (mon == 12)
                {
                    // Month 12. The month row only ever marks the current month; there is no
                    // branch for a following month.
                    txtmon1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
                    txtmon12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
                }
                  
        }

        /// <summary>
        /// In weekday mode, lights every date of the chosen weekday in the current month. The grid
        /// is cleared first and then getweek is called once per matching date, which is why getweek
        /// itself never clears.
        /// </summary>
        private void cmbweekspecific_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {

            // Outside weekday mode the selection is ignored and the grid keeps its colours.
            if (rdbspecificmonth.IsChecked == true)
            {
                // SelectedItem is null when the selection is cleared, and then nothing is painted.
                if (cmbweekspecific.SelectedItem != null)
                {
                    // As with the day combo, the text is the item's type name, a colon and the
                    // content, so Split(':')[1] keeps the leading space, e.g. " Monday".
                    string week = cmbweekspecific.SelectedItem.ToString();
                    string[] val5 = week.Split(':');
                    // Text without a colon would give val5 a single element, and this index would
                    // throw IndexOutOfRangeException.
                    string weeks = val5[1];
                    var converter = new System.Windows.Media.BrushConverter();
                    var year = Convert.ToInt32(DateTime.Now.ToString("yyyy"));
                    var mon = Convert.ToInt32(DateTime.Now.ToString("MM"));
                    var day = DateTime.Now.ToString("dddd");
                    var value = DateTime.DaysInMonth(year, mon);
                    // The comparisons include the leading space and are case-sensitive.
                    if (weeks == " Monday")
                    {
                        // Example: a month whose 1st is a Wednesday gives Mondays 6, 13, 20 and
                        // 27, and those four cells are lit.
                        var betweendates = GetAllDayOfWeekPerMonth(mon, year, DayOfWeek.Monday);
                        clearcalendar();
                        foreach (DateTime element in betweendates)
                        {
                            // Formatting with "dd" and converting back gives the day number, e.g.
                            // "06" becomes 6.
                            int dayOfMonth = Convert.ToInt32(element.Date.ToString("dd"));
                            getweek(dayOfMonth);
                        }
                    }
                    else if (weeks == " Tuesday")
                    {
                        // Tuesday: with the 1st on a Friday, the cells for the 5th, 12th, 19th and
                        // 26th are lit.
                        var betweendates = GetAllDayOfWeekPerMonth(mon, year, DayOfWeek.Tuesday);
                        clearcalendar();
                        foreach (DateTime element in betweendates)
                        {
                            int dayOfMonth = Convert.ToInt32(element.Date.ToString("dd"));
                            getweek(dayOfMonth);
                        }
                    }
                    else if (weeks == " Wednesday")
                    {
                        // Wednesday: with the 1st on a Wednesday the offset is 0, and the 1st,
                        // 8th, 15th, 22nd and 29th are lit.
                        var betweendates = GetAllDayOfWeekPerMonth(mon, year, DayOfWeek.Wednesday);
                        clearcalendar();
                        foreach (DateTime element in betweendates)
                        {
                            int dayOfMonth = Convert.ToInt32(element.Date.ToString("dd"));
                            getweek(dayOfMonth);
                        }
                    }
                    else if (weeks == " Thrusday")
                    {
                        // This branch compares with the text " Thrusday", so the combo item for
                        // Thursday must carry exactly that content to reach it.
                        var betweendates = GetAllDayOfWeekPerMonth(mon, year, DayOfWeek.Thursday);
                        clearcalendar();
                        foreach (DateTime element in betweendates)
                        {
                            int dayOfMonth = Convert.ToInt32(element.Date.ToString("dd"));
                            getweek(dayOfMonth);
                        }
                    }
                    else if (weeks == " Friday")
                    {
                        // Friday: with the 1st on a Friday in a 31-day month, five cells are lit,
                        // from the 1st to the 29th in steps of seven.
                        var betweendates = GetAllDayOfWeekPerMonth(mon, year, DayOfWeek.Friday);
                        clearcalendar();
                        foreach (DateTime element in betweendates)
                        {
                            int dayOfMonth = Convert.ToInt32(element.Date.ToString("dd"));
                            getweek(dayOfMonth);
                        }
                    }
                    else if (weeks == " Saturday")
                    {
                        // Saturday: in the same Friday-first month this lights the 2nd, 9th, 16th,
                        // 23rd and 30th.
                        var betweendates = GetAllDayOfWeekPerMonth(mon, year, DayOfWeek.Saturday);
                        clearcalendar();
                        foreach (DateTime element in betweendates)
                        {
                            int dayOfMonth = Convert.ToInt32(element.Date.ToString("dd"));
                            getweek(dayOfMonth);
                        }
                    }
                    else if (weeks == " Sunday")
                    {
                        // Sunday: in the same month the 3rd, 10th, 17th, 24th and 31st; txt31 is
                        // visible only if tabschedule_Selected has run for a 31-day month.
                        var betweendates = GetAllDayOfWeekPerMonth(mon, year, DayOfWeek.Sunday);
                        clearcalendar();
                        foreach (DateTime element in betweendates)
                        {
                            int dayOfMonth = Convert.ToInt32(element.Date.ToString("dd"));
                            getweek(dayOfMonth);
                        }
                    }
                    else
                    {
                        // Any other text, such as the "00" placeholder, only clears the grid.
                        clearcalendar();
                    }
                }
            }
        }

        /// <summary>
        /// Returns every date in the given month that falls on dayOfWeek, in ascending order: four
        /// or five dates. It depends only on its arguments. The DateTime constructor throws
        /// ArgumentOutOfRangeException for a month outside 1..12 or a year outside 1..9999.
        /// </summary>
        public static IEnumerable<DateTime> GetAllDayOfWeekPerMonth(int month, int year, DayOfWeek dayOfWeek)
        {
            // Starts at midnight on the 1st of the month.
            DateTime date = new DateTime(year, month, 1);
            if (date.DayOfWeek != dayOfWeek)
            {
                // Forward distance to the wanted weekday, kept in 0..6 by adding 7 before the
                // modulus. Example: 1st on a Friday (5) and Monday (1) wanted gives (1 - 5 + 7) %
                // 7 = 3, so the first Monday is the 4th.
                int days = ((int)dayOfWeek - (int)date.DayOfWeek + 7) % 7;
                date = date.AddDays(days);
            }
            var dates = new List<DateTime>();

            // Steps a week at a time until the date spills into the next month: 4, 11, 18, 25, and
            // then the 1st of the following month ends the loop. In month 12 the step lands in
            // January, whose Month also differs, so the loop ends there too.
            while (date.Month == month)
            {
                dates.Add(date);
                date = date.AddDays(7);
            }
            // The result is built in full before it is returned.
            return dates;
        }

        /// <summary>
        /// Lights the cell for day a and leaves every other cell untouched. Values outside 1..31
        /// change nothing. Callers run clearcalendar first so that only the new set of days stays
        /// lit.
        /// </summary>
        protected void getweek(int a)
        {
            var converter = new System.Windows.Media.BrushConverter();
            // Each cell is a separately named element, so each day number needs its own branch to
            // reach it.
            if (a == 1)
            {
                // Each branch assigns a brush to exactly one cell; no other cell is read or
                // changed.
                txt1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
            }
            else if (a == 2)
            {
                txt2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
            }
            else if (a == 3)
            {
                txt3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
            }
            else if (a == 4)
            {
                txt4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
            }
            else if (a == 5)
            {
                txt5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
            }
            else if (a == 6)
            {
                txt6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
            }
            else if (a == 7)
            {
                txt7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
            }
            else if (a == 8)
            {
                txt8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
            }
            else if (a == 9)
            {
                txt9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
            }
            else if (a == 10)
            {
                txt10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
            }
            else if (a == 11)
            {
                txt11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
            }
            else if (a == 12)
            {
                txt12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
            }
            else if (a == 13)
            {
                txt13.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
            }
            else if (a == 14)
            {
                txt14.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
            }
            else if (a == 15)
            {
                txt15.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
            }
            else if (a == 16)
            {
                txt16.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
            }
            else if (a == 17)
            {
                txt17.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
            }
            else if (a == 18)
            {
                txt18.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
            }
            else if (a == 19)
            {
                txt19.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
            }
            else if (a == 20)
            {
                txt20.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
            }
            else if (a == 21)
            {
                txt21.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
            }
            else if (a == 22)
            {
                txt22.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
            }
            else if (a == 23)
            {
                txt23.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
            }
            else if (a == 24)
            {
                txt24.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
            }
            else if (a == 25)
            {
                txt25.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
            }
            else if (a == 26)
            {
                txt26.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
            }
            else if (a == 27)
            {
                txt27.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
            }
            else if (a == 28)
            {
                txt28.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
            }
            else if (a == 29)
            {
                // txt29 to txt31 are painted even while collapsed, and the colour shows once
                // tabschedule_Selected makes the cell visible.
                txt29.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
            }
            else if (a == 30)
            {
                txt30.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
            }
            else if (a == 31)
            {
                // Day 31 arrives only in 31-day months, because GetAllDayOfWeekPerMonth never
                // returns a date outside the month.
                txt31.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#4495f2");
            }
        }

        /// <summary>
        /// Resets all thirty-one day cells to the base colour #7d90aa, including cells 29 to 31
        /// while they are collapsed, so no highlight from an earlier selection or mode shows when
        /// they become visible.
        /// </summary>
        protected void clearcalendar()
        {
            var converter = new System.Windows.Media.BrushConverter();
            txt1.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            txt2.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            txt3.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            txt4.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            txt5.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            txt6.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            txt7.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            txt8.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            txt9.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            txt10.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            txt11.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            txt12.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            txt13.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            txt14.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            txt15.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            txt16.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            txt17.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            txt18.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            txt19.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            txt20.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            txt21.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            txt22.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            txt23.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            txt24.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            txt25.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            txt26.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            txt27.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            txt28.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            txt29.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            txt30.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
            txt31.Background = (System.Windows.Media.Brush)converter.ConvertFrom("#7d90aa");
        }


        /// <summary>
        /// Saves the schedule shown on the panel into every Record/Code element of Scheduling.xml:
        /// schedule type, time, starting date, mode and date list, and switches it on. The dates
        /// are computed from the month current at the moment of the click, which can differ from
        /// the month shown when the panel was opened.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Convert.ToString of a null SelectedItem gives an empty string. With no weekday
            // chosen, value5 then has one element and week stays empty.
            string weeks = Convert.ToString(cmbweekspecific.SelectedItem);
            string[] value5 = weeks.Split(':');
            // The length check keeps a missing colon from throwing. An empty week matches no
            // branch, and weekspe stays empty.
            string week = value5.Length > 1 ? value5[1] : "";
            // Accumulates the comma-separated date list; it is stored only in Weeks mode.
            string weekspe = "";
            // The same clock-derived year and month are used for both the weekday list and the
            // Days-mode date.
            var year = Convert.ToInt32(DateTime.Now.ToString("yyyy"));
            var mon = Convert.ToInt32(DateTime.Now.ToString("MM"));
            // Builds a comma-separated list of every date of the chosen weekday in the current
            // month, each written as dd/MM/yyyy, the form CustomClean.bindwindowstab compares with
            // today. Example: month 3, the 1st is a Friday and Monday is chosen, so the result is
            // "04/03/Y,11/03/Y,18/03/Y,25/03/Y", where Y is the four-digit year.
            if (week == " Monday")
            {
                // The dates are appended in ascending order, because GetAllDayOfWeekPerMonth
                // returns them that way.
                var betweendates = GetAllDayOfWeekPerMonth(mon, year, DayOfWeek.Monday);
                foreach (DateTime element in betweendates)
                {
                    int dayOfMonth = Convert.ToInt32(element.Date.ToString("dd"));
                    // The first date is written without a comma; every later date is prefixed with
                    // one.
                    if (weekspe == "")
                    {
                        // ToString("00") pads to two digits: day 4 in month 3 becomes "04/03/"
                        // followed by the four-digit year. The slashes here are literal, unlike in
                        // a format string.
                        weekspe = dayOfMonth.ToString("00") + "/" + mon.ToString("00") + "/" + year.ToString();
                    }
                    else
                    {
                        weekspe = weekspe + "," + dayOfMonth.ToString("00") + "/" + mon.ToString("00") + "/" + year.ToString();
                    }

                }
            }
            else if (week == " Tuesday")
            {
                // Tuesday, same steps. With the 1st on a Friday this gives
                // "05/03/Y,12/03/Y,19/03/Y,26/03/Y" for month 3.
                var betweendates = GetAllDayOfWeekPerMonth(mon, year, DayOfWeek.Tuesday);
                foreach (DateTime element in betweendates)
                {
                    int dayOfMonth = Convert.ToInt32(element.Date.ToString("dd"));
                    if (weekspe == "")
                    {
                        weekspe = dayOfMonth.ToString("00") + "/" + mon.ToString("00") + "/" + year.ToString();
                    }
                    else
                    {
                        weekspe = weekspe + "," + dayOfMonth.ToString("00") + "/" + mon.ToString("00") + "/" + year.ToString();
                    }
                }
            }
            else if (week == " Wednesday")
            {
                // Wednesday. In that month the list is "06/03/Y,13/03/Y,20/03/Y,27/03/Y".
                var betweendates = GetAllDayOfWeekPerMonth(mon, year, DayOfWeek.Wednesday);
                foreach (DateTime element in betweendates)
                {
                    int dayOfMonth = Convert.ToInt32(element.Date.ToString("dd"));
                    if (weekspe == "")
                    {
                        weekspe = dayOfMonth.ToString("00") + "/" + mon.ToString("00") + "/" + year.ToString();
                    }
                    else
                    {
                        weekspe = weekspe + "," + dayOfMonth.ToString("00") + "/" + mon.ToString("00") + "/" + year.ToString();
                    }
                }
            }
            else if (week == " Thrusday")
            {
                // Reached only for the text " Thrusday". With the 1st on a Friday the Thursdays
                // are the 7th, 14th, 21st and 28th.
                var betweendates = GetAllDayOfWeekPerMonth(mon, year, DayOfWeek.Thursday);
                foreach (DateTime element in betweendates)
                {
                    int dayOfMonth = Convert.ToInt32(element.Date.ToString("dd"));
                    if (weekspe == "")
                    {
                        weekspe = dayOfMonth.ToString("00") + "/" + mon.ToString("00") + "/" + year.ToString();
                    }
                    else
                    {
                        weekspe = weekspe + "," + dayOfMonth.ToString("00") + "/" + mon.ToString("00") + "/" + year.ToString();
                    }
                }
            }
            else if (week == " Friday")
            {
                // Friday. In a 31-day month starting on a Friday the list has five dates, "01" to
                // "29" in steps of seven.
                var betweendates = GetAllDayOfWeekPerMonth(mon, year, DayOfWeek.Friday);
                foreach (DateTime element in betweendates)
                {
                    int dayOfMonth = Convert.ToInt32(element.Date.ToString("dd"));
                    if (weekspe == "")
                    {
                        weekspe = dayOfMonth.ToString("00") + "/" + mon.ToString("00") + "/" + year.ToString();
                    }
                    else
                    {
                        weekspe = weekspe + "," + dayOfMonth.ToString("00") + "/" + mon.ToString("00") + "/" + year.ToString();
                    }
                }
            }
            else if (week == " Saturday")
            {
                // Saturday. In the same month the days are 02, 09, 16, 23 and 30.
                var betweendates = GetAllDayOfWeekPerMonth(mon, year, DayOfWeek.Saturday);
                foreach (DateTime element in betweendates)
                {
                    int dayOfMonth = Convert.ToInt32(element.Date.ToString("dd"));
                    if (weekspe == "")
                    {
                        weekspe = dayOfMonth.ToString("00") + "/" + mon.ToString("00") + "/" + year.ToString();
                    }
                    else
                    {
                        weekspe = weekspe + "," + dayOfMonth.ToString("00") + "/" + mon.ToString("00") + "/" + year.ToString();
                    }
                }
            }
            else if (week == " Sunday")
            {
                // Sunday. In the same month the list ends with day 31.
                var betweendates = GetAllDayOfWeekPerMonth(mon, year, DayOfWeek.Sunday);
                foreach (DateTime element in betweendates)
                {
                    int dayOfMonth = Convert.ToInt32(element.Date.ToString("dd"));
                    if (weekspe == "")
                    {
                        weekspe = dayOfMonth.ToString("00") + "/" + mon.ToString("00") + "/" + year.ToString();
                    }
                    else
                    {
                        weekspe = weekspe + "," + dayOfMonth.ToString("00") + "/" + mon.ToString("00") + "/" + year.ToString();
                    }
                }
            }
            
            // A schedule type must be selected. A null SelectedItem becomes "", Split gives a
            // single element, and value[1] throws IndexOutOfRangeException before the file is
            // opened.
            string cmblist = Convert.ToString(cmbscheduletype.SelectedItem);
            string[] value = cmblist.Split(':');
            string cmblistvalue = value[1];
            // Trim removes the space after the colon, so Scheduletype holds the bare item content.
            cmblistvalue = cmblistvalue.Trim();
            // Time and StartingDate are copied as shown on screen, in the formats
            // tabschedule_Selected used; the clock is not read again for them.
            string time = currenttime.Text;
            string startingDate = dtcurrentdate.Text;

            string runTask = "";
            // Days only when the day radio button is ticked. Every other state, including neither
            // button ticked, stores Weeks.
            if (rdbDayspecific.IsChecked == true)
            {
                runTask = "Days";
            }
            else
            {
                runTask = "Weeks";
            }

            // Read in both modes, but value2 is indexed only in Days mode, so Weeks mode works
            // with nothing selected in the day combo.
            string dayspecificItem = Convert.ToString(cmbDayspecific.SelectedItem);
            string[] value2 = dayspecificItem.Split(':');

            string dayspecific;
            if (runTask == "Days")
            {
                // In Days mode a day must be selected, for the same reason as value[1] above. The
                // date is written as dd/MM/yyyy, like the weekday list.
                dayspecific = Convert.ToInt32(value2[1]).ToString("00") + "/" + mon.ToString("00") + "/" + year.ToString();
            }
            else
            {
                // Weeks mode stores the list built above, which is empty when no weekday branch
                // matched.
                dayspecific = weekspe;
            }


            // currentdate uses month-first order and the culture's separator, while Date uses
            // day-first order with literal slashes, so readers of the file must parse the two
            // fields differently.
            string strDateTime = DateTime.Now.ToString("MM/dd/yyyy");
            // Scheduling.xml sits beside the executable like settinginfo.xml. Load throws if the
            // file is missing, and then nothing is saved and no message is shown.
            string strXmlFileName = AppDomain.CurrentDomain.BaseDirectory + @"Scheduling.xml";
            XmlDocument doc = new XmlDocument();
            doc.Load(strXmlFileName);
            // Same XPath as the settings file: Code elements under a root named Record.
            XmlNodeList codeNodeList = doc.SelectNodes("Record/Code");

            // Every Code element under the Record root receives the same values, and a file
            // without Code elements is saved unchanged. Each Code needs all seven child elements,
            // or SelectSingleNode returns null and the assignment throws NullReferenceException.
            // Saving a schedule turns it on.
            foreach (XmlElement item in codeNodeList)
            {
                item.SelectSingleNode("ScheduleEnable").InnerText = "1";
                item.SelectSingleNode("Scheduletype").InnerText = cmblistvalue;
                item.SelectSingleNode("currentdate").InnerText = strDateTime;
                item.SelectSingleNode("Time").InnerText = time;
                item.SelectSingleNode("StartingDate").InnerText = startingDate;
                item.SelectSingleNode("RunTask").InnerText = runTask;
                item.SelectSingleNode("Date").InnerText = dayspecific;
            }

            // Written only after every Code element was updated, so a missing child element leaves
            // the file on disk as it was.
            doc.Save(strXmlFileName);

            // Shown only after the save succeeded; every earlier exception skips it.
            Message.ShowBox("setting");
        }
        #endregion Schedule
        #region Custom, Tools Border
        /// <summary>
        /// Hover look for the settings tile. The border takes RGB 125, 144, 170, the same colour as
        /// #7d90aa; gridsetting is shown and hovsetting hidden.
        /// </summary>
        private void borsetting_MouseEnter(object sender, MouseEventArgs e)
        {
            brosetting.BorderBrush = new SolidColorBrush(System.Windows.Media.Color.FromRgb(125, 144, 170));
            gridsetting.Visibility = Visibility.Visible;
            hovsetting.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Restores the resting border colour and swaps the two elements back, so each of enter and
        /// leave leaves exactly one of them visible.
        /// </summary>
        private void borsetting_MouseLeave(object sender, MouseEventArgs e)
        {
            brosetting.BorderBrush = new SolidColorBrush(System.Windows.Media.Color.FromRgb(52, 62, 86));
            gridsetting.Visibility = Visibility.Hidden;
            hovsetting.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Opens the settings panel over the menu and rebuilds the drive list each time, so drives
        /// attached since the last visit appear.
        /// </summary>
        private void btnsettings_Click(object sender, RoutedEventArgs e)
        {
            settings.Visibility = Visibility.Visible;
            toolmenu.Visibility = Visibility.Hidden;
            bindDrivelist();
        }
        #endregion Custom, Tools Border
        #region Cookies Border
        /// <summary>
        /// Hover look for the cookies tile, using the same colours and the same swap as the
        /// settings tile.
        /// </summary>
        private void brocookies_MouseEnter(object sender, MouseEventArgs e)
        {
            brocookies.BorderBrush = new SolidColorBrush(System.Windows.Media.Color.FromRgb(125, 144, 170));
            gridcookies.Visibility = Visibility.Visible;
            hovcookies.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Undoes brocookies_MouseEnter.
        /// </summary>
        private void brocookies_MouseLeave(object sender, MouseEventArgs e)
        {
            brocookies.BorderBrush = new SolidColorBrush(System.Windows.Media.Color.FromRgb(52, 62, 86));
            gridcookies.Visibility = Visibility.Hidden;
            hovcookies.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Only shows the cookies panel; Cookiestab_Selected runs from its own tab event, not from
        /// here.
        /// </summary>
        private void btncookies_Click(object sender, RoutedEventArgs e)
        {
            cookies.Visibility = Visibility.Visible;
            toolmenu.Visibility = Visibility.Hidden;
        }

        #endregion Cookies Border
        #region Schedule Border
        /// <summary>
        /// Hover look for the scheduling tile, with the same colour pair as the other tiles.
        /// </summary>
        private void broscheduling_MouseEnter(object sender, MouseEventArgs e)
        {
            broscheduling.BorderBrush = new SolidColorBrush(System.Windows.Media.Color.FromRgb(125, 144, 170));
            gridscheduling.Visibility = Visibility.Visible;
            hovscheduling.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Undoes broscheduling_MouseEnter.
        /// </summary>
        private void broscheduling_MouseLeave(object sender, MouseEventArgs e)
        {
            broscheduling.BorderBrush = new SolidColorBrush(System.Windows.Media.Color.FromRgb(52, 62, 86));
            gridscheduling.Visibility = Visibility.Hidden;
            hovscheduling.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Calls tabschedule_Selected directly, so the clock text, the visible day cells and the
        /// month highlight are current each time the panel opens. Lit day cells are not cleared.
        /// </summary>
        private void btnscheduling_Click(object sender, RoutedEventArgs e)
        {
            scheduling.Visibility = Visibility.Visible;
            toolmenu.Visibility = Visibility.Hidden;
            tabschedule_Selected(sender, e);
        }

        #endregion Schedule Border
        #region Advanced Cleaning Border
        /// <summary>
        /// Hover look for the advanced tile, with the same colour pair and swap as the other tiles.
        /// </summary>
        private void broadvanced_MouseEnter(object sender, MouseEventArgs e)
        {
            broadvanced.BorderBrush = new SolidColorBrush(System.Windows.Media.Color.FromRgb(125, 144, 170));
            gridadvanced.Visibility = Visibility.Visible;
            hovadvanced.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Undoes broadvanced_MouseEnter.
        /// </summary>
        private void broadvanced_MouseLeave(object sender, MouseEventArgs e)
        {
            broadvanced.BorderBrush = new SolidColorBrush(System.Windows.Media.Color.FromRgb(52, 62, 86));
            gridadvanced.Visibility = Visibility.Hidden;
            hovadvanced.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Shows the advanced panel over the menu; nothing is loaded or refreshed here.
        /// </summary>
        private void btnadvanced_Click(object sender, RoutedEventArgs e)
        {
            advanced.Visibility = Visibility.Visible;
            toolmenu.Visibility = Visibility.Hidden;
        }
        #endregion Advanced Cleaning Border
        #region Privacy Policy Border
        private void broprivacy_MouseEnter(object sender, MouseEventArgs e)
        {

        }

        private void broprivacy_MouseLeave(object sender, MouseEventArgs e)
        {

        }
        /// <summary>
        /// Shows the privacy panel over the menu; nothing is loaded here.
        /// </summary>
        private void btnprivacy_Click(object sender, RoutedEventArgs e)
        {
            privacy.Visibility = Visibility.Visible;
            toolmenu.Visibility = Visibility.Hidden;
        }
        #endregion Privacy Policy Border
        #region About branora Border
        private void broabout_MouseEnter(object sender, MouseEventArgs e)
        {

        }

        private void broabout_MouseLeave(object sender, MouseEventArgs e)
        {

        }
        /// <summary>
        /// Only hides the menu; this handler does not show a panel.
        /// </summary>
        private void btnabout_Click(object sender, RoutedEventArgs e)
        {

            toolmenu.Visibility = Visibility.Hidden;
        }
        #endregion About branora Border
        #region Back
        /// <summary>
        /// Each back handler hides its own panel and shows the menu again without resetting the
        /// panel's contents.
        /// </summary>
        private void backsettings_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            settings.Visibility = Visibility.Hidden;
            toolmenu.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Hides the cookies panel. Whatever Cookiestab_Selected did stays as it was.
        /// </summary>
        private void backcookies_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            cookies.Visibility = Visibility.Hidden;
            toolmenu.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Hides the privacy panel and brings the menu back.
        /// </summary>
        private void backprivacy_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            privacy.Visibility = Visibility.Hidden;
            toolmenu.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// The schedule controls keep their values. The next btnscheduling_Click refreshes the
        /// clock fields and the month highlight but leaves any lit day cells lit.
        /// </summary>
        private void backscheduling_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            scheduling.Visibility = Visibility.Hidden;
            toolmenu.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Hides the advanced panel and brings the menu back.
        /// </summary>
        private void backadvanced_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            advanced.Visibility = Visibility.Hidden;
            toolmenu.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Only shows the menu again, the counterpart of btnabout_Click, which only hides it.
        /// </summary>
        private void backabout_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            toolmenu.Visibility = Visibility.Visible;
        }
        #endregion Back
    }
}
