using System;
using System.Windows;
using System.Windows.Input;
using System.Management;

namespace branora
{
    public partial class pcinfo : Window
    {
        string CPU;
        string Ram;
        string Graphics;
        string Wininfo;
        public string frm;
        string HDD;
        double size;
        double sizebyte;
        double sizekb;
        double sizemb;
        double sizeGB;
        int sizetb;
        double roundedSize;

        public pcinfo()
        {
            InitializeComponent();
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }

        private void close_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// All WMI queries run on the UI thread before the labels are filled, so the window does
        /// not respond until they finish. GetCPUinfo fills CPU and GetRaminfo fills Ram, and each
        /// must run before its value is copied below.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Getwindowinfo();
            GetCPUinfo();
            GetRaminfo();
            GetGraphicsinfo();
            hdd();
            txtpcname.Text = System.Environment.MachineName;
            txtwindow.Text = Wininfo;
            txtProcessor.Text = CPU;
            txtram.Text = Ram + "GB";
            txthdd.Text = HDD;
        }
        public void Getwindowinfo()
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT Caption FROM Win32_OperatingSystem");
            foreach (ManagementObject info in searcher.Get())
            {
                // Only the first operating system instance is used.
                Wininfo = info["Caption"].ToString();
                break;
            }
        }
        public void GetCPUinfo()
        {
            SelectQuery query = new SelectQuery("Win32_Processor");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);
            ManagementObjectCollection info = searcher.Get();
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            // Adds one line per processor instance, so the text ends with a newline and the label
            // wraps.
            foreach (ManagementObject data in info)
                result.AppendLine(String.Format((string)data["Name"]));
            CPU = result.ToString();
        }
        private void GetRaminfo()
        {
            ManagementClass computerSystem = new ManagementClass("Win32_ComputerSystem");
            ManagementObjectCollection results = computerSystem.GetInstances();
            foreach (ManagementObject result in results)
            {
                // TotalPhysicalMemory is in bytes. For example, 8,589,934,592 / 1,048,576 = 8192
                // MB, and 8192 / 1024 = 8, which is shown as "8.0GB". With several instances, the
                // last one wins.
                double megabytes = Math.Round(Convert.ToDouble(result.Properties["TotalPhysicalMemory"].Value) / 1048576, 0);
                double gigabytes = Math.Round(megabytes / 1024);
                // ".0" is added only below 10, so 8 becomes "8.0" while 16 stays "16".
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
        private void GetGraphicsinfo()
        {
            SelectQuery query = new SelectQuery("Win32_VideoController");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);
            ManagementObjectCollection info = searcher.Get();
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            foreach (ManagementObject data in info)
                result.AppendLine(String.Format((string)data["Name"]));
            Graphics = result.ToString();
        }

        private void hdd()
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_DiskDrive");
            // Only the size of the last drive returned is kept. A null Size converts to 0.
            foreach (ManagementObject wmi_HD in searcher.Get())
            {
                System.Console.WriteLine("Name:{0}", wmi_HD["Name"]);
                size = Convert.ToDouble(wmi_HD["Size"]);
            }
            // Each larger unit applies only once the smaller value exceeds 1024. For example,
            // 500,107,862,016 bytes gives 488,386,584 KB, then about 476,940.02 MB, then
            // "465.76GB". A disk of 1024 KB or less stays at "0" with no unit.
            HDD = "0";
            sizekb = size / 1024;
            if (sizekb > 1024)
            {
                sizemb = sizekb / 1024;
                roundedSize = Math.Round(sizemb, 2);
                HDD = Convert.ToString(roundedSize) + "MB";
                if (Convert.ToInt32(sizemb) > 1024)
                {
                    sizeGB = sizemb / 1024;
                    roundedSize = Math.Round(sizeGB, 2);
                    HDD = Convert.ToString(roundedSize) + "GB";
                    if (Convert.ToInt32(sizeGB) > 1024)
                    {
                        sizetb = Convert.ToInt32(sizeGB) / 1024;
                        roundedSize = Math.Round(sizeGB / 1024, 2);
                        HDD = Convert.ToString(roundedSize) + "TB";
                    }
                }
            }
        }

        private void btnAnalyze_Click(object sender, RoutedEventArgs e)
        {
            this.Hide();
        }
    }
}
