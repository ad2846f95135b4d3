using System;
using System.Text;
using System.IO;
using System.Data.SqlClient;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using System.Xml;
using Color = System.Drawing.Color;
using System.Net.Mail;
using System.Net;
using System.Management;
using System.Diagnostics;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Animation;

namespace branora
{
    /// <summary>
    /// Interaction logic for Home.xaml
    /// </summary>
    public partial class Home : UserControl
    {
        DispatcherTimer dpTimer;
        SqlConnection con = new SqlConnection("server=203.0.113.10;User ID=DB_USER_PLACEHOLDER;password=DB_PASSWORD_PLACEHOLDER;database=CRM");
        List<Filecounter> counter = new List<Filecounter>();
        /// <summary>
        /// Items removed from the Recycle Bin by cleanrecycle.
        /// </summary>
        int deletedFiles = 0, deletedFolders = 0;
        private string CPU;
        private string Ram;
        private string Graphics;
        string Wininfo;
        public string frm;
        public DateTime dtBootTime;
        /// <summary>
        /// Progress in percent for the analysis bar. Each timer tick adds one and the tick that
        /// reaches 100 resets it to 0.
        /// </summary>
        int count = 0;
        
        DataTable dts = new DataTable();
        public Home()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Flags read from Scheduling.xml, where 1 means enabled.
        /// </summary>
        int clean, auto, firewal,resto,windefe;
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            Getwindowinfo();
            GetCPUinfo();
            GetRaminfo();
            GetGraphicsinfo();
            txtname.Text = "Welcome (" + Environment.MachineName + ")";
            // GetGraphicsinfo must run before this line. AppendLine ends every name with "\r\n", so
            // splitting on '\n' leaves a trailing '\r' on each name and an empty last element.
            // The first controller's name is at [0]; with no video controller it is empty.
            string[] splitgraphics = Graphics.Split('\n');
            Graphics = splitgraphics[0];

            getbootuptime();

            String path = AppDomain.CurrentDomain.BaseDirectory + "Scheduling.xml";

            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNodeList nodeList = doc.SelectNodes("Record/Code");
            // If the file holds several Code elements, the last one's values win. A missing child
            // node makes SelectSingleNode return null and the InnerText access throw.
            foreach (XmlElement element in nodeList)
            {
                clean = Convert.ToInt32(element.SelectSingleNode("Cleanrecyclebin").InnerText);
                auto = Convert.ToInt32(element.SelectSingleNode("Autostartbranora").InnerText);
                resto = Convert.ToInt32(element.SelectSingleNode("systemRestore").InnerText);
                windefe = Convert.ToInt32(element.SelectSingleNode("windowdefender").InnerText);
            }
            // Ticking raises Checked, which saves the same flag again.
            box2.IsChecked = clean == 1;
            box4.IsChecked = auto == 1;
            doc.Save(path);

            // The bin is emptied on every load while the saved flag is 1, not only on a schedule.
            if (clean == 1)
            {
                cleanrecycle();
            }
        }
        protected void img()
        {
            if (IsConnectedToInternet())
            {
            }
        }

        public static bool IsConnectedToInternet()
        {
            // Reachability is judged only by whether one web request opens. Any exception counts
            // as offline.
            try
            {
                using (WebClient webClient = new WebClient())
                {
                    using (webClient.OpenRead("http://www.lanbevik.com"))
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        protected void cleanrecycle()
        {
            Shell32.Shell shell = new Shell32.Shell();
            // Shell special folder 10 is the Recycle Bin (ssfBITBUCKET).
            Shell32.Folder recycleBin = shell.NameSpace(10);
            Shell32.FolderItems items = recycleBin.Items();
            // Items are indexed from 0 to Count - 1 against the collection read once above.
            for (int i = 0; i < items.Count; i++)
            {
                try
                {
                    Shell32.FolderItem item = items.Item(i);
                    string name = recycleBin.GetDetailsOf(item, 0);
                    string originalLocation = recycleBin.GetDetailsOf(item, 1);
                    string dateDeleted = recycleBin.GetDetailsOf(item, 2);
                    // item.Path is the entry's location inside the bin store, so deleting it
                    // removes the entry from the bin.
                    if (item.IsFolder)
                    {
                        Directory.Delete(item.Path, true);
                        deletedFolders++;
                    }
                    else
                    {
                        File.Delete(item.Path);
                        deletedFiles++;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        protected void getbootuptime()
        {
            // Primary = 'true' limits the query to the running operating system. DMTF text such as
            // "yyyymmddHHMMSS.mmmmmm+UUU" is converted to a local DateTime below.
            SelectQuery query = new SelectQuery("SELECT LastBootUpTime FROM Win32_OperatingSystem WHERE Primary = 'true'");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);
            foreach (ManagementObject process in searcher.Get())
            {
                dtBootTime = ManagementDateTimeConverter.ToDateTime(process.Properties["LastBootUpTime"].Value.ToString());
            }
        }
        public void Getwindowinfo()
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT Caption FROM Win32_OperatingSystem");
            foreach (ManagementObject os in searcher.Get())
            {
                Wininfo = os["Caption"].ToString();
                // Only the first instance's Caption is kept.
                break; // Get only the first item
            }
        }
        /// <summary>
        /// CPU name
        /// </summary>
        public void GetCPUinfo()
        {
            SelectQuery CPUQuery = new SelectQuery("Win32_Processor");
            ManagementObjectSearcher mgmtCPUSearcher = new ManagementObjectSearcher(CPUQuery);
            ManagementObjectCollection mgmtCPUObjectCol = mgmtCPUSearcher.Get();
            StringBuilder CPUInfo = new StringBuilder();
            foreach (ManagementObject mgmtObject in mgmtCPUObjectCol)
            {
                CPUInfo.AppendLine(string.Format((string)mgmtObject["Name"]));

            }
            CPU = CPUInfo.ToString();
        }

        /// <summary>
        /// Get installed Ram
        /// </summary>
        private void GetRaminfo()
        {
            ManagementClass computerSystem = new ManagementClass("Win32_ComputerSystem");
            ManagementObjectCollection results = computerSystem.GetInstances();
            foreach (ManagementObject result in results)
            {
                // Whole megabytes: 17,179,869,184 bytes / 1,048,576 = 16384.
                double megabytes = Math.Round(Convert.ToDouble(result.Properties["TotalPhysicalMemory"].Value) / 1048576, 0);
                // Megabytes to gigabytes, rounded to the nearest whole number. 16384 / 1024 = 16,
                // which gives "16", and 8192 gives 8, which gives "8.0". Math.Round uses banker's
                // rounding, so 14.5 becomes 14.
                double gigabytes = Math.Round(megabytes / 1024);
                // Only single-digit sizes get the ".0" suffix.
                if (gigabytes < 10)
                {
                    Ram = Convert.ToString(gigabytes) + ".0";
                }
                else
                {
                    Ram = Convert.ToString(gigabytes);
                }
            }
        }

        /// <summary>
        /// Platform/Graphics/VideoControllers
        /// </summary>
        private void GetGraphicsinfo()
        {
            SelectQuery GRPQuery = new SelectQuery("Win32_VideoController");
            ManagementObjectSearcher mgmtGRPSearcher = new ManagementObjectSearcher(GRPQuery);
            ManagementObjectCollection mgmtGRPObjectCol = mgmtGRPSearcher.Get();
            StringBuilder GRPInfo = new StringBuilder();
            foreach (ManagementObject mgmtObject in mgmtGRPObjectCol)
            {
                GRPInfo.AppendLine(string.Format((string)mgmtObject["Name"]));

            }
            Graphics = GRPInfo.ToString();
        }

        private void ToggleButton_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                Process proc = new Process();
                proc.StartInfo.Arguments = "Firewall set opmode enable";
                proc.StartInfo.FileName = @"netsh.exe";
                proc.StartInfo.UseShellExecute = false;
                proc.StartInfo.RedirectStandardOutput = true;
                proc.StartInfo.CreateNoWindow = true;
                proc.Start();
                // WaitForExit blocks the UI thread until netsh finishes, so the stored flag is
                // written only after the command has run.
                proc.WaitForExit();

                String path = AppDomain.CurrentDomain.BaseDirectory + "Scheduling.xml";

                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                XmlNodeList nodeList = doc.SelectNodes("Record/Code");
                foreach (XmlElement element in nodeList)
                {
                    element.SelectSingleNode("firewall").InnerText = "1";
                }
                doc.Save(path);
            }
            catch (Exception ex)
            {

            }

        }

        private void ToggleButton_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                Process proc = new Process();
                proc.StartInfo.Arguments = "Firewall set opmode disable";
                proc.StartInfo.FileName = @"netsh.exe";
                proc.StartInfo.UseShellExecute = false;
                proc.StartInfo.RedirectStandardOutput = true;
                proc.StartInfo.CreateNoWindow = true;
                proc.Start();
                proc.WaitForExit();

                String path = AppDomain.CurrentDomain.BaseDirectory + "Scheduling.xml";

                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                XmlNodeList nodeList = doc.SelectNodes("Record/Code");
                foreach (XmlElement element in nodeList)
                {
                    element.SelectSingleNode("firewall").InnerText = "0";
                }
                doc.Save(path);
            }
            catch (Exception ex)
            {

            }

        }

        private void sysrestore_Checked(object sender, RoutedEventArgs e)
        {
            RegistryKey lm = Registry.LocalMachine;

            // OpenSubKey returns null if the key is absent, and the next line then throws. No
            // catch surrounds this handler.
            RegistryKey sysStore = lm.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion\SystemRestore");
            string val = sysStore.GetValue("RPSessionInterval").ToString();
            // "1" is tested before "0", so a value containing both digits, such as "10", counts as
            // enabled. While it is off, System Restore is turned on. Systemrestore in the XML is
            // then written 1, unless turning it on failed.
            if (val.Contains("1"))
            {
                Message.ShowBox("RestoreEnable");
            }
            else if (val.Contains("0"))
            {
                // SystemRestore.Enable with "" turns monitoring on for every drive; it answers 0
                // when it succeeds.
                object result = new ManagementClass(@"root\default", "SystemRestore", null).InvokeMethod("Enable", new object[] { "" });
                if (Convert.ToUInt32(result) != 0)
                {
                    Message.ShowBox("RestoreDisabled");
                    return;
                }
                Message.ShowBox("RestoreEnable");
            }
            String path = AppDomain.CurrentDomain.BaseDirectory + "Scheduling.xml";

            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNodeList nodeList = doc.SelectNodes("Record/Code");
            foreach (XmlElement element in nodeList)
            {
                element.SelectSingleNode("systemRestore").InnerText = "1";
            }
            doc.Save(path);    
        }

        private void sysrestore_Unchecked(object sender, RoutedEventArgs e)
        {
            RegistryKey lm = Registry.LocalMachine;

            RegistryKey sysStore = lm.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion\SystemRestore");
            string val = sysStore.GetValue("RPSessionInterval").ToString();
            // While it is on, System Restore is turned off, and Systemrestore in the XML is then
            // written 0, unless turning it off failed.
            if (val.Contains("1"))
            {
                object result = new ManagementClass(@"root\default", "SystemRestore", null).InvokeMethod("Disable", new object[] { "" });
                if (Convert.ToUInt32(result) != 0)
                {
                    Message.ShowBox("RestoreEnable");
                    return;
                }
                Message.ShowBox("RestoreDisabled");
            }
            else if (val.Contains("0"))
            {
                Message.ShowBox("RestoreDisabled");
            }
            String path = AppDomain.CurrentDomain.BaseDirectory + "Scheduling.xml";

            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNodeList nodeList = doc.SelectNodes("Record/Code");
            foreach (XmlElement element in nodeList)
            {
                element.SelectSingleNode("systemRestore").InnerText = "0";
            }
            doc.Save(path);
        }

        private void windefender_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                Process proc = new Process();
                // Turns on Windows Defender's real-time protection through its PowerShell module.
                // The stored key is windowdefender.
                proc.StartInfo.Arguments = "-NoProfile -Command Set-MpPreference -DisableRealtimeMonitoring $false";
                proc.StartInfo.FileName = @"powershell.exe";
                proc.StartInfo.UseShellExecute = false;
                proc.StartInfo.RedirectStandardOutput = true;
                proc.StartInfo.CreateNoWindow = true;
                proc.Start();
                proc.WaitForExit();

                String path = AppDomain.CurrentDomain.BaseDirectory + "Scheduling.xml";

                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                XmlNodeList nodeList = doc.SelectNodes("Record/Code");
                foreach (XmlElement element in nodeList)
                {
                    element.SelectSingleNode("windowdefender").InnerText = "1";
                }
                doc.Save(path);
            }
            catch (Exception ex)
            {

            }
        }

        private void windefender_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                Process proc = new Process();
                proc.StartInfo.Arguments = "-NoProfile -Command Set-MpPreference -DisableRealtimeMonitoring $true";
                proc.StartInfo.FileName = @"powershell.exe";
                proc.StartInfo.UseShellExecute = false;
                proc.StartInfo.RedirectStandardOutput = true;
                proc.StartInfo.CreateNoWindow = true;
                proc.Start();
                proc.WaitForExit();

                String path = AppDomain.CurrentDomain.BaseDirectory + "Scheduling.xml";

                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                XmlNodeList nodeList = doc.SelectNodes("Record/Code");
                foreach (XmlElement element in nodeList)
                {
                    element.SelectSingleNode("windowdefender").InnerText = "0";
                }
                doc.Save(path);
            }
            catch (Exception ex)
            {

            }
        }
        private void box4_Checked(object sender, RoutedEventArgs e)
        {
            SetStartup();

            String path = AppDomain.CurrentDomain.BaseDirectory + "Scheduling.xml";

            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNodeList nodeList = doc.SelectNodes("Record/Code");
            foreach (XmlElement element in nodeList)
            {
                element.SelectSingleNode("Autostartbranora").InnerText = "1";
            }
            doc.Save(path);
        }

        private void SetStartup()
        {

            // Opened writable. Windows starts every value under this Run key at user logon.
            RegistryKey rk = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
            // The value name "branora" must match the one SetEndStartup deletes.
            rk.SetValue("branora", System.Windows.Forms.Application.ExecutablePath);
            rk.Close();
        }

        private void box2_Checked(object sender, RoutedEventArgs e)
        {
            String path = AppDomain.CurrentDomain.BaseDirectory + "Scheduling.xml";

            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNodeList nodeList = doc.SelectNodes("Record/Code");
            foreach (XmlElement element in nodeList)
            {
                element.SelectSingleNode("Cleanrecyclebin").InnerText = "1";
            }
            doc.Save(path);
        }

        private void box2_Unchecked(object sender, RoutedEventArgs e)
        {
            String path = AppDomain.CurrentDomain.BaseDirectory + "Scheduling.xml";

            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNodeList nodeList = doc.SelectNodes("Record/Code");
            foreach (XmlElement element in nodeList)
            {
                element.SelectSingleNode("Cleanrecyclebin").InnerText = "0";
            }
            doc.Save(path);
        }

        private void box4_Unchecked(object sender, RoutedEventArgs e)
        {
            SetEndStartup();

            String path = AppDomain.CurrentDomain.BaseDirectory + "Scheduling.xml";

            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNodeList nodeList = doc.SelectNodes("Record/Code");
            foreach (XmlElement element in nodeList)
            {
                element.SelectSingleNode("Autostartbranora").InnerText = "0";
            }
            doc.Save(path);
        }

        private void SetEndStartup()
        {
            RegistryKey rk = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
            // With false, no exception is raised when the value is already absent.
            rk.DeleteValue("branora", false);
            rk.Close();
        }

        private void btnAnalyze_Click(object sender, RoutedEventArgs e)
        {
            count = 0;
            PBar.Visibility = Visibility.Visible;
            percent.Visibility = Visibility.Visible;
            // Each click stops the timer of an earlier click, then creates and starts a new one. At
            // 100 ms per tick, the bar reaches 100% after about ten seconds.
            if (dpTimer != null) dpTimer.Stop();
            dpTimer = new DispatcherTimer();
            dpTimer.Tick += new EventHandler(dispatcherTimer_Tick);
            dpTimer.Interval = TimeSpan.FromMilliseconds(100);
            dpTimer.Start();
        }

        internal static bool CheckIfAnyBrowserIsRunning()
        {
            bool BrowserIsRunning = false;

            // Search for browser processes
            foreach (string bLocationString in GetBrowsers())
            {
                // GetProcessesByName takes the name without ".exe".
                var browserProcesses = Process.GetProcessesByName(bLocationString);
                if (browserProcesses.Length > 0)
                {
                    // Check if it's window showing
                    if (browserProcesses.Any(x => x.MainWindowHandle != IntPtr.Zero))
                    {
                        BrowserIsRunning = true;
                    }
                }
            }

            return BrowserIsRunning;
        }

        internal static List<string> GetBrowsers()
        {
            // add publicly known browser processor names
            return new List<string>() { "chrome", "msedge", "firefox", "opera", "safari" };
        }

        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                count++;
                PBar.Value = count;
                percent.Text = Convert.ToString(count) + "%";

                // The browser check runs once, when the bar reaches 100.
                if (count == 100)
                {
                    count = 0;

                    bool BrowserIsRunning = false;

                    // Search for browser processes
                    foreach (string bLocationString in GetBrowsers())
                    {
                        var browserProcesses = Process.GetProcessesByName(bLocationString);
                        if (browserProcesses.Length > 0)
                        {
                            // Check if it's window showing
                            if (browserProcesses.Any(x => x.MainWindowHandle != IntPtr.Zero))
                            {
                                BrowserIsRunning = true;
                            }
                        }
                    }

                    if (BrowserIsRunning)
                    {
                        // The timer is stopped before the dialog opens, so no further ticks run
                        // while it is shown.
                        dpTimer.Stop();
                        PBar.Visibility = Visibility.Hidden;
                        percent.Visibility = Visibility.Hidden;
                        string strviewlog1 = BrowserBox.ShowBox("update");
                        // Any answer other than "1" leaves this screen in place with the bar
                        // hidden. Analyze must be clicked again.
                        if (strviewlog1 == "1")
                        {
                            subhome tools = new subhome();
                            (this.Parent as Panel).Children.Add(tools);
                            (this.Parent as Panel).Children.Remove(this);
                        }
                    }
                    else
                    {

                        dpTimer.Stop();
                        PBar.Visibility = Visibility.Hidden;
                        percent.Visibility = Visibility.Hidden;
                        subhome tools = new subhome();
                        (this.Parent as Panel).Children.Add(tools);
                        (this.Parent as Panel).Children.Remove(this);
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void btnRunCleaner_Click(object sender, RoutedEventArgs e)
        {
            pcinfo info = new pcinfo();
            info.Show();
        }
        private int currentElement = 0;

        private void Left_Click(object sender, RoutedEventArgs e)
        {
            // currentElement stays within 0..2. Left moves forward and Right moves back.
            if (currentElement < 2)
            {
                currentElement++;
                AnimateCarousel();
            }
        }

        private void Right_Click(object sender, RoutedEventArgs e)
        {
            if (currentElement > 0)
            {
                currentElement--;
                AnimateCarousel();
            }
        }

        private void AnimateCarousel()
        {
            // Requires a "CarouselStoryboard" resource whose first child is a DoubleAnimation.
            var storyboard = this.Resources["CarouselStoryboard"] as Storyboard;
            var animation = storyboard.Children.First() as DoubleAnimation;
            // Slides one control width per element. With Width 800 and element 2, the target is
            // -1600.
            animation.To = -this.Width * currentElement;
            storyboard.Begin();
        }
    }
}
