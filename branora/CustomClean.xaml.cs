/*
 * Drives a WPF custom-clean tab. It reads installed programs from the registry into softwarelist,
 * sorts the ones it recognises into list boxes and a category tree, and queues the label of each
 * ticked category in lstScanfile. A scan starts from the Analyze button or, when the tab loads,
 * from the schedule in Scheduling.xml. In both cases a 100 ms DispatcherTimer counts to 100, and
 * on that tick it walks windowlist and lstScanfile and collects files from fixed folders into
 * Listbox. The cleaner button checks Activation.xml and then deletes the ticked rows. The handlers
 * share state through fields: softwarelist, count, dpTimer and the list boxes.
 */
namespace branora
{
    using Shell32;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Management;
    using System.Text.RegularExpressions;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Forms;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using System.Windows.Threading;
    using System.Xml;
    using CheckBox = System.Windows.Controls.CheckBox;
    using Label = System.Windows.Controls.Label;
    using ListViewItem = System.Windows.Forms.ListViewItem;
    using MessageBox = System.Windows.Forms.MessageBox;
    using TreeView = System.Windows.Controls.TreeView;
    using TreeViewItem = System.Windows.Controls.TreeViewItem;
    using UserControl = System.Windows.Controls.UserControl;

    using Microsoft.Win32;
    using System.Windows.Documents;

    public partial class CustomClean : System.Windows.Controls.UserControl
    {
        string strCommonApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        string strLocalApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        string strWinDir = Environment.GetEnvironmentVariable("WINDIR", EnvironmentVariableTarget.Machine);
        const string runKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
        const string runKey1 = @"SOFTWARE\Microsoft\Windows\CurrentVersion\RunOnce";

        public string strVSFileMRUList = "SOFTWARE\\Microsoft\\VisualStudio\\17.0\\FileMRUList";
        public string strVSProjectMRUList = "SOFTWARE\\Microsoft\\VisualStudio\\17.0\\ProjectMRUList";
        public static List<AxHost.State> stateList = new List<AxHost.State>();
        BitmapImage imag;
        string xmlhometab;
        string xmlversion;
        string maxver;
        string xmlDate;
        /// <summary>
        /// Result of the last checkregistery call: 1 when it went on to clean, 0 when the licence
        /// row was unused, empty or expired. A validdate other than the three handled leaves the
        /// earlier value in place.
        /// </summary>
        int IsReg;
        string tDate;
        string offlineversion;
        string keys;
        string onlineversion;
        string softwarename;
        string onlinekey;
        System.Data.DataTable dt1 = new System.Data.DataTable();
        /// <summary>
        /// Name/Path table of installed programs, with one row per Uninstall subkey that has a
        /// DisplayName. GetInstalledProgramsFromRegistry adds the columns once and clears the rows
        /// on every call. getinfo turns the rows into list entries, and the tick handler matches
        /// queued labels against each row's Name or its first word. An empty table is what makes
        /// TabItem_Selected load it again.
        /// </summary>
        System.Data.DataTable softwarelist = new System.Data.DataTable();
        private static string dat = "";
        /// <summary>
        /// Scratch fields that bindwindowstab overwrites for each XML record it reads. IsVisited
        /// keeps the XML text, but the Windows rows take their own true or false from the branch
        /// that builds them, not from this value.
        /// </summary>
        string rowName;
        string IsVisited;
        string image;
        /// <summary>
        /// Set by bindwindowstab to "yes" when a matching package key exists and to "No" otherwise.
        /// Only the exact text "yes" lets the Windows tab tree and windowlist be filled.
        /// </summary>
        string browseredge;
        /// <summary>
        /// Schedule values copied from Scheduling.xml. Each Record/Code entry overwrites them in
        /// turn, so with several entries the last one decides. With no entries they keep their
        /// defaults, and ScheduleEnable 0 takes the unscheduled branch.
        /// </summary>
        int ScheduleEnable;
        string Scheduletype;
        string currentdate;
        string Time;
        string StartingDate;
        string RunTask;
        string Date;
        /// <summary>
        /// Progress counter shared by every timer start and by dispatcherTimer_Tick. Each start
        /// resets it to 0 and each tick adds 1. The tick that reaches 100 runs the scan and sets it
        /// back to 0.
        /// </summary>
        int count;
        /// <summary>
        /// The tick handler's lstScanfile loop writes each queued label here rather than into a
        /// local, so after a scan this holds the last label processed.
        /// </summary>
        public string name;
        /// <summary>
        /// Holds the most recently created timer. dispatcherTimer_Tick stops the one stored here, and
        /// each place that creates a timer stops the one before it first.
        /// </summary>
        DispatcherTimer dpTimer;
        /// <summary>
        /// Licence fields filled by checkregistery. valid holds validdate, of which "OTP", "YYYY"
        /// and "MM" are handled, and Dates holds the activation date plus one year or one month.
        /// </summary>
        string valid;
        DateTime Dates;

        public CustomClean()
        {
            InitializeComponent();
        }


        private void chkInternetCache_Checked(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Reads the subkey names of the machine's StartMenuInternet key, then builds the Windows
        /// tab, which may start a scheduled scan.
        /// </summary>
        public void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            RegistryKey browsersKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Clients\StartMenuInternet");
            // OpenSubKey returns null when the key is absent, and calling GetSubKeyNames on null
            // throws, so bindwindowstab is then never reached.
            string[] keyNames = browsersKey.GetSubKeyNames();
            bindwindowstab();
        }

        /// <summary>
        /// Adds one Windows Forms ListViewItem per row to Multimedia, with Name as the text and
        /// Path as the image key, then Name and Path again as subitems. An empty table adds
        /// nothing. getinfo repeats this step before it reads the names back.
        /// </summary>
        protected void datalist(DataTable dt)
        {
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    ListViewItem lvi = new System.Windows.Forms.ListViewItem(dr["Name"].ToString(), dr["Path"].ToString());
                    lvi.SubItems.Add(dr["Name"].ToString());
                    lvi.SubItems.Add(dr["Path"].ToString());

                    Multimedia.Items.Add(lvi);

                }
            }
        }
        /// <summary>
        /// Reads program registrations from the Uninstall key and its Wow6432Node copy, first under
        /// the machine hive and then under the current-user hive, all in the given registry view.
        /// Every subkey with a DisplayName adds one cleaned name to the returned list and one row
        /// to softwarelist, with InstallLocation as Path. Names are not de-duplicated, so a program
        /// registered under two keys appears twice in both outputs.
        /// </summary>
        private IEnumerable<string> GetInstalledProgramsFromRegistry(RegistryView registryView)
        {
            // The columns are added on the first call only. Clear then drops old rows but keeps
            // this schema, so each call rebuilds the table from scratch.
            if (softwarelist.Columns.Count < 1)
            {
                softwarelist.Columns.Add("Name", typeof(String));
                softwarelist.Columns.Add("Path", typeof(String));
            }
            softwarelist.Clear();
            List<string> results = new List<string>();// used for creating the list
            List<string> folderList = new List<string>();
            folderList.Add(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall");// first set of data
            folderList.Add(@"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall");
            foreach (string key in folderList)
            {
                // For the machine hive the key is used without a null check. If OpenSubKey finds
                // nothing, registryKey is null and GetSubKeyNames throws out of the method. The
                // current-user pass below checks first.
                using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, registryView))
                using (RegistryKey registryKey = baseKey.OpenSubKey(key))
                {
                    foreach (string subkeyName in registryKey.GetSubKeyNames())
                    {
                        using (RegistryKey subkey = registryKey.OpenSubKey(subkeyName))
                        {
                            object displayName = subkey.GetValue("DisplayName");
                            object installLocation = subkey.GetValue("InstallLocation");
                            // Convert.ToString of a missing (null) value gives an empty string, so
                            // Path is never null, only empty when InstallLocation is absent.
                            string installPath = Convert.ToString(installLocation);
                            // Subkeys without a DisplayName add nothing. The name is read again
                            // from the key and cleaned for both outputs, so the list entry and the
                            // row's Name are the same text.
                            if (displayName != null)
                            {        //adding the name to procedee to installed programs
                                results.Add(cleanText(subkey.GetValue("DisplayName").ToString()));
                                // Both branches create and add an identical row. The row count
                                // only picks which one runs, and the table ends up the same either
                                // way.
                                if (softwarelist.Rows.Count < 1)
                                {
                                    DataRow dr4 = softwarelist.NewRow();
                                    dr4["Name"] = cleanText(subkey.GetValue("DisplayName").ToString());
                                    dr4["Path"] = installPath;
                                    softwarelist.Rows.Add(dr4);
                                }
                                else
                                {
                                    DataRow botdr = softwarelist.NewRow();
                                    botdr["Name"] = cleanText(subkey.GetValue("DisplayName").ToString());
                                    botdr["Path"] = installPath;
                                    softwarelist.Rows.Add(botdr);
                                }
                            }
                        }
                    }
                }
                // Same key path under the current user. Here a missing key yields null and is
                // skipped, so users without per-user registrations add nothing.
                using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, registryView))
                using (RegistryKey registryKey = baseKey.OpenSubKey(key))
                {
                    if (registryKey != null)
                        foreach (string subkeyName in registryKey.GetSubKeyNames())
                        {
                            using (RegistryKey subkey = registryKey.OpenSubKey(subkeyName))
                            {
                                object displayName = subkey.GetValue("DisplayName");
                                object installLocation = subkey.GetValue("InstallLocation");
                                string installPath = Convert.ToString(installLocation);
                                if (displayName != null)
                                {        //adding the name to procedee to installed programs
                                    results.Add(cleanText(subkey.GetValue("DisplayName").ToString()));
                                    if (softwarelist.Rows.Count < 1)
                                    {
                                        DataRow dr4 = softwarelist.NewRow();
                                        dr4["Name"] = cleanText(subkey.GetValue("DisplayName").ToString());
                                        dr4["Path"] = installPath;
                                        softwarelist.Rows.Add(dr4);
                                    }
                                    else
                                    {
                                        DataRow botdr = softwarelist.NewRow();
                                        botdr["Name"] = cleanText(subkey.GetValue("DisplayName").ToString());
                                        botdr["Path"] = installPath;
                                        softwarelist.Rows.Add(botdr);
                                    }
                                }
                            }
                        }
                }
            }
            // Returned in registry read order. GetInstalledPrograms sorts it, but softwarelist
            // keeps this order.
            return results;
        }

        /// <summary>
        /// Collects the installed programs from the registry.
        /// </summary>
        /// <returns>Sorted list of installed program names</returns>
        public List<string> GetInstalledPrograms()
        {
            List<string> installedPrograms = new List<string>();
            // Only the 64-bit view is opened. The Wow6432Node path in the key list is read as an
            // ordinary subkey of that view.
            installedPrograms.AddRange(GetInstalledProgramsFromRegistry(RegistryView.Registry64));
            // Sort uses the current culture's string order and does not reorder softwarelist.
            installedPrograms.Sort();
            return installedPrograms;
        }
        //this below function remove special characters from names stored in registry, for example, Microsoft® to Microsoft
        public static string cleanText(string dirtyText)
        {
            // The character class keeps ASCII letters, digits, space, dot, parentheses, plus and
            // hyphen. Everything else is removed, not replaced. For example, "Café Tool™ 2.0"
            // becomes "Caf Tool 2.0", since é and ™ are outside the class. A new Regex is built on
            // each call.
            Regex charsToRemove = new Regex(@"[^a-zA-Z0-9 .()+-]");
            string cleanText = charsToRemove.Replace(dirtyText, "");
            return cleanText;
        }

        /// <summary>
        /// Builds the custom tab's tree from the three list boxes that getinfo fills. Each browser
        /// label gets four children, formed as the label plus " Cache", " History", " Cookies" and
        /// " Download History". Multimedia and application names become children of one group node
        /// each, and a fixed Windows group is appended last. Nodes that start with IsVisited true
        /// have their labels added to lstScanfile here. The exception is browser cache and cookie
        /// labels, which are queued only for the two browser labels tested.
        /// </summary>
        protected void Treeviews()
        {
            List<Person> people = new List<Person>();
            if (LstBrowser.Items.Count > 0)
            {
                for (int i = 0; i < LstBrowser.Items.Count; i++)
                {
                    // This local shadows the public name field, so the tree build leaves that
                    // field untouched.
                    string name = LstBrowser.Items[i].ToString();
                    // The icon path is built from the label: a label "X" gives "Images/X.png", so
                    // image files are looked up by the exact label text, spaces included.
                    Person browser = new Person() { Name = name, IsVisited = false, image = "Images/" + name + ".png" };
                    Person cache = new Person() { Name = name + " Cache", IsVisited = true, image = "" };
                    // Only these two browser labels are queued here. For any other browser label,
                    // the cache and cookie nodes start with IsVisited true but are not added to
                    // lstScanfile here.
                    if (name == "Chrome")
                    {
                        lstScanfile.Items.Add(name + " Cache");
                    }
                    if (name == "Mozilla")
                    {
                        lstScanfile.Items.Add(name + " Cache");
                    }
                    browser.Children.Add(cache);
                    Person history = new Person() { Name = name + " History", IsVisited = false, image = "" };
                    browser.Children.Add(history);
                    Person cookies = new Person() { Name = name + " Cookies", IsVisited = true, image = "" };
                    if (name == "Chrome")
                    {
                        lstScanfile.Items.Add(name + " Cookies");
                    }
                    if (name == "Mozilla")
                    {
                        lstScanfile.Items.Add(name + " Cookies");
                    }

                    browser.Children.Add(cookies);
                    Person downloadHistory = new Person() { Name = name + " Download History", IsVisited = false, image = "" };
                    browser.Children.Add(downloadHistory);
                    people.Add(browser);
                    browser.IsExpanded = true;
                }
            }
            // The Multimedia group appears only when getinfo found at least one recognised player.
            // Each child is queued in lstScanfile as it is added, and the group is also made the
            // selected node.
            if (MultimediaList.Items.Count > 0)
            {
                Person multimedia = new Person() { Name = "Multimedia", IsVisited = false, image = "Images/Multimedia.png" };
                for (int o = 0; o < MultimediaList.Items.Count; o++)
                {
                    string multiname = MultimediaList.Items[o].ToString();
                    lstScanfile.Items.Add(multiname);
                    Person mediaItem = new Person() { Name = multiname, IsVisited = true, image = "Images/" + multiname + ".png" };
                    multimedia.Children.Add(mediaItem);
                }
                people.Add(multimedia);
                multimedia.IsExpanded = true;
                multimedia.IsSelected = true;
            }
            // The Applications group is built the same way: every recognised application name
            // becomes both a child with IsVisited true and a queued label.
            if (applications.Items.Count > 0)
            {
                Person apps = new Person() { Name = "Applications", IsVisited = false, image = "Images/Applications.png" };
                for (int k = 0; k < applications.Items.Count; k++)
                {
                    string appname = applications.Items[k].ToString();
                    lstScanfile.Items.Add(appname);
                    Person app = new Person() { Name = appname, IsVisited = true, image = "Images/" + appname + ".png" };
                    apps.Children.Add(app);
                }
                people.Add(apps);
                apps.IsExpanded = true;
            }
            // The Windows group and its five children are built on every call, even when all three
            // lists are empty, so the tree always has at least this node. Its children start with
            // IsVisited false and none of them is queued.
            Person windowsGroup = new Person() { Name = "Windows", IsVisited = false, image = "Images/Windows.png" };
            Person gameExplorer = new Person() { Name = "Game Explorer", IsVisited = false, image = "Images/Game Explorer.png" };
            windowsGroup.Children.Add(gameExplorer);
            Person managementConsole = new Person() { Name = "MS Management Console", IsVisited = false, image = "Images/MS Management Console.png" };
            windowsGroup.Children.Add(managementConsole);
            Person paint = new Person() { Name = "MS Paint", IsVisited = false, image = "Images/MS Paint.png" };
            windowsGroup.Children.Add(paint);
            Person wordpad = new Person() { Name = "MS Wordpad", IsVisited = false, image = "Images/MS Wordpad.png" };
            windowsGroup.Children.Add(wordpad);
            Person remoteDesktop = new Person() { Name = "Remote Desktop", IsVisited = false, image = "Images/Remote Desktop.png" };
            windowsGroup.Children.Add(remoteDesktop);
            people.Add(windowsGroup);
            windowsGroup.IsExpanded = true;
            // Assigning a new list replaces the previous tree. lstScanfile is not cleared first,
            // so a second call queues every pre-set label again.
            trvPersons.ItemsSource = people;
        }
        /// <summary>
        /// Builds the Windows tab and may start a scheduled scan. It first looks for a package key
        /// whose name starts with the prefix tested, then reads the schedule. When scheduling is on
        /// and either today's date and time have been reached or today is in the Date list, it
        /// fills windowlist from the two table XML files and starts the timer. When scheduling is
        /// off, it only builds the tree and pre-queues the Temporary Files row in lstScanfile.
        /// Without the package key no tree or windowlist is built, though a due schedule still
        /// starts the timer.
        /// </summary>
        protected void bindwindowstab()
        {
            bool containsEdgeChromium = false;
            const string edgeblockkey = @"Local Settings\Software\Microsoft\Windows\CurrentVersion\AppModel\PackageRepository\Packages\";
            using (var key = Registry.ClassesRoot.OpenSubKey(edgeblockkey))
            {
                // A missing repository key leaves containsEdgeChromium false, which skips every
                // tree build below.
                if (key != null)
                {
                    foreach (var subkeyName in key.GetSubKeyNames())
                    {
                        if (subkeyName.StartsWith("Microsoft.MicrosoftEdge_"))
                        {
                            containsEdgeChromium = true;
                            // One match is enough, so the search stops at the first.
                            break;
                        }
                    }
                }
            }
            if (containsEdgeChromium)
            {
                browseredge = "yes";
            }
            else
            {
                browseredge = "No";
            }
            // BaseDirectory ends with a directory separator, so plain concatenation gives a file
            // beside the executable. The file must exist, because Load throws otherwise and
            // nothing here catches it.
            String filePath = AppDomain.CurrentDomain.BaseDirectory + "Scheduling.xml";
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver set, Load fetches no external DTDs or entities referenced by the
            // file.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(filePath);
            // Selects the Code children of the root Record element. Each SelectSingleNode below
            // returns null for a missing child, and reading InnerText then throws, so every entry
            // needs all seven fields.
            XmlNodeList nodeList = xmlDoc.SelectNodes("Record/Code");
            string systemDate = DateTime.Now.ToString("MM/dd/yyyy");
            string systemTime = DateTime.Now.ToString("HH:mm:ss tt");
            foreach (XmlElement xe in nodeList)
            {
                // Convert.ToInt32 throws on non-numeric text. Any number other than 1 counts as
                // disabled.
                ScheduleEnable = Convert.ToInt32(xe.SelectSingleNode("ScheduleEnable").InnerText);
                Scheduletype = xe.SelectSingleNode("Scheduletype").InnerText;
                currentdate = xe.SelectSingleNode("currentdate").InnerText;
                Time = xe.SelectSingleNode("Time").InnerText;
                StartingDate = xe.SelectSingleNode("StartingDate").InnerText;
                RunTask = xe.SelectSingleNode("RunTask").InnerText;
                Date = xe.SelectSingleNode("Date").InnerText;
            }
            if (ScheduleEnable == 1)
            {
                // WPF refuses Items.Add while ItemsSource is set, so clearing ItemsSource lets the
                // loops below add names to windowlist directly.
                windowlist.ItemsSource = null;
                // The run is due on the saved day once its time has come. Both times are written
                // as "HH:mm:ss tt" in this culture, zero-padded and 24-hour, so as text they sort
                // in time order.
                if (systemDate == currentdate && string.CompareOrdinal(systemTime, Time) >= 0)
                {
                    // The tree and windowlist are filled only when the package key was found.
                    // Without it, the timer below still starts and the scan sees whatever
                    // windowlist already holds.
                    if (browseredge == "yes")
                    {
                        List<Windows> rows = new List<Windows>();
                        // windowtablehead.xml lists the group rows. Each one carries a headid that
                        // links it to its rows in windowtablebody.xml.
                        String xmlfilepath = AppDomain.CurrentDomain.BaseDirectory + "windowtablehead.xml";
                        xmlDoc = new XmlDocument();
                        xmlDoc.XmlResolver = null;
                        xmlDoc.Load(xmlfilepath);
                        nodeList = xmlDoc.SelectNodes("Record/Code");
                        foreach (XmlElement xe in nodeList)
                        {
                            rowName = xe.SelectSingleNode("Name").InnerText;
                            IsVisited = xe.SelectSingleNode("IsVisited").InnerText;
                            image = xe.SelectSingleNode("image").InnerText;
                            // Head rows keep their image and are set to IsVisited true here,
                            // whatever the XML says.
                            Windows head = new Windows() { Name = rowName, IsVisited = true, image = image };
                            rows.Add(head);
                            int headid = Convert.ToInt32(xe.SelectSingleNode("headid").InnerText);
                            // The body file is loaded again for each head record. Its children are
                            // matched by headid and appended straight after their head, so rows is
                            // one flat list in head-then-children order, for example head 1, its
                            // children, head 2, its children.
                            filePath = AppDomain.CurrentDomain.BaseDirectory + "windowtablebody.xml";
                            XmlDocument xmldocument = new XmlDocument();
                            xmldocument.XmlResolver = null;
                            xmldocument.Load(filePath);
                            XmlNodeList bodyNodes = xmldocument.SelectNodes("Record/Code");
                            foreach (XmlElement xt in bodyNodes)
                            {
                                if (headid == Convert.ToInt32(xt.SelectSingleNode("headid").InnerText))
                                {
                                    rowName = xt.SelectSingleNode("Name").InnerText;
                                    IsVisited = xt.SelectSingleNode("IsVisited").InnerText;
                                    image = xt.SelectSingleNode("image").InnerText;
                                    // Child rows get no image and IsVisited true. Every matched
                                    // child name also goes to windowlist, which is the list the
                                    // tick handler's first pass reads. A body record whose headid
                                    // matches no head is never shown.
                                    Windows child = new Windows() { Name = rowName, IsVisited = true };
                                    rows.Add(child);
                                    windowlist.Items.Add(rowName);
                                }
                            }
                        }
                        Windowtab.ItemsSource = rows;
                    }
                    // count is reset before the timer starts, so a run begun partway through
                    // another one starts over from 0%.
                    count = 0;
                    PBar.Visibility = Visibility.Visible;
                    PBar.Value = 0;
                    percent.Visibility = Visibility.Visible;
                    // Without the Stop, the older timer would keep ticking and advance the shared
                    // count as well.
                    if (dpTimer != null) dpTimer.Stop();
                    dpTimer = new DispatcherTimer();
                    dpTimer.Tick += new EventHandler(dispatcherTimer_Tick);
                    dpTimer.Interval = TimeSpan.FromMilliseconds(100);
                    dpTimer.Start();
                }
                else
                {
                    // Not due by time today: the tree is built exactly as in the due branch, and
                    // only the trigger below differs.
                    if (browseredge == "yes")
                    {
                        List<Windows> rows = new List<Windows>();
                        String xmlfilepath = AppDomain.CurrentDomain.BaseDirectory + "windowtablehead.xml";
                        xmlDoc = new XmlDocument();
                        xmlDoc.XmlResolver = null;
                        xmlDoc.Load(xmlfilepath);
                        nodeList = xmlDoc.SelectNodes("Record/Code");
                        foreach (XmlElement xe in nodeList)
                        {
                            rowName = xe.SelectSingleNode("Name").InnerText;
                            IsVisited = xe.SelectSingleNode("IsVisited").InnerText;
                            image = xe.SelectSingleNode("image").InnerText;
                            Windows head = new Windows() { Name = rowName, IsVisited = true, image = image };
                            rows.Add(head);
                            int headid = Convert.ToInt32(xe.SelectSingleNode("headid").InnerText);
                            filePath = AppDomain.CurrentDomain.BaseDirectory + "windowtablebody.xml";
                            XmlDocument xmldocument = new XmlDocument();
                            xmldocument.XmlResolver = null;
                            xmldocument.Load(filePath);
                            XmlNodeList bodyNodes = xmldocument.SelectNodes("Record/Code");

                            foreach (XmlElement xt in bodyNodes)
                            {
                                if (headid == Convert.ToInt32(xt.SelectSingleNode("headid").InnerText))
                                {
                                    rowName = xt.SelectSingleNode("Name").InnerText;
                                    IsVisited = xt.SelectSingleNode("IsVisited").InnerText;
                                    image = xt.SelectSingleNode("image").InnerText;
                                    Windows child = new Windows() { Name = rowName, IsVisited = true };
                                    rows.Add(child);
                                    windowlist.Items.Add(rowName);
                                }
                            }
                        }
                        Windowtab.ItemsSource = rows;
                    }
                    // Date holds a comma-separated list of days written day first, unlike
                    // currentdate, which is month first. Each matching entry stops the timer
                    // before it and starts a new one.
                    string[] dates = Date.Split(',');
                    // Each entry is compared as exact text, so an entry with a space after its
                    // comma never matches. If today appears twice, the timer is restarted on the
                    // second match and only that run survives.
                    foreach (string s in dates)
                    {
                        // This format puts the day first to match Date's entries, which Save
                        // writes as dd/MM/yyyy with "/" whatever the culture. No time of day is
                        // checked in this branch.
                        string systemdate = DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                        if (systemdate == s)
                        {
                            count = 0;
                            PBar.Visibility = Visibility.Visible;
                            PBar.Value = 0;
                            percent.Visibility = Visibility.Visible;
                            if (dpTimer != null) dpTimer.Stop();
                            dpTimer = new DispatcherTimer();
                            dpTimer.Tick += new EventHandler(dispatcherTimer_Tick);
                            dpTimer.Interval = TimeSpan.FromMilliseconds(100);
                            dpTimer.Start();
                        }
                    }
                }
            }
            else
            {
                // Scheduling off: head rows start with IsVisited false, and among the children
                // only the one named "Temporary Files" starts true and is queued in lstScanfile
                // for a manual scan. windowlist is not filled and no timer starts, so nothing is
                // scanned until Analyze is clicked.
                if (browseredge == "yes")
                {
                    List<Windows> rows = new List<Windows>();
                    String xmlfilepath = AppDomain.CurrentDomain.BaseDirectory + "windowtablehead.xml";
                    xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(xmlfilepath);
                    nodeList = xmlDoc.SelectNodes("Record/Code");
                    foreach (XmlElement xe in nodeList)
                    {
                        rowName = xe.SelectSingleNode("Name").InnerText;
                        IsVisited = xe.SelectSingleNode("IsVisited").InnerText;
                        image = xe.SelectSingleNode("image").InnerText;
                        Windows head = new Windows() { Name = rowName, IsVisited = false, image = image };
                        rows.Add(head);
                        int headid = Convert.ToInt32(xe.SelectSingleNode("headid").InnerText);
                        filePath = AppDomain.CurrentDomain.BaseDirectory + "windowtablebody.xml";
                        XmlDocument xmldocument = new XmlDocument();
                        xmldocument.XmlResolver = null;
                        xmldocument.Load(filePath);
                        XmlNodeList bodyNodes = xmldocument.SelectNodes("Record/Code");
                        foreach (XmlElement xt in bodyNodes)
                        {
                            if (headid == Convert.ToInt32(xt.SelectSingleNode("headid").InnerText))
                            {
                                rowName = xt.SelectSingleNode("Name").InnerText;
                                IsVisited = xt.SelectSingleNode("IsVisited").InnerText;
                                image = xt.SelectSingleNode("image").InnerText;
                                // The exact, case-sensitive name decides the pre-set row. Renaming
                                // it in the XML leaves every child with IsVisited false and
                                // nothing queued.
                                if (rowName == "Temporary Files")
                                {
                                    Windows child = new Windows() { Name = rowName, IsVisited = true };
                                    lstScanfile.Items.Add(rowName);
                                    rows.Add(child);
                                }
                                else
                                {
                                    Windows child = new Windows() { Name = rowName, IsVisited = false };
                                    rows.Add(child);
                                }
                            }
                        }

                    }
                    Windowtab.ItemsSource = rows;
                }
            }
        }

        /// <summary>
        /// Depth-first walk over a Windows Forms tree. A checked node is added before its
        /// descendants, and every level is searched, so checked children of unchecked parents are
        /// found too. Results build up in the list the caller passes, which is not cleared here.
        /// </summary>
        private void FindCheckedNodes(List<System.Windows.Forms.TreeNode> checked_nodes, System.Windows.Forms.TreeNodeCollection nodes)
        {
            foreach (System.Windows.Forms.TreeNode node in nodes)
            {
                if (node.Checked) checked_nodes.Add(node);
                FindCheckedNodes(checked_nodes, node.Nodes);
            }
        }
        /// <summary>
        /// A scan from this button needs at least one label queued in lstScanfile. A second click
        /// during a scan stops the running timer, sets the progress back to 0 and starts a new one.
        /// </summary>
        private void btnAnalyze_Click(object sender, RoutedEventArgs e)
        {
            // Only lstScanfile is tested, so names in windowlist alone do not allow a manual scan.
            // The tick handler still reads windowlist when it runs.
            if (lstScanfile.Items.Count > 0)
            {
                count = 0;
                PBar.Visibility = Visibility.Visible;
                PBar.Value = 0;
                percent.Visibility = Visibility.Visible;
                if (dpTimer != null) dpTimer.Stop();
                dpTimer = new DispatcherTimer();
                dpTimer.Tick += new EventHandler(dispatcherTimer_Tick);
                dpTimer.Interval = TimeSpan.FromMilliseconds(100);
                dpTimer.Start();
            }
            else
            {
                // Shown as a modal dialog; no timer starts.
                String Message = "Item not selected from list.";
                String MessageSub = "Please try again.";
                Displaymessage info = new Displaymessage(Message, MessageSub);
                info.ShowDialog();
            }
        }
        /// <summary>
        /// Drives a simulated progress bar. Each 100 ms tick adds 1 to count, so the bar fills in
        /// about 10 seconds (100 ticks × 100 ms). The real scan runs only on the tick where count
        /// reaches 100. Categories come from two lists: windowlist holds names filled by a
        /// scheduled run of the Windows tab, and lstScanfile holds the labels the user ticked.
        /// Every name is compared as an exact, case-sensitive string, so a label renamed in the XML
        /// files or in Treeviews no longer reaches its branch here. A branch's fixed folder that
        /// does not exist on this machine, such as a legacy Edge package folder, is skipped.
        /// </summary>
        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            // j lets the sessionstore read near the end of the label loop run at most once per
            // scan, however many labels from its long list are queued.
            int j = 0;
            count++;
            PBar.Value = count;
            // The text shows the tick count as a percentage; for example, the 37th tick shows
            // "37%".
            percent.Text = Convert.ToString(count) + "%";
            if (count == 100)
            {
                // Stopping before the scan ends the run, so no later tick can move count past 100.
                // Because the scan runs on the UI thread, the window does not respond until it
                // finishes.
                dpTimer.Stop();
                // Every branch appends to this one list, which becomes Listbox's source. A file
                // found by two branches, or by one label queued twice, appears twice.
                List<Files> foundFiles = new List<Files>();
                if (windowlist.Items.Count > 0)
                {
                    // First pass over the names that bindwindowstab put in windowlist. Each name
                    // is compared with every branch below, and only the branch with exactly the
                    // same text runs for it.
                    for (int k = 0; k < windowlist.Items.Count; k++)
                    {
                        string name = windowlist.Items[k].ToString();

                        if (name == "Empty Recycle Bin")
                        {
                            // Opens shell folder 10 through Shell32 COM interop and lists its
                            // items. The body for each item is in its own try, so an item that
                            // fails is skipped.
                            Shell shellObj = new Shell();
                            Folder folderObj = shellObj.NameSpace(10);
                            for (int i = 0; i < folderObj.Items().Count; i++)
                            {
                                try
                                {
                                    FolderItem fileObj = folderObj.Items().Item(i);
                                    // Column 0 is used as the item's name. When that text has no
                                    // extension, the extension of the item's Path is appended; for
                                    // example, "notes" with a Path ending in ".txt" gives
                                    // "notes.txt".
                                    String itemName = folderObj.GetDetailsOf(fileObj, 0);
                                    if (Path.GetExtension(itemName) == "") itemName += Path.GetExtension(fileObj.Path);
                                    String originalFolder = folderObj.GetDetailsOf(fileObj, 1);
                                    // for files
                                    String originalPath = originalFolder + "\\" + itemName;
                                    // The listed path is column 1's folder joined to that name;
                                    // for example, "X:\docs" and "notes.txt" give
                                    // "X:\docs\notes.txt". clean later deletes that path on disk,
                                    // not the item held in the shell folder.
                                    Files p = new Files() { path = originalPath, isChecked = true, icon = "Images/Empty Recycle Bin.png" };
                                    foundFiles.Add(p);
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                        if (name == "Temporary Files")
                        {

                            // Files directly in the local Temp folder are pre-ticked. Files one
                            // folder down are listed unticked, so clean leaves them unless the
                            // user ticks them, and deeper files are not read. The folder is not
                            // checked for existence, so GetFiles throws out of the tick handler,
                            // after the timer was stopped, when it is missing.
                            string tempPath = strLocalApplicationData + "\\Temp";
                            foreach (string d in System.IO.Directory.GetFiles(tempPath))
                            {
                                Files p = new Files() { path = d, isChecked = true, icon = "Images/Temporary Files.png" };
                                foundFiles.Add(p);
                            }
                            foreach (string d1 in System.IO.Directory.GetDirectories(tempPath))
                            {
                                foreach (string d2 in System.IO.Directory.GetFiles(d1))
                                {
                                    try
                                    {
                                        Files p = new Files() { path = d2, isChecked = false, icon = "Images/Temporary Files.png" };
                                        foundFiles.Add(p);
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                }
                            }

                        }
                        if (name == "Windows Log Files")
                        {

                            // Both Microsoft folders are listed. Any subfolder named exactly as
                            // one of the four CLR folders, and not "Windows", is searched at all
                            // depths. EndsWith(".log") is case-sensitive, so ".LOG" files are not
                            // listed. Neither root is checked for existence, so a missing or
                            // unreadable one throws.
                            List<string> paths = new List<string>();
                            paths.Add(strLocalApplicationData + "\\Microsoft");
                            paths.Add(@"C:\Windows\System32\config\systemprofile\AppData\Local\Microsoft");
                            foreach (string path in paths)
                            {
                                foreach (string name1 in System.IO.Directory.GetDirectories(path))
                                {
                                    // Takes the last path segment; for example,
                                    // "...\Microsoft\CLR_v4.0" gives "CLR_v4.0".
                                    string name2 = name1.Substring(name1.LastIndexOf("\\") + 1);
                                    if (name2 != "Windows")
                                    {
                                        if (name2 == "CLR_v2.0" || name2 == "CLR_v2.0_32" || name2 == "CLR_v4.0" || name2 == "CLR_v4.0_32")
                                        {
                                            foreach (string d4 in System.IO.Directory.GetFiles(name1, "*.*", SearchOption.AllDirectories).Where(s => s.EndsWith(".log")))
                                            {
                                                try
                                                {
                                                    Files p = new Files() { path = d4, isChecked = true, icon = "Images/Windows Log Files.png" };
                                                    foundFiles.Add(p);
                                                }
                                                catch (Exception ex)
                                                {
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }
                        if (name == "Windows Error Reporting")
                        {

                            string folderPath = @"C:\ProgramData\Microsoft\Windows\WER\ReportArchive";
                            // The pattern "*.wer*" also matches longer extensions that start with
                            // .wer. The folder is read at all depths and without an existence
                            // check, so a missing folder throws.
                            string[] files = Directory.GetFiles(folderPath, "*.wer*", SearchOption.AllDirectories);
                            foreach (string i in files)
                            {
                                Files p = new Files() { path = i, isChecked = true, icon = "Images/Windows Error Reporting.png" };
                                foundFiles.Add(p);
                            }
                        }
                        if (name == "Desktop Shortcuts")
                        {

                            string folderPath = strLocalApplicationData;
                            string desktopPath = folderPath.Replace(@"AppData\Local", @"Desktop");
                            string[] files = Directory.GetFiles(desktopPath, "*.lnk*", SearchOption.AllDirectories);
                            foreach (string i in files)
                            {
                                Files p = new Files() { path = i, isChecked = true, icon = "Images/Desktop Shortcuts.png" };
                                foundFiles.Add(p);
                            }
                        }
                        if (name == "Recent Documents")
                        {

                            string folderPath = strLocalApplicationData;
                            string desktopPath = folderPath.Replace("Local", "Roaming");
                            string recentPath = desktopPath + @"\Microsoft\Windows\Recent";
                            string[] files = Directory.GetFiles(recentPath, "*.lnk*", SearchOption.AllDirectories);
                            foreach (string i in files)
                            {
                                Files p = new Files() { path = i, isChecked = true, icon = "Images/Recent Documents.png" };
                                foundFiles.Add(p);
                            }
                        }
                        if (name == "Thumbnail Cache")
                        {

                            string folderPath = strLocalApplicationData + @"\Microsoft\Windows\Explorer";
                            // Every file matching "*.db*" at any depth under the Explorer folder
                            // is listed and pre-ticked. The lstScanfile branch for the same label
                            // keeps only seven exact names.
                            string[] files = Directory.GetFiles(folderPath, "*.db*", SearchOption.AllDirectories);
                            foreach (string i in files)
                            {
                                Files p = new Files() { path = i, isChecked = true, icon = "Images/Thumbnail Cache.png" };
                                foundFiles.Add(p);
                            }
                        }
                        if (name == "Old Prefetch Data")
                        {

                            string folderPath = @"C:\Windows\Prefetch";
                            // All prefetch files are pre-ticked. This branch has no try and no
                            // existence check, so an unreadable folder throws, while the
                            // lstScanfile branch for the same label wraps its read in a try.
                            string[] files = Directory.GetFiles(folderPath, "*.pf*", SearchOption.AllDirectories);
                            foreach (string i in files)
                            {
                                Files p = new Files() { path = i, isChecked = true, icon = "Images/Advanced.png" };
                                foundFiles.Add(p);
                            }
                        }
                        if (name == "IIS Log Files")
                        {

                            // For each root that exists, files in its subfolders at any depth are
                            // pre-ticked, while files directly in the root are listed unticked.
                            List<string> iispath = new List<string>();
                            iispath.Add(@"C:\inetpub\logs");
                            iispath.Add(@"C:\Windows\System32\LogFiles\setupcln");
                            foreach (string pathi in iispath.Where(Directory.Exists))
                            {
                                foreach (string d1 in System.IO.Directory.GetDirectories(pathi))
                                {
                                    string[] files = Directory.GetFiles(d1, "*.*", SearchOption.AllDirectories);
                                    foreach (string i in files)
                                    {
                                        Files p = new Files() { path = i, isChecked = true, icon = "Images/Advanced.png" };
                                        foundFiles.Add(p);
                                    }
                                }
                                foreach (string d1 in Directory.GetFiles(pathi))
                                {
                                    Files p = new Files() { path = d1, isChecked = false, icon = "Images/Advanced.png" };
                                    foundFiles.Add(p);
                                }
                            }

                        }
                        if (name == "Internet Cache")
                        {
                            List<string> edgepaths = new List<string>();
                            edgepaths.Add(strLocalApplicationData + "\\Packages\\Microsoft.MicrosoftEdge_8wekyb3d8bbwe\\AC\\MicrosoftEdge\\Cache");
                            edgepaths.Add(strLocalApplicationData + "\\Packages\\Microsoft.MicrosoftEdge_8wekyb3d8bbwe\\AC\\#!001\\MicrosoftEdge\\Cache");
                            edgepaths.Add(strLocalApplicationData + "\\Packages\\Microsoft.MicrosoftEdge_8wekyb3d8bbwe\\AC\\#!002\\MicrosoftEdge\\Cache");
                            edgepaths.Add(strLocalApplicationData + "\\Packages\\Microsoft.MicrosoftEdge_8wekyb3d8bbwe\\AC\\#!006\\MicrosoftEdge\\Cache");
                            edgepaths.Add(strLocalApplicationData + "\\Packages\\Microsoft.MicrosoftEdge_8wekyb3d8bbwe\\AC\\#!121\\MicrosoftEdge\\Cache");
                            edgepaths.Add(strLocalApplicationData + "\\Packages\\Microsoft.MicrosoftEdge_8wekyb3d8bbwe\\AC\\#!001\\MicrosoftEdge\\User\\Default\\AppCache");
                            edgepaths.Add(strLocalApplicationData + "\\Packages\\Microsoft.MicrosoftEdge_8wekyb3d8bbwe\\AC\\#!002\\MicrosoftEdge\\User\\Default\\AppCache");
                            edgepaths.Add(strLocalApplicationData + "\\Packages\\Microsoft.Windows.Cortana_cw5n1h2txyewy\\AC\\INetCache");
                            edgepaths.Add(strLocalApplicationData + "\\Packages\\Microsoft.Windows.Cortana_cw5n1h2txyewy\\AC\\AppCache");

                            foreach (string path1 in edgepaths.Where(Directory.Exists))
                            {
                                // EndsWith is case-sensitive, which is why both ".dat" and ".DAT"
                                // are listed. Each existing folder is searched at all depths, and
                                // missing ones are skipped.
                                foreach (string d2 in Directory.GetFiles(path1, "*.*", SearchOption.AllDirectories).Where(s => s.EndsWith(".dat") || s.EndsWith(".htm") || s.EndsWith(".man") || s.EndsWith(".js") || s.EndsWith(".css") || s.EndsWith(".json") || s.EndsWith(".DAT")))
                                {
                                    Files p = new Files() { path = d2, isChecked = true, icon = "Images/Microsoft Edge.png" };
                                    foundFiles.Add(p);
                                }
                            }
                        }
                        if (name == "Internet History")
                        {
                            List<string> edgepaths = new List<string>();
                            edgepaths.Add(strLocalApplicationData + "\\Packages\\Microsoft.MicrosoftEdge_8wekyb3d8bbwe\\AC\\MicrosoftEdge\\History");
                            edgepaths.Add(strLocalApplicationData + "\\Packages\\Microsoft.MicrosoftEdge_8wekyb3d8bbwe\\AC\\#!001\\MicrosoftEdge\\History");
                            edgepaths.Add(strLocalApplicationData + "\\Packages\\Microsoft.MicrosoftEdge_8wekyb3d8bbwe\\AC\\#!002\\MicrosoftEdge\\History");
                            edgepaths.Add(strLocalApplicationData + "\\Packages\\Microsoft.MicrosoftEdge_8wekyb3d8bbwe\\AC\\#!006\\MicrosoftEdge\\History");
                            edgepaths.Add(strLocalApplicationData + "\\Packages\\Microsoft.MicrosoftEdge_8wekyb3d8bbwe\\AC\\#!007\\MicrosoftEdge\\History");
                            edgepaths.Add(strLocalApplicationData + "\\Packages\\Microsoft.MicrosoftEdge_8wekyb3d8bbwe\\AC\\#!121\\MicrosoftEdge\\History");
                            foreach (string path1 in edgepaths.Where(Directory.Exists))
                            {
                                // Only files ending in ".dat" count, searched at all depths of
                                // each folder that exists.
                                foreach (string d2 in Directory.GetFiles(path1, "*.*", SearchOption.AllDirectories).Where(s => s.EndsWith(".dat")))
                                {
                                    Files p = new Files() { path = d2, isChecked = true, icon = "Images/Microsoft Edge.png" };
                                    foundFiles.Add(p);
                                }
                            }
                        }
                        if (name == "Microsoft Edge Cookies")
                        {
                            List<string> cpath = new List<string>();
                            cpath.Add(strLocalApplicationData + "\\Packages\\Microsoft.Windows.Cortana_cw5n1h2txyewy\\AC\\Microsoft\\Internet Explorer\\DOMStore");
                            cpath.Add(strLocalApplicationData + "\\Packages\\Microsoft.MicrosoftEdge_8wekyb3d8bbwe\\AC\\#!001\\MicrosoftEdge\\User\\Default\\DOMStore");
                            cpath.Add(strLocalApplicationData + "\\Packages\\Microsoft.MicrosoftEdge_8wekyb3d8bbwe\\AC\\#!002\\MicrosoftEdge\\User\\Default\\DOMStore");
                            foreach (string path in cpath.Where(Directory.Exists))
                            {
                                foreach (string d2 in Directory.GetFiles(path, "*.*", SearchOption.AllDirectories).Where(s => s.EndsWith(".xml")))
                                {
                                    string name2 = d2.Substring(d2.LastIndexOf("\\") + 1);
                                    // These three file names are left out by exact match. Every
                                    // other XML file found is pre-ticked.
                                    if (name2 != "login.live[1].xml" && name2 != "www.google[1].xml" && name2 != "www.ccleaner[1].xml")
                                    {
                                        Files p = new Files() { path = d2, isChecked = true, icon = "Images/Microsoft Edge.png" };
                                        foundFiles.Add(p);
                                    }
                                }
                            }
                        }
                        if (name == "Download History")
                        {
                            List<string> edgepaths = new List<string>();
                            edgepaths.Add(strLocalApplicationData + "\\Packages\\Microsoft.MicrosoftEdge_8wekyb3d8bbwe\\AC\\MicrosoftEdge\\User\\Default\\DownloadHistory");
                            foreach (string path1 in edgepaths.Where(Directory.Exists))
                            {
                                foreach (string d2 in Directory.GetFiles(path1, "*.*", SearchOption.AllDirectories).Where(s => s.EndsWith(".dat")))
                                {
                                    Files p = new Files() { path = d2, isChecked = true, icon = "Images/Microsoft Edge.png" };
                                    foundFiles.Add(p);
                                }
                            }
                        }
                        if (name == "Temporary Internet Files")
                        {
                            // Files directly in each root are skipped. Only files inside its
                            // subfolders, at any depth, are collected.
                            List<string> lpath = new List<string>();
                            lpath.Add(strLocalApplicationData + "\\Microsoft\\Windows\\INetCache\\IE");
                            lpath.Add(strLocalApplicationData + "\\Microsoft\\Windows\\INetCache\\Low");
                            lpath.Add(strLocalApplicationData + "\\Microsoft\\Feeds Cache");
                            foreach (string path in lpath.Where(Directory.Exists))
                            {
                                string name1 = path.Substring(path.LastIndexOf("\\") + 1);
                                if (name1 != "Content.IE5")
                                {
                                    foreach (string p in Directory.GetDirectories(path))
                                    {
                                        foreach (string i in Directory.GetFiles(p, "*.*", SearchOption.AllDirectories))
                                        {
                                            Files pp = new Files() { path = i, isChecked = true, icon = "Images/Microsoft Edge.png" };
                                            foundFiles.Add(pp);
                                        }
                                    }
                                }
                            }
                        }
                        if (name == "History")
                        {
                            List<string> pathlist = new List<string>();
                            pathlist.Add(strLocalApplicationData + "\\Microsoft\\Internet Explorer\\Recovery\\Last Active");
                            foreach (string d in pathlist.Where(Directory.Exists))
                            {
                                foreach (string d2 in Directory.GetFiles(d, "*.*", SearchOption.AllDirectories).Where(s => s.EndsWith(".dat")))
                                {
                                    Files p = new Files() { path = d2, isChecked = true, icon = "Images/Microsoft Edge.png" };
                                    foundFiles.Add(p);
                                }
                            }
                        }
                        if (name == "Internet Explorer Cookies")
                        {
                            string uname = Environment.UserName;
                            List<string> cpath = new List<string>();
                            // The path is built from C:\Users and the account name rather than
                            // from a special folder, so it matches only a profile stored under
                            // that folder name.
                            cpath.Add(@"C:\Users\" + uname + @"\AppData\LocalLow\Microsoft\Internet Explorer\DOMStore");
                            foreach (string path in cpath.Where(Directory.Exists))
                            {
                                foreach (string d2 in Directory.GetFiles(path, "*.*", SearchOption.AllDirectories).Where(s => s.EndsWith(".xml")))
                                {
                                    Files p = new Files() { path = d2, isChecked = true, icon = "Images/Microsoft Edge.png" };
                                    foundFiles.Add(p);
                                }
                            }
                        }
                    }
                }
                // Second pass, over the labels queued in lstScanfile by the tree and the checkbox
                // handlers. Several labels also have branches in the first pass with other folders
                // or filters, so a name present in both lists gets both sets of files.
                if (lstScanfile.Items.Count > 0)
                {

                    for (int l = 0; l < lstScanfile.Items.Count; l++)
                    {
                        // Assigns the public name field, not a local.
                        name = lstScanfile.Items[l].ToString();
                        if (name == "Chrome Cache")
                        {
                            List<string> paths = new List<string>();
                            // For each folder that exists, files directly in it and files one
                            // level down are listed, and deeper levels are skipped. The last entry
                            // is the profile folder itself, so its own files and those of each
                            // direct subfolder are listed too, and files of the earlier folders
                            // can appear twice.
                            paths.Add(strLocalApplicationData + "\\Google\\Chrome\\User Data\\Default\\Cache");
                            paths.Add(strLocalApplicationData + "\\Google\\Chrome\\User Data\\Default\\Storage");
                            paths.Add(strLocalApplicationData + "\\Google\\Chrome\\User Data\\Default\\GPUCache");
                            paths.Add(strLocalApplicationData + "\\Google\\Chrome\\User Data\\Default\\File System");
                            paths.Add(strLocalApplicationData + "\\Google\\Chrome\\User Data\\Default\\Service Worker");

                            paths.Add(strLocalApplicationData + "\\Google\\Chrome\\User Data\\GrShaderCache\\GPUCache");
                            paths.Add(strLocalApplicationData + "\\Google\\Chrome\\User Data\\ShaderCache\\GPUCache");
                            paths.Add(strLocalApplicationData + "\\Google\\Chrome\\User Data\\Default");

                            foreach (string d in paths.Where(Directory.Exists))
                            {
                                foreach (string d1 in Directory.GetDirectories(d))
                                {
                                    foreach (string d2 in Directory.GetFiles(d1))
                                    {
                                        Files p = new Files() { path = d2, isChecked = true, icon = "Images/Chrome.png" };
                                        foundFiles.Add(p);
                                    }
                                }
                                foreach (string d1 in Directory.GetFiles(d))
                                {
                                    Files p = new Files() { path = d1, isChecked = true, icon = "Images/Chrome.png" };
                                    foundFiles.Add(p);
                                }
                            }
                        }
                        if (name == "Chrome History")
                        {
                            List<string> paths = new List<string>();
                            paths.Add(strLocalApplicationData + "\\Google\\Chrome\\User Data\\Default");
                            foreach (string d in paths.Where(Directory.Exists))
                            {
                                foreach (string d1 in Directory.GetFiles(d))
                                {
                                    // Only files directly in the profile folder whose names
                                    // exactly match one of these four are listed.
                                    string name1 = d1.Substring(d1.LastIndexOf("\\") + 1);
                                    if (name1 == "Visited Links" || name1 == "Top Sites" || name1 == "History Provider Cache" || name1 == "Network Action Predictor")
                                    {
                                        Files p = new Files() { path = d1, isChecked = true, icon = "Images/Chrome.png" };
                                        foundFiles.Add(p);
                                    }
                                }
                            }
                        }
                        if (name == "Chrome Download History")
                        {
                            List<string> paths = new List<string>();
                            paths.Add(strLocalApplicationData + "\\Google\\Chrome\\User Data\\Default");
                            foreach (string d in paths.Where(Directory.Exists))
                            {
                                foreach (string d1 in Directory.GetFiles(d))
                                {
                                    string name1 = d1.Substring(d1.LastIndexOf("\\") + 1);
                                    // Exactly one file name is kept from the profile folder's top
                                    // level.
                                    if (name1 == "DownloadMetadata")
                                    {
                                        Files p = new Files() { path = d1, isChecked = true, icon = "Images/Chrome.png" };
                                        foundFiles.Add(p);
                                    }
                                }
                            }
                        }
                        if (name == "Mozilla Cache")
                        {
                            List<string> paths = new List<string>();
                            paths.Add(strLocalApplicationData + "\\Mozilla\\Firefox\\Profiles");
                            foreach (string d in paths.Where(Directory.Exists))
                            {
                                foreach (string d1 in Directory.GetDirectories(d))
                                {
                                    string name1 = d1.Substring(d1.LastIndexOf("\\") + 1);
                                    if (name1 != "thumbnails")
                                    {
                                        foreach (string d2 in Directory.GetFiles(d, "*.*", SearchOption.AllDirectories))
                                        {
                                            Files p = new Files() { path = d2, isChecked = true, icon = "Images/Mozilla.png" };
                                            foundFiles.Add(p);
                                        }
                                    }
                                }
                            }
                        }
                        if (name == "Mozilla History")
                        {
                            List<string> paths = new List<string>();
                            // Only the thumbnails subfolder of this one named profile folder is
                            // read, at all depths. Other profile folders are not looked at.
                            paths.Add(strLocalApplicationData + "\\Mozilla\\Firefox\\Profiles\\vx2x5cf2.default-release");
                            foreach (string d in paths.Where(Directory.Exists))
                            {
                                foreach (string d2 in Directory.GetDirectories(d))
                                {
                                    string dd = d2.Substring(d2.LastIndexOf("\\") + 1);
                                    if (dd == "thumbnails")
                                    {
                                        foreach (string d1 in Directory.GetFiles(d2, "*.*", SearchOption.AllDirectories))
                                        {
                                            Files p = new Files() { path = d1, isChecked = true, icon = "Images/Mozilla.png" };
                                            foundFiles.Add(p);
                                        }
                                    }
                                }
                            }
                        }
                        // A queued label matches a program row when it equals the full cleaned
                        // name or its first word; for example, a row "Tool Suite (x64)" matches
                        // both that text and the label "Tool". Only the three labels tested below
                        // add files. Each matching row repeats the work, so two rows for the same
                        // program list its files twice.
                        for (int i = 0; i < softwarelist.Rows.Count; i++)
                        {
                            string softwarename = softwarelist.Rows[i]["Name"].ToString();
                            string[] str = softwarename.Split(' ');
                            string str1 = str[0];
                            if (name == softwarename || name == str1)
                            {
                                if (name == "Notepad++")
                                {
                                    // Only session.xml directly in the roaming folder for this
                                    // label is kept. The folder is read without an existence
                                    // check, so a missing folder throws.
                                    string roaming = strLocalApplicationData.Replace("Local", "Roaming");
                                    string spath = roaming + "\\Notepad++";
                                    foreach (string d2 in Directory.GetFiles(spath))
                                    {
                                        string name1 = d2.Substring(d2.LastIndexOf("\\") + 1);
                                        if (name1 == "session.xml")
                                        {
                                            Files p = new Files() { path = d2, isChecked = true, icon = "Images/Notepad++.png" };
                                            foundFiles.Add(p);
                                        }
                                    }
                                }
                                else if (name == "WhatsApp")
                                {
                                    string roaming = strLocalApplicationData.Replace("Local", "Roaming");
                                    // Every file directly in this cache folder is pre-ticked.
                                    // Subfolders are not read, and a missing folder throws.
                                    string whatsapp = roaming + "\\WhatsApp\\Cache";
                                    foreach (string d2 in Directory.GetFiles(whatsapp))
                                    {
                                        string name1 = d2.Substring(d2.LastIndexOf("\\") + 1);
                                        Files p = new Files() { path = d2, isChecked = true, icon = "Images/WhatsApp.png" };
                                        foundFiles.Add(p);
                                    }
                                }
                                else if (name == "Adobe Acrobat Reader DC")
                                {
                                    string roaming = strLocalApplicationData.Replace("Local", "Roaming");
                                    string adobe = roaming + "\\Adobe\\Acrobat\\DC";
                                    foreach (string d2 in Directory.GetFiles(adobe))
                                    {
                                        Files p = new Files() { path = d2, isChecked = true, icon = "Images/Adobe Acrobat Reader DC.png" };
                                        foundFiles.Add(p);
                                    }
                                }
                            }
                        }
                        // For each folder that exists, its own files and those one level down are
                        // listed. This adds to whatever the first pass found for the same name.
                        if (name == "Internet Cache")
                        {
                            List<string> paths = new List<string>();
                            paths.Add(strLocalApplicationData + "\\Packages\\Microsoft.MicrosoftEdge_8wekyb3d8bbwe\\AC\\#!001\\MicrosoftEdge\\Cache");
                            paths.Add(strLocalApplicationData + "\\MicrosoftEdge\\User\\Default");

                            foreach (string d in paths.Where(Directory.Exists))
                            {
                                foreach (string d1 in Directory.GetDirectories(d))
                                {
                                    foreach (string d2 in Directory.GetFiles(d1))
                                    {

                                        Files p = new Files() { path = d2, isChecked = true, icon = "Images/Microsoft Edge.png" };
                                        foundFiles.Add(p);
                                    }
                                }
                                foreach (string d1 in Directory.GetFiles(d))
                                {
                                    Files p = new Files() { path = d1, isChecked = true, icon = "Images/Microsoft Edge.png" };
                                    foundFiles.Add(p);
                                }
                            }
                        }
                        if (name == "Internet History")
                        {
                            List<string> paths = new List<string>();
                            paths.Add(strLocalApplicationData + "\\Packages\\Microsoft.MicrosoftEdge_8wekyb3d8bbwe\\AC\\MicrosoftEdge\\History");
                            foreach (string d in paths.Where(Directory.Exists))
                            {
                                foreach (string d1 in Directory.GetDirectories(d))
                                {
                                    foreach (string d2 in Directory.GetFiles(d1))
                                    {
                                        Files p = new Files() { path = d2, isChecked = true, icon = "Images/Microsoft Edge.png" };
                                        foundFiles.Add(p);
                                    }
                                }
                                foreach (string d1 in Directory.GetFiles(d))
                                {
                                    Files p = new Files() { path = d1, isChecked = true, icon = "Images/Microsoft Edge.png" };
                                    foundFiles.Add(p);
                                }
                            }
                        }
                        if (name == "Cookies")
                        {
                            List<string> paths = new List<string>();
                            paths.Add(strLocalApplicationData + "\\Packages\\Microsoft.MicrosoftEdge_8wekyb3d8bbwe\\AC\\#!001\\MicrosoftEdge\\History");
                            foreach (string d in paths.Where(Directory.Exists))
                            {
                                foreach (string d1 in Directory.GetDirectories(d))
                                {
                                    foreach (string d2 in Directory.GetFiles(d1))
                                    {
                                        Files p = new Files() { path = d2, isChecked = true, icon = "Images/Microsoft Edge.png" };
                                        foundFiles.Add(p);
                                    }
                                }
                                foreach (string d1 in Directory.GetFiles(d))
                                {
                                    Files p = new Files() { path = d1, isChecked = true, icon = "Images/Microsoft Edge.png" };
                                    foundFiles.Add(p);
                                }
                            }
                        }
                        if (name == "Download History")
                        {
                            List<string> paths = new List<string>();
                            paths.Add(strLocalApplicationData + "\\Packages\\Microsoft.MicrosoftEdge_8wekyb3d8bbwe\\AC\\MicrosoftEdge\\User\\Default\\DownloadHistory");
                            foreach (string d in paths.Where(Directory.Exists))
                            {
                                foreach (string d1 in Directory.GetDirectories(d))
                                {
                                    foreach (string d2 in Directory.GetFiles(d1))
                                    {
                                        Files p = new Files() { path = d2, isChecked = true, icon = "Images/Microsoft Edge.png" };
                                        foundFiles.Add(p);
                                    }
                                }
                                foreach (string d1 in Directory.GetFiles(d))
                                {
                                    Files p = new Files() { path = d1, isChecked = true, icon = "Images/Microsoft Edge.png" };
                                    foundFiles.Add(p);
                                }
                            }
                        }
                        // The path is built from the roaming folder and one named profile. Its
                        // files and those one level down are listed.
                        if (name == "Last Download Location")
                        {
                            List<string> paths = new List<string>();
                            string roaming = strLocalApplicationData.Replace("Local", "Roaming");
                            string cpath = roaming + "\\Mozilla\\Firefox\\Profiles\\vx2x5cf2.default-release\\sessionstore-backups";
                            paths.Add(cpath);
                            foreach (string d in paths.Where(Directory.Exists))
                            {
                                foreach (string d1 in Directory.GetDirectories(d))
                                {
                                    foreach (string d2 in Directory.GetFiles(d1))
                                    {
                                        Files p = new Files() { path = d2, isChecked = true, icon = "Images/Microsoft Edge.png" };
                                        foundFiles.Add(p);
                                    }
                                }
                                foreach (string d1 in Directory.GetFiles(d))
                                {
                                    Files p = new Files() { path = d1, isChecked = true, icon = "Images/Microsoft Edge.png" };
                                    foundFiles.Add(p);
                                }
                            }
                        }
                        // Session and Set Aside Tabs read the same folder, so queuing both lists
                        // each of its files twice.
                        if (name == "Session")
                        {
                            List<string> paths = new List<string>();
                            paths.Add(strLocalApplicationData + "\\Packages\\Microsoft.MicrosoftEdge_8wekyb3d8bbwe\\AC\\MicrosoftEdge\\User\\Default\\Recovery\\Active");
                            foreach (string d in paths.Where(Directory.Exists))
                            {
                                foreach (string d1 in Directory.GetDirectories(d))
                                {
                                    foreach (string d2 in Directory.GetFiles(d1))
                                    {
                                        Files p = new Files() { path = d2, isChecked = true, icon = "Images/Microsoft Edge.png" };
                                        foundFiles.Add(p);
                                    }
                                }
                                foreach (string d1 in Directory.GetFiles(d))
                                {
                                    Files p = new Files() { path = d1, isChecked = true, icon = "Images/Microsoft Edge.png" };
                                    foundFiles.Add(p);
                                }
                            }
                        }
                        if (name == "Set Aside Tabs")
                        {
                            List<string> paths = new List<string>();
                            paths.Add(strLocalApplicationData + "\\Packages\\Microsoft.MicrosoftEdge_8wekyb3d8bbwe\\AC\\MicrosoftEdge\\User\\Default\\Recovery\\Active");
                            foreach (string d in paths.Where(Directory.Exists))
                            {
                                foreach (string d1 in Directory.GetDirectories(d))
                                {
                                    foreach (string d2 in Directory.GetFiles(d1))
                                    {
                                        Files p = new Files() { path = d2, isChecked = true, icon = "Images/Microsoft Edge.png" };
                                        foundFiles.Add(p);
                                    }
                                }
                                foreach (string d1 in Directory.GetFiles(d))
                                {
                                    Files p = new Files() { path = d1, isChecked = true, icon = "Images/Microsoft Edge.png" };
                                    foundFiles.Add(p);
                                }
                            }
                        }
                        // Any label in this set triggers the sessionstore read below, but j limits
                        // it to the first such label met in the queue, so later labels in the set
                        // add nothing here. Labels in the set that also have their own branches
                        // above still get those results.
                        if (name == "Recently Typed URLs" || name == "Saved Form Information" || name == "Saved Passwords" || name == "Saved Cards" || name == "Edge Chromium" || name == "Internet Cache" || name == "Cookies" || name == "Internet History" || name == "Download History" || name == "Last Download Location" || name == "Session" || name == "Save Form Information" || name == "Saved Passwords" || name == "Compact Databases" || name == "Index.dat files" || name == "Autocomplete Form History" || name == "Saved Passwords" || name == "Taskbar Jump List" || name == "Empty Recycle Bin" || name == "CLipBoard" || name == "Chkdsk File Fragments" || name == "DNS Cache" || name == "Desktop Shortcuts" || name == "Windows Event Logs" || name == "Menu Order Cache" || name == "Tray Notification Cache" || name == "Window Size/Location Cache" || name == "Environment Path" || name == "User Assist History" || name == "Custom Files and Filders" || name == "Wipe Free Space")
                        {
                            if (j == 0)
                            {
                                j = 1;
                                List<string> paths = new List<string>();
                                string roaming = strLocalApplicationData.Replace("Local", "Roaming");
                                string cpath = roaming + "\\Mozilla\\Firefox\\Profiles\\vx2x5cf2.default-release\\sessionstore-backups";
                                paths.Add(cpath);
                                foreach (string d in paths.Where(Directory.Exists))
                                {
                                    foreach (string d1 in Directory.GetDirectories(d))
                                    {
                                        foreach (string d2 in Directory.GetFiles(d1))
                                        {
                                            Files p = new Files() { path = d2, isChecked = true, icon = "Images/Mozilla.png" };
                                            foundFiles.Add(p);
                                        }
                                    }
                                    foreach (string d1 in Directory.GetFiles(d))
                                    {
                                        Files p = new Files() { path = d1, isChecked = true, icon = "Images/Mozilla.png" };
                                        foundFiles.Add(p);
                                    }
                                }
                            }
                        }
                        // Each root is read inside a try, so a missing or unreadable folder is
                        // skipped quietly instead of ending the scan. Each root's own files and
                        // those one level down are listed. The second and third roots are
                        // subfolders of the first, so their files are also reached through the
                        // first root's one-level pass.
                        if (name == "Temporary Internet Files")
                        {
                            List<string> paths = new List<string>();
                            paths.Add(strLocalApplicationData + "\\Microsoft\\Windows\\INetCache\\IE\\5ERETINW");
                            paths.Add(strLocalApplicationData + "\\Microsoft\\Windows\\INetCache\\IE\\5ERETINW\\KUBDYCVO");
                            paths.Add(strLocalApplicationData + "\\Microsoft\\Windows\\INetCache\\IE\\5ERETINW\\WU51R535");
                            paths.Add(strLocalApplicationData + "\\Microsoft\\Windows\\INetCache\\WebTempDir");
                            paths.Add(strLocalApplicationData + "\\Packages\\windows_ie_ac_001\\AC\\INetCache");
                            paths.Add(strLocalApplicationData + "\\Microsoft\\Feeds Cache\\Z43IVSM4");
                            foreach (string d in paths)
                            {
                                try
                                {
                                    foreach (string d1 in Directory.GetDirectories(d))
                                    {
                                        try
                                        {
                                            foreach (string d2 in Directory.GetFiles(d1))
                                            {
                                                try
                                                {
                                                    Files p = new Files() { path = d2, isChecked = true, icon = "Images/Internet Explorer.png" };
                                                    foundFiles.Add(p);
                                                }
                                                catch (Exception ex)
                                                {
                                                }

                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                        }
                                    }
                                    foreach (string d1 in Directory.GetFiles(d))
                                    {
                                        try
                                        {
                                            Files p = new Files() { path = d1, isChecked = true, icon = "Images/Internet Explorer.png" };
                                            foundFiles.Add(p);
                                        }
                                        catch (Exception ex)
                                        {
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                        if (name == "History")
                        {
                            List<string> paths = new List<string>();
                            paths.Add(strLocalApplicationData + "\\Microsoft\\Internet Explorer\\Recovery\\Last Active");
                            foreach (string d in paths.Where(Directory.Exists))
                            {
                                foreach (string d1 in Directory.GetDirectories(d))
                                {
                                    foreach (string d2 in Directory.GetFiles(d1))
                                    {
                                        Files p = new Files() { path = d2, isChecked = true, icon = "Images/Internet Explorer.png" };
                                        foundFiles.Add(p);
                                    }
                                }
                                foreach (string d1 in Directory.GetFiles(d))
                                {
                                    Files p = new Files() { path = d1, isChecked = true, icon = "Images/Internet Explorer.png" };
                                    foundFiles.Add(p);
                                }
                            }
                        }
                        // The roaming Recent folder is read at two levels without an existence
                        // check, so a missing folder throws.
                        if (name == "Recent Documents")
                        {
                            List<string> paths = new List<string>();
                            string roaming = strLocalApplicationData.Replace("Local", "Roaming");
                            paths.Add(roaming + "\\Microsoft\\Windows\\Recent");
                            foreach (string d in paths)
                            {
                                foreach (string d1 in Directory.GetDirectories(d))
                                {
                                    foreach (string d2 in Directory.GetFiles(d1))
                                    {
                                        Files p = new Files() { path = d2, isChecked = true, icon = "Images/Internet Explorer.png" };
                                        foundFiles.Add(p);
                                    }
                                }
                                foreach (string d1 in Directory.GetFiles(d))
                                {
                                    Files p = new Files() { path = d1, isChecked = true, icon = "Images/Internet Explorer.png" };
                                    foundFiles.Add(p);
                                }
                            }
                        }
                        if (name == "Thumbnail Cache")
                        {
                            List<string> paths = new List<string>();
                            paths.Add(strLocalApplicationData + "\\Microsoft\\Windows\\Explorer");
                            foreach (string d in paths)
                            {
                                foreach (string d1 in Directory.GetFiles(d))
                                {
                                    string name1 = d1.Substring(d1.LastIndexOf("\\") + 1);
                                    // Only these seven exact file names count, so any other file
                                    // in the folder stays off the list.
                                    if (name1 == "thumbcache_1920.db" || name1 == "thumbcache_2560.db" || name1 == "thumbcache_custom_stream.db" || name1 == "thumbcache_exif.db" || name1 == "thumbcache_sr.db" || name1 == "thumbcache_wide.db" || name1 == "thumbcache_wide_alternate.db")
                                    {
                                        Files p = new Files() { path = d1, isChecked = true, icon = "Images/Windos Explorer.png" };
                                        foundFiles.Add(p);
                                    }
                                }
                            }
                        }
                        // Only files directly in Temp are listed, all pre-ticked. Subfolders are
                        // ignored here, unlike in the first pass.
                        if (name == "Temporary Files")
                        {
                            List<string> paths = new List<string>();
                            paths.Add(strLocalApplicationData + "\\Temp");
                            foreach (string d in paths)
                            {
                                foreach (string d1 in Directory.GetFiles(d))
                                {
                                    Files p = new Files() { path = d1, isChecked = true, icon = "Images/Windows.png" };
                                    foundFiles.Add(p);
                                }
                            }
                        }

                        // Only the top-level files of CrashDumps are listed, and only if the
                        // folder exists.
                        if (name == "Memory Dumps")
                        {
                            List<string> paths = new List<string>();
                            paths.Add(strLocalApplicationData + "\\CrashDumps");
                            foreach (string d in paths.Where(Directory.Exists))
                            {
                                foreach (string d1 in Directory.GetFiles(d))
                                {
                                    Files p = new Files() { path = d1, isChecked = true, icon = "Images/Windows.png" };
                                    foundFiles.Add(p);
                                }
                            }
                        }
                        // Reads only the local profile's four CLR folders, unlike the first pass,
                        // which also reads the system profile.
                        if (name == "Windows Log Files")
                        {
                            List<string> paths = new List<string>();

                            paths.Add(strLocalApplicationData + "\\Microsoft\\CLR_v2.0");
                            paths.Add(strLocalApplicationData + "\\Microsoft\\CLR_v2.0_32");
                            paths.Add(strLocalApplicationData + "\\Microsoft\\CLR_v4.0");
                            paths.Add(strLocalApplicationData + "\\Microsoft\\CLR_v4.0_32");

                            foreach (string d1 in paths.Where(Directory.Exists))
                            {
                                foreach (string d4 in Directory.GetFiles(d1, "*.*", SearchOption.AllDirectories).Where(s => s.EndsWith(".log")))
                                {
                                    Files p = new Files() { path = d4, isChecked = true, icon = "Images/Windows.png" };
                                    foundFiles.Add(p);
                                }
                            }
                        }
                        if (name == "Windows Error Reporting")
                        {
                            List<string> paths = new List<string>();
                            paths.Add(@"C:\ProgramData\Microsoft\Windows\WER\ReportArchive");
                            foreach (string d1 in paths.Where(Directory.Exists))
                            {
                                // Requires names ending exactly in ".wer", which is stricter than
                                // the "*.wer*" pattern of the first pass.
                                foreach (string d4 in Directory.GetFiles(d1, "*.*", SearchOption.AllDirectories).Where(s => s.EndsWith(".wer")))
                                {
                                    Files p = new Files() { path = d4, isChecked = true, icon = "Images/Windows.png" };
                                    foundFiles.Add(p);
                                }
                            }
                        }
                        if (name == "Start Menu Shortcuts")
                        {
                            List<string> paths = new List<string>();
                            // The shared Start Menu Programs folder is searched at all depths for
                            // ".lnk" files, all pre-ticked, with no existence check.
                            paths.Add(@"C:\ProgramData\Microsoft\Windows\Start Menu\Programs");
                            foreach (string d1 in paths)
                            {
                                foreach (string d4 in Directory.GetFiles(d1, "*.*", SearchOption.AllDirectories).Where(s => s.EndsWith(".lnk")))
                                {
                                    Files p = new Files() { path = d4, isChecked = true, icon = "Images/Windows.png" };
                                    foundFiles.Add(p);
                                }
                            }
                        }

                        if (name == "Old Prefetch Data")
                        {

                            // GetFiles builds the whole array before Where filters it, so an error
                            // reading the folder adds no prefetch file at all, and the catch lets
                            // the scan go on.
                            try
                            {
                                List<string> paths = new List<string>();
                                paths.Add(@"C:\Windows\Prefetch");
                                foreach (string d1 in paths)
                                {
                                    foreach (string d4 in Directory.GetFiles(d1, "*.*", SearchOption.AllDirectories).Where(s => s.EndsWith(".pf")))
                                    {
                                        Files p = new Files() { path = d4, isChecked = true, icon = "Images/Advanced.png" };
                                        foundFiles.Add(p);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                        if (name == "IIS Log Files")
                        {
                            List<string> paths = new List<string>();
                            paths.Add(@"C:\Windows\System32\LogFiles");
                            paths.Add(@"C:\inetpub\logs\LogFiles\W3SVC1");
                            foreach (string d1 in paths.Where(Directory.Exists))
                            {
                                // Keeps names ending in ".etl", ".log" or ".xml", or ending in
                                // "005" or "006" with no dot required. Each existing root is
                                // searched at all depths.
                                foreach (string d4 in Directory.GetFiles(d1, "*.*", SearchOption.AllDirectories).Where(s => s.EndsWith(".etl") || s.EndsWith(".log") || s.EndsWith(".xml") || s.EndsWith("005") || s.EndsWith("006")))
                                {
                                    Files p = new Files() { path = d4, isChecked = true, icon = "Images/Advanced.png" };
                                    foundFiles.Add(p);
                                }
                            }
                        }
                    }
                }
                // Listbox now shows the new results. Each Files row's isChecked is what clean
                // reads later to decide what to delete.
                Listbox.ItemsSource = foundFiles;
                // The cleaner button is shown once something is found and is not hidden again
                // here, so it stays visible after a later empty scan.
                if (Listbox.Items.Count > 0)
                {
                    btnRunCleaner.Visibility = Visibility.Visible;
                }
                // count goes back to 0 and the bar and text show 0% again, ready for the next
                // start.
                count = 0;
                PBar.Value = count;
                percent.Text = Convert.ToString(count) + "%";
            }
        }

        /// <summary>
        /// Replaces Listbox's content with the files directly in strFolder and in each direct
        /// subfolder, all unticked, so clean would delete none of them unless they are ticked.
        /// Nothing is removed from disk here, and a missing folder throws.
        /// </summary>
        private void DeleteFilesRecursive(string strFolder, string name)
        {
            List<Files> folder = new List<Files>();
            foreach (string dir in System.IO.Directory.GetDirectories(strFolder))
            {
                foreach (string filepath in System.IO.Directory.GetFiles(dir))
                {
                    Files p = new Files() { path = filepath, isChecked = false, icon = "Images/Google Chrome.png" };
                    folder.Add(p);
                }
            }
            foreach (string filepath in System.IO.Directory.GetFiles(strFolder))
            {
                Files p = new Files() { path = filepath, isChecked = false, icon = "Images/Google Chrome.png" };
                folder.Add(p);
            }
            Listbox.ItemsSource = folder;
        }
        /// <summary>
        /// Copies each softwarelist row into Multimedia as a Windows Forms ListViewItem, then reads
        /// every item's name back from its text. It sorts the recognised names into LstBrowser,
        /// MultimediaList and applications, and ends by building the tree. Multimedia is not
        /// cleared, so a second call reads the earlier items as well and adds their names again.
        /// </summary>
        public void getinfo(DataTable softwarelist)
        {
            if (softwarelist.Rows.Count > 0)
            {
                for (int i = 0; i < softwarelist.Rows.Count; i++)
                {
                    DataRow dr = softwarelist.Rows[i];
                    ListViewItem lvi = new System.Windows.Forms.ListViewItem(dr["Name"].ToString(), dr["Path"].ToString());
                    lvi.SubItems.Add(dr["Name"].ToString());
                    lvi.SubItems.Add(dr["Path"].ToString());
                    Multimedia.Items.Add(lvi);
                }
            }
            if (Multimedia.Items.Count > 0)
            {
                for (int j = 0; j < Multimedia.Items.Count; j++)
                {
                    // ListViewItem.ToString gives text of the form "ListViewItem: {name}", so the
                    // text between the first "{" and the next "}" is the program name; for
                    // example, "ListViewItem: {Tool 2.0}" gives "Tool 2.0". An item with no "{"
                    // makes openParts[1] throw.
                    String[] openParts = Multimedia.Items[j].ToString().Split('{');
                    String text = openParts[1];
                    String[] closeParts = text.Split(new Char[] { '}' });
                    String title = closeParts[0];
                    // Matching on the first word lets versioned names match. "Mozilla Firefox
                    // (x64 en-US)" gives "Mozilla", and "Notepad++ (64-bit x64)" gives
                    // "Notepad++".
                    String[] words = title.Split(' ');
                    String firstWord = words[0];
                    // Two browser entries need the exact full title, while any title whose first
                    // word is the one tested maps to its label. The short labels added here are
                    // what Treeviews joins with " Cache" and the other suffixes to name the
                    // browser's child nodes.
                    if (title == "Google Chrome" || firstWord == "Mozilla" || title == "Opera")
                    {
                        if (title == "Google Chrome")
                        {
                            LstBrowser.Items.Add("Chrome");
                        }
                        else if (firstWord == "Mozilla")
                        {
                            LstBrowser.Items.Add("Mozilla");
                        }
                        else if (title == "Opera")
                        {
                            LstBrowser.Items.Add("Opera Mini");
                        }
                    }
                    // Players must match the full title exactly.
                    if (title == "VLC media player" || title == "Windows Media Player")
                    {
                        MultimediaList.Items.Add(title);
                    }
                    // Names matched by first word are added as that word, so versioned titles give
                    // one stable label, while the two exact-title matches are added in full. The
                    // tick handler later compares these labels with softwarelist rows in the same
                    // two ways.
                    if (firstWord == "WinRAR" || firstWord == "WhatsApp" || firstWord == "Notepad++" || title == "Adobe Acrobat Reader DC" || title == "Microsoft OneDrive")
                    {
                        if (firstWord == "WinRAR" || firstWord == "WhatsApp" || firstWord == "Notepad++")
                        {
                            applications.Items.Add(firstWord);
                        }
                        else if (title == "Adobe Acrobat Reader DC" || title == "Microsoft OneDrive")
                        {
                            applications.Items.Add(title);
                        }
                    }
                }
            }
            // The tree is rebuilt from the three lists as they now stand.
            Treeviews();
        }

        private void trvPersons_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (trvPersons.SelectedItem != null)
            {
            }
        }
        /// <summary>
        /// Returns a new fixed list of three lower-case process names on each call; nothing is
        /// looked up.
        /// </summary>
        public List<String> GetBrowsers()
        {
            return new List<string> { "chrome", "msedge", "firefox" };
        }
        /// <summary>
        /// Queues the label of a ticked tree checkbox in lstScanfile. The label is the first
        /// TextBlock found under the checkbox's parent StackPanel, so the item template must keep
        /// that layout. For the labels of the two browsers tested, a running process of that
        /// browser brings up a modal warning first, and for the second browser its windowed
        /// processes are then killed. In every case the label is queued, and nothing checks whether
        /// it is already there.
        /// </summary>
        public void CheckBox_Checked(object sender, RoutedEventArgs e)
        {

            CheckBox chk = sender as CheckBox;

            // Retrieve the parent object (is a StackPanel object)
            StackPanel spParent = chk.Parent as StackPanel;

            // Retrieve lbl reference
            TextBlock label = FindVisualChild<TextBlock>(spParent);
            bool isChecked = chk.IsChecked ?? false;
            if (isChecked)
            {
                if (label.Text == "Chrome Cache" || label.Text == "Chrome History" || label.Text == "Chrome Cookies" || label.Text == "Chrome Download History")
                {
                    Process[] processes = Process.GetProcesses();
                    bool isOpened = false;
                    foreach (Process p in processes)
                    {
                        if ("chrome" == p.ProcessName)
                        {
                            isOpened = true;
                            break;
                        }
                    }
                    // The warning depends only on whether a process with this name exists. The
                    // label is queued after the dialog closes, whatever the user did.
                    Process[] chrome = Process.GetProcessesByName("chrome");
                    if (chrome.Length > 0)
                    {
                        string lblName = "WARNING about\"Google Chrome\"";
                        string lblName1 = "Applications use in another process please close Google Chrome. ";
                        Displaymessage warning = new Displaymessage(lblName, lblName1);
                        warning.ShowDialog();
                        Process[] thisProcess = Process.GetProcesses();
                        foreach (Process process in thisProcess)
                        {
                            if (process.MainWindowTitle != "")
                            {
                                string processName = process.ProcessName.ToLower();
                                if (processName == "chrome")
                                {
                                  
                                }
                            }
                        }
                        lstScanfile.Items.Add(label.Text);
                    }
                    else
                    {
                        lstScanfile.Items.Add(label.Text);
                    }
                }
                else if (label.Text == "Mozilla Cache" || label.Text == "Mozilla History")
                {
                    // When such a process is running, the warning is shown and then every process
                    // of that name with a non-empty main window title is killed without a further
                    // prompt. Processes without a window title keep running.
                    Process[] processes = Process.GetProcessesByName("firefox");
                    if (processes.Length > 0)
                    {
                        string lblName = "WARNING about\"Mozilla Firefox\"";
                        string lblName1 = "Applications use in another process please close Mozilla Firefox. ";
                        Displaymessage warning = new Displaymessage(lblName, lblName1);
                        warning.ShowDialog();
                        Process[] thisProcess = Process.GetProcesses();
                        foreach (Process process in thisProcess)
                        {
                            if (process.MainWindowTitle != "")
                            {
                                string processName = process.ProcessName.ToLower();
                                if (processName == "firefox")
                                {
                                    process.Kill();
                                }
                            }
                        }
                        lstScanfile.Items.Add(label.Text);
                    }
                    else
                    {
                        lstScanfile.Items.Add(label.Text);
                    }
                }
                else
                {
                    lstScanfile.Items.Add(label.Text);
                }

            }
        }
        /// <summary>
        /// Depth-first search of the visual tree. Each child is tested before its own children, so
        /// the first T in that order is returned, or null when there is none.
        /// </summary>
        private static T FindVisualChild<T>(DependencyObject obj)
        where T : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);

                if (child != null && child is T) return (T)child;

                T childOfChild = FindVisualChild<T>(child);
                if (childOfChild != null) return childOfChild;
            }
            return null;
        }

        /// <summary>
        /// Removes the label from lstScanfile when its checkbox is cleared. ItemCollection.Remove
        /// drops only the first equal entry, so a label queued twice stays queued once.
        /// </summary>
        private void checkedcheckbox_Unchecked(object sender, RoutedEventArgs e)
        {
            CheckBox chk = sender as CheckBox;

            // Retrieve the parent object (is a StackPanel object)
            StackPanel spParent = chk.Parent as StackPanel;

            // Retrieve lbl reference
            TextBlock label = FindVisualChild<TextBlock>(spParent);
            bool isChecked = chk.IsChecked ?? false;
            if (!isChecked)
            {
                lstScanfile.Items.Remove(label.Text);

            }
        }
        /// <summary>
        /// Same label lookup as CheckBox_Checked. The prefetch label first shows a modal notice and
        /// is then queued like any other, and nothing prevents queuing a label twice.
        /// </summary>
        private void windowscheckbox_Checked(object sender, RoutedEventArgs e)
        {

            CheckBox chk = sender as CheckBox;

            // Retrieve the parent object (is a StackPanel object)
            StackPanel spParent = chk.Parent as StackPanel;

            // Retrieve lbl reference
            TextBlock label = FindVisualChild<TextBlock>(spParent);
            bool isChecked = chk.IsChecked ?? false;
            if (isChecked)
            {

                if (label.Text == "Old Prefetch Data")
                {
                    string lblName = "WARNING about 'Old Prefetch data'  cleaning rule";
                    string lblName1 = "Applications that you do not use frequently will take slightly longer to open the next time you use them";
                    Displaymessage info = new Displaymessage(lblName, lblName1);
                    info.ShowDialog();
                    lstScanfile.Items.Add(label.Text);
                }
                else
                {
                    lstScanfile.Items.Add(label.Text);
                }
            }
        }
        /// <summary>
        /// Mirror of windowscheckbox_Checked. Removal follows the same first-match rule as
        /// checkedcheckbox_Unchecked.
        /// </summary>
        private void windowscheckbox_Unchecked(object sender, RoutedEventArgs e)
        {
            CheckBox chk = sender as CheckBox;

            // Retrieve the parent object (is a StackPanel object)
            StackPanel spParent = chk.Parent as StackPanel;

            // Retrieve lbl reference
            TextBlock label = FindVisualChild<TextBlock>(spParent);
            bool isChecked = chk.IsChecked ?? false;
            if (!isChecked)
            {
                lstScanfile.Items.Remove(label.Text);

            }
        }
        /// <summary>
        /// Deletion goes through the licence check. When that check fails, nothing is deleted and
        /// no message is shown.
        /// </summary>
        private void btnRunCleaner_Click(object sender, RoutedEventArgs e)
        {
            checkregistery();
        }
        /// <summary>
        /// Reads Activation.xml into a DataSet and looks only at the first row of the first table.
        /// clean runs when that row's Date is non-empty, IsUsed is "1" and validdate is "OTP". It
        /// also runs when validdate is "YYYY" or "MM" and Date plus one year or one month is not
        /// yet past. Other cases set IsReg to 0, or leave it as it was for an unknown validdate,
        /// and delete nothing.
        /// </summary>
        protected void checkregistery()
        {
            String filepath = AppDomain.CurrentDomain.BaseDirectory + "Activation.xml";
            DataSet PdfDs = new DataSet();
            XmlReaderSettings settings = new XmlReaderSettings();
            // DTDs are ignored and no resolver is set, so reading fetches nothing outside the
            // file.
            settings.DtdProcessing = DtdProcessing.Ignore;
            settings.XmlResolver = null;
            using (XmlReader reader = XmlReader.Create(filepath, settings))
            {
                PdfDs.ReadXml(reader);
            }
            // An empty first table skips everything, so IsReg keeps its earlier value.
            if (PdfDs.Tables[0].Rows.Count > 0)
            {
                string strDate = PdfDs.Tables[0].Rows[0]["Date"].ToString();
                // The row counts only when both fields pass. A Date of empty text or an IsUsed
                // other than "1" sets IsReg to 0.
                if (strDate != "" && PdfDs.Tables[0].Rows[0]["IsUsed"].ToString() == "1")
                {
                    tDate = PdfDs.Tables[0].Rows[0]["Date"].ToString();
                    offlineversion = PdfDs.Tables[0].Rows[0]["version"].ToString();
                    valid = PdfDs.Tables[0].Rows[0]["validdate"].ToString();
                    if (valid == "OTP")
                    {
                        IsReg = 1;
                        clean();
                    }
                    else
                    {
                        if (valid == "YYYY")
                        {
                            // Convert.ToDateTime parses tDate with the current culture, so the
                            // stored text must be in that culture's format or this throws. The
                            // licence lasts until the same instant one year later, and cleaning is
                            // allowed while that moment is now or later.
                            Dates = Convert.ToDateTime(tDate).AddYears(1);
                            if (Dates >= DateTime.Now)
                            {
                                IsReg = 1;
                                clean();
                            }
                            else
                            {
                                IsReg = 0;
                            }
                        }
                        else if (valid == "MM")
                        {
                            // AddMonths keeps the day where it can and clamps it otherwise; for
                            // example, the 31st plus one month in a 30-day month gives the 30th.
                            Dates = Convert.ToDateTime(tDate).AddMonths(1);
                            if (Dates >= DateTime.Now)
                            {
                                IsReg = 1;
                                clean();
                            }
                            else
                            {
                                IsReg = 0;
                            }
                        }
                    }
                }
                else
                {
                    IsReg = 0;
                }
            }
        }
        /// <summary>
        /// Deletes the path of each ticked row in Listbox (isChecked true), one file at a time. A
        /// row that is unticked, by the user or by the scan, is left on disk.
        /// </summary>
        protected void clean()
        {
            if (Listbox.Items.Count > 0)
            {
                // Each delete has its own catch, so a locked or protected file is skipped and the
                // loop goes on. File.Delete does not throw for a file that no longer exists, so a
                // row whose file is already gone is passed over quietly.
                foreach (Files item in Listbox.Items)
                {
                    try
                    {
                        if (item.isChecked)
                        {
                            System.IO.File.Delete(item.path);
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
                // Clearing ItemsSource empties Listbox, so a second cleaner click without a new
                // scan shows the no-data message.
                Listbox.ItemsSource = null;
                windowlist.ItemsSource = null;
                lstScanfile.ItemsSource = null;
            }
            else
            {
                String Message = "No Data Found.";
                String MessageSub = "Please try another time no data found in the list.";
                Displaymessage info = new Displaymessage(Message, MessageSub);
                info.ShowDialog();
            }
        }

        /// <summary>
        /// Loads programs the first time the tab is selected, and later selections find rows in
        /// softwarelist and do nothing. If no program had a DisplayName, the table stays empty and
        /// the load runs again on the next selection.
        /// </summary>
        private void TabItem_Selected(object sender, RoutedEventArgs e)
        {
            if (softwarelist.Rows.Count < 1)
            {
                GetInstalledPrograms();
                getinfo(softwarelist);
            }
        }
    }
}
