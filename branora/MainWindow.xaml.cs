namespace branora
{
    using System;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using System.Management;
    using System.Windows.Forms;
    using System.Diagnostics;
using System.Windows.Media.Animation;
using System.Data;
using System.Data.SqlClient;

    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        private string CPU;
        private string Ram;
        private string Graphics;
        private string Wininfo;
        public string frm;
        private string xmlhometab;
        private string xmlversion;
        private string maxver;
        private string xmlDate;
        private Int32 IsReg;
        private string tDate;
        private string offlineversion;
        private string keys;
        private string onlineversion;
        private string softwarename;
        private string onlinekey;
        BitmapImage Clean;
        BitmapImage Tools;
        BitmapImage Registry;
        BitmapImage options;
        BitmapImage Trial;
        private Point startPoint;
        private string valid;
        DateTime Dates;
        public MainWindow()
        {
            InitializeComponent();        
        }
        public void Getwindowinfo()
        {
            ManagementObjectSearcher mos = new ManagementObjectSearcher("SELECT Caption FROM Win32_OperatingSystem");
          
            foreach (ManagementObject mo in mos.Get())
            {
                // Only the first Caption is kept. If the query returns nothing, Wininfo stays
                // null.
                Wininfo= mo["Caption"].ToString();
                break;
            }         
            
        }
        public void GetCPUinfo()
        {

            //Get Processor Name info
            SelectQuery query = new SelectQuery("Win32_Processor");

            ManagementObjectSearcher searcher =
                    new ManagementObjectSearcher(query);
            ManagementObjectCollection queryCollection = searcher.Get();
            StringBuilder s = new StringBuilder();
            foreach (ManagementObject m in queryCollection)
            {               
               
                    // AppendLine puts every processor on its own line, so CPU ends with a line
                    // break that is carried into systeminfo.Text.
                    s.AppendLine(String.Format((string)m["Name"]));

            }
            CPU = s.ToString();
        }


        ////get Ram info

        private void GetRaminfo()
        {
            ManagementClass computerSystem = new ManagementClass("Win32_ComputerSystem");
            ManagementObjectCollection results = computerSystem.GetInstances();
            // Each instance overwrites Ram, so only the last one returned is kept.
            foreach (ManagementObject mo in results)
            {
                // TotalPhysicalMemory is in bytes. Dividing by 1048576 gives whole megabytes, and
                // dividing by 1024 then rounds to whole gigabytes. For example, 17079869440 bytes
                // gives 16289 MB, then 15.9, then 16. Math.Round defaults to banker's rounding, so
                // an exact 2.5 GB gives 2, not 3.
                double megabytes = Math.Round(Convert.ToDouble(mo.Properties["TotalPhysicalMemory"].Value) / 1048576, 0);
                double gigabytes = Math.Round(megabytes / 1024);
                // Values under 10 get ".0" appended, so 8 is shown as "8.0GB", while 16 stays
                // "16GB".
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
        ////get Graphics info

        private void GetGraphicsinfo()
        {
            SelectQuery query = new SelectQuery("Win32_VideoController");

            ManagementObjectSearcher searcher =
                    new ManagementObjectSearcher(query);
            ManagementObjectCollection queryCollection = searcher.Get();

            StringBuilder s = new StringBuilder();
            foreach (ManagementObject m in queryCollection)
            {               
                    // There is one line per video controller. With no controllers the result is an
                    // empty string, not null.
                    s.AppendLine(String.Format((string)m["Name"]));

            }
            Graphics = s.ToString();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // This must run before the IsReg test below, because checkregistery is the only place
            // IsReg is set.
            this.checkregistery();
            this.SizeToContent = System.Windows.SizeToContent.Manual;
            if (IsReg == 1)
            {
                txtver.Text = "PRO";
                txtact.Text = "Activated";
            }
            else
            {
                txtver.Text = "Free";
                txtact.Text = "Activate";
            }
            Home UcHome = new Home();
            // Earlier pages are hidden, not removed, so Container gains one child on every
            // navigation.
            foreach (UIElement child in Container.Children)
            {
                child.Visibility = System.Windows.Visibility.Hidden;
            }
            Container.Children.Add(UcHome);
            BitmapImage imagegrdHome = new BitmapImage();
            imagegrdHome.BeginInit();
            imagegrdHome.UriSource = new Uri("pack://application:,,,/Images/Home_35x35_select.png");
            imagegrdHome.EndInit();
            grdHome.Source = imagegrdHome;          
           
            // These calls fill the fields that are read on the next lines, so they must come
            // before them.
            Getwindowinfo();
            GetCPUinfo();
            GetRaminfo();
            GetGraphicsinfo();
            windowinfo.Text = Wininfo;
            // Splitting on '\n' keeps the first adapter only. AppendLine writes
            // Environment.NewLine, so that first part can still end with '\r'. An empty Graphics
            // still yields one element, so index 0 is always present.
            string[] splitgraphics = Graphics.Split('\n');
            Graphics = splitgraphics[0];
            systeminfo.Text=CPU+","+Ram+"GB RAM,"+Graphics;
            getversion();
            DataSet settingDS = new DataSet();
            // Only the first row of the first table in settinginfo.xml is read. A HomeScreen value
            // other than "Custom Clean" or "Tools" leaves the Home page showing.
            settingDS.ReadXml(AppDomain.CurrentDomain.BaseDirectory + "settinginfo.xml");
            xmlhometab = settingDS.Tables[0].Rows[0]["HomeScreen"].ToString();
            if (xmlhometab == "Custom Clean")
                grdcustomclean_MouseLeftButtonDown(null, null);
            else if (xmlhometab == "Tools")
                UCTools_MouseLeftButtonDown(null, null);
            
        }


        private void Grid_Loaded(object sender, RoutedEventArgs e)
        {
            if (frm == "UCtools")
            {
                
            }
            else
            {
               
            }
        }

        private void close_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Environment.Exit ends the whole process at once, including any other open windows
            // such as the process or Registration windows.
            Environment.Exit(0);
        }

        private void mini_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            WindowState = System.Windows.WindowState.Minimized;
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
           
        }

        private void home_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Home UcHome = new Home();
            foreach (UIElement child in Container.Children)
            {
                child.Visibility = System.Windows.Visibility.Hidden;
            }
            Container.Children.Add(UcHome);
           
        }

        private void btnyourtrial_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
           
            // Only the clicked icon gets its "_select" image. Every other nav icon is reset to its
            // plain image, and each handler repeats this pattern for its own button.
            BitmapImage imagetrial = new BitmapImage();
            imagetrial.BeginInit();
            imagetrial.UriSource = new Uri("pack://application:,,,/Images/update-select.png");
            imagetrial.EndInit(); btnyourtrial.Source = imagetrial;
            grdHome.Source = new BitmapImage(new Uri("pack://application:,,,/Images/Home_35x35.png"));
            UCTools.Source = new BitmapImage(new Uri("pack://application:,,,/Images/setting_icon.png"));
            grdcustomclean.Source = new BitmapImage(new Uri("pack://application:,,,/Images/Clean35x35.png"));
            setting.Source = new BitmapImage(new Uri("pack://application:,,,/Images/settings-menu.png"));
            Regbtn.Source = new BitmapImage(new Uri("pack://application:,,,/Images/Registry35x35.png"));
            process frmprocess = new process();
            frmprocess.Show();
        }
        private void grdHome_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Home UcHome = new Home();
            foreach (UIElement child in Container.Children)
            {
                child.Visibility = System.Windows.Visibility.Hidden;
            }
            Container.Children.Add(UcHome);
            BitmapImage imagegrdHome = new BitmapImage();
            imagegrdHome.BeginInit();
            imagegrdHome.UriSource = new Uri("pack://application:,,,/Images/Home_35x35_select.png");
            imagegrdHome.EndInit();
            grdHome.Source = imagegrdHome;
            btnyourtrial.Source = new BitmapImage(new Uri("pack://application:,,,/Images/update.png"));
            UCTools.Source = new BitmapImage(new Uri("pack://application:,,,/Images/setting_icon.png"));
            grdcustomclean.Source = new BitmapImage(new Uri("pack://application:,,,/Images/Clean35x35.png"));
            setting.Source = new BitmapImage(new Uri("pack://application:,,,/Images/settings-menu.png"));
            Regbtn.Source = new BitmapImage(new Uri("pack://application:,,,/Images/Registry35x35.png"));

            
            
        }

        private void Window_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            // DragMove only works while the left button is held, which is why it sits in a
            // MouseLeftButtonDown handler.
            DragMove();
        }

        private void Grid_MouseLeftButtonDown_2(object sender, MouseButtonEventArgs e)
        {
            
        }

        private void grdFaq_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            System.Diagnostics.Process.Start("https://lanbevik.example/faq/");
        }

        private void grdUserguide_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            System.Diagnostics.Process.Start("https://lanbevik.example/manuals/Branora-Guide.pdf");
        }

        private void grdUpdates_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
          
           
        }

        private void grdabout_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            System.Diagnostics.Process.Start("https://lanbevik.example/about/");
        }

        private void Grid_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
        }
        private void Regbtn_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            BitmapImage imagergb = new BitmapImage();
            imagergb.BeginInit();
            imagergb.UriSource = new Uri("pack://application:,,,/Images/Registry35x35_select.png");
            imagergb.EndInit(); Regbtn.Source = imagergb;
            btnyourtrial.Source = new BitmapImage(new Uri("pack://application:,,,/Images/update.png"));
            UCTools.Source = new BitmapImage(new Uri("pack://application:,,,/Images/setting_icon.png"));
            grdcustomclean.Source = new BitmapImage(new Uri("pack://application:,,,/Images/Clean35x35.png"));
            setting.Source = new BitmapImage(new Uri("pack://application:,,,/Images/settings-menu.png"));
            grdHome.Source = new BitmapImage(new Uri("pack://application:,,,/Images/Home_35x35.png"));
         

        }

        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

        }

        private void grdcustomclean_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            CustomClean UcCustClean = new CustomClean();
            foreach (UIElement child in Container.Children)
            {
                child.Visibility = System.Windows.Visibility.Hidden;
            }
            Container.Children.Add(UcCustClean);
            BitmapImage imagegrdcc = new BitmapImage();
            imagegrdcc.BeginInit();
            imagegrdcc.UriSource = new Uri("pack://application:,,,/Images/Clean35x35_select.png");
            imagegrdcc.EndInit();
            grdcustomclean.Source = imagegrdcc;
            btnyourtrial.Source = new BitmapImage(new Uri("pack://application:,,,/Images/update.png"));
            UCTools.Source = new BitmapImage(new Uri("pack://application:,,,/Images/setting_icon.png"));
            Regbtn.Source = new BitmapImage(new Uri("pack://application:,,,/Images/Registry35x35.png"));
            setting.Source = new BitmapImage(new Uri("pack://application:,,,/Images/settings-menu.png"));
            grdHome.Source = new BitmapImage(new Uri("pack://application:,,,/Images/Home_35x35.png"));
        }

        private void setting_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            setting UcSetting = new setting();
            foreach (UIElement child in Container.Children)
            {
                child.Visibility = System.Windows.Visibility.Hidden;
            }
            Container.Children.Add(UcSetting);
            BitmapImage imagegrdoption = new BitmapImage();
            imagegrdoption.BeginInit();
            imagegrdoption.UriSource = new Uri("pack://application:,,,/Images/option_icon_select.png");
            imagegrdoption.EndInit();
            setting.Source = imagegrdoption;
            btnyourtrial.Source = new BitmapImage(new Uri("pack://application:,,,/Images/update.png"));
            UCTools.Source = new BitmapImage(new Uri("pack://application:,,,/Images/setting_icon.png"));
            Regbtn.Source = new BitmapImage(new Uri("pack://application:,,,/Images/Registry35x35.png"));
            grdcustomclean.Source = new BitmapImage(new Uri("pack://application:,,,/Images/Clean35x35.png"));
            grdHome.Source = new BitmapImage(new Uri("pack://application:,,,/Images/Home_35x35.png"));
        }

        private void shop_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            System.Diagnostics.Process.Start("https://lanbevik.example/store/");
        }

        private void mactive_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Activation state and versions are refreshed before the Registration window opens.
            checkregistery();
            getversion();
                Registration objregis = new Registration();
                // Setting Owner keeps the Registration window above this one and minimizes it
                // together with this window.
                objregis.Owner = this;
                objregis.Show();
           
        }
        private void muserguide_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            System.Diagnostics.Process.Start("https://lanbevik.example/manuals/Branora-Guide.pdf");
        }

        private void lanbevik_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.lanbevik.example/");
        }

        private void End_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.lanbevik.example/eula/");
        }

        private void Privacy_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.lanbevik.example/privacy/");
        }

        private void here_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.lanbevik.example/customer-support/");
        }

        private void topmenu_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // One click collapses both the upper menu and the about panel when either one is open.
            if (topupermenu.Height > 0 || topuperaboutmenu.Width > 0)
            {
                topupermenu.Height = 0;
                topuperaboutmenu.Width = 0;
                topmenu.Height = 0;
                arr.Visibility = System.Windows.Visibility.Hidden;
                imgdownmenu.Source = new BitmapImage(new Uri("pack://application:,,,/Images/down_arrow.png"));
            }
           
        }

        private void mabout_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A width below 1 is treated as closed.
            if (topuperaboutmenu.Width < 1)
            {
                Storyboard stbd = new Storyboard();
                // FillBehavior.Stop releases the animated Width when the animation ends. Without
                // the local value assigned after Begin, the panel would snap back to its base
                // width.
                stbd.FillBehavior = FillBehavior.Stop;
                DoubleAnimation anim = new DoubleAnimation();
                anim.From = 0;
                anim.To = 656;
                anim.Duration = TimeSpan.FromSeconds(.5);
                Storyboard.SetTarget(anim, topuperaboutmenu);
                Storyboard.SetTargetProperty(anim, new PropertyPath("Width"));
                stbd.Children.Add(anim);
                stbd.Begin();
                // The animation overrides this value while it plays. Once it stops, 656 is what
                // remains.
                topuperaboutmenu.Width = 656;
                topupermenu.Height = 0;
                topmenu.Margin = new Thickness(0, 0, 0, 0);
                topmenu.Height = 638;



            }
            else
            {
                // The about panel is already open, so this switches back to the upper menu at its
                // full height.
                topupermenu.Height = 638;
                topmenu.Margin = new Thickness(0, 50, 0, 0);
                topmenu.Height = 0;
                topuperaboutmenu.Width = 656;
            }
        }

        private void Grid_MouseLeftButtonDown_3(object sender, MouseButtonEventArgs e)
        {
            // Activation and version state are re-read each time the menu is toggled.
            checkregistery();
            getversion();
            if (topupermenu.Height < 1)
            {
                imgdownmenu.Source = new BitmapImage(new Uri("pack://application:,,,/Images/up_arrow.png"));
                topupermenu.Height = 150;
                topmenu.Height = 588;
                arr.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                imgdownmenu.Source = new BitmapImage(new Uri("pack://application:,,,/Images/down_arrow.png"));
                topupermenu.Height = 0;
                topmenu.Height = 0;
                arr.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        private void closeabout_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (topuperaboutmenu.Width > 0)
            {
                Storyboard stbd = new Storyboard();
                // This works the same way as the opening animation: after the animation stops, the
                // assignment of 0 below keeps the panel closed.
                stbd.FillBehavior = FillBehavior.Stop;
                DoubleAnimation anim = new DoubleAnimation();
                anim.From = 656;
                anim.To = 0;
                anim.Duration = TimeSpan.FromSeconds(.5);
                Storyboard.SetTarget(anim, topuperaboutmenu);
                Storyboard.SetTargetProperty(anim, new PropertyPath("Width"));
                stbd.Children.Add(anim);
                stbd.Begin();
                topuperaboutmenu.Width = 0;
                topupermenu.Height = 150;
                topmenu.Margin = new Thickness(0, 50, 0, 0);
                topmenu.Height = 588;
            }
        }
        /// <summary>
        /// The first row of Activation.xml decides IsReg. Date must be non-empty and IsUsed must be
        /// "1". A validdate of "OTP" registers with no expiry. "YYYY" is valid for one year after
        /// Date and "MM" for one month. Any other validdate leaves IsReg and the controls as they
        /// were. If the table has no rows, nothing is changed.
        /// </summary>
        protected void checkregistery()
        {
            string fileName = AppDomain.CurrentDomain.BaseDirectory + "Activation.xml";
            DataSet xmlDS = new DataSet();
            xmlDS.ReadXml(fileName);
            if (xmlDS.Tables[0].Rows.Count > 0)
            {
                string xmlhometab = xmlDS.Tables[0].Rows[0]["Date"].ToString();
                if (xmlhometab != "" && xmlDS.Tables[0].Rows[0]["IsUsed"].ToString() == "1")
                {
                    tDate = xmlDS.Tables[0].Rows[0]["Date"].ToString();
                    offlineversion = xmlDS.Tables[0].Rows[0]["version"].ToString();
                    valid = xmlDS.Tables[0].Rows[0]["validdate"].ToString();
                    if (valid == "OTP")
                    {
                        IsReg = 1;
                        btnyourtrial.Visibility = System.Windows.Visibility.Hidden;
                        notify.Visibility = System.Windows.Visibility.Hidden;
                        mactive.IsEnabled = false;
                    }
                    else
                    {
                        if (valid == "YYYY")
                        {
                            // Convert.ToDateTime parses with the current culture. A Date without a
                            // time counts from midnight, so registration holds until that same
                            // instant one year later.
                            Dates = System.Convert.ToDateTime(tDate).AddYears(1);
                            // The comparison is inclusive, so the exact expiry moment still counts
                            // as registered.
                            if (Dates >= DateTime.Now)
                            {
                                IsReg = 1;
                                btnyourtrial.Visibility = System.Windows.Visibility.Visible;
                                notify.Visibility = System.Windows.Visibility.Visible;
                                mactive.IsEnabled = false;
                            }
                            else
                            {
                                IsReg = 0;
                                btnyourtrial.Visibility = System.Windows.Visibility.Hidden;
                                notify.Visibility = System.Windows.Visibility.Hidden;
                                mactive.IsEnabled = true;
                            }
                        }
                        else if (valid == "MM")
                        {

                            // This is the same check with a one-month period. AddMonths clamps to
                            // the month's last day, so a Date on the 31st expires on the 30th or
                            // on the last day of February.
                            Dates = System.Convert.ToDateTime(tDate).AddMonths(1);
                            if (Dates >= DateTime.Now)
                            {
                                IsReg = 1;
                                btnyourtrial.Visibility = System.Windows.Visibility.Visible;
                                notify.Visibility = System.Windows.Visibility.Visible;
                                mactive.IsEnabled = false;
                            }
                            else
                            {
                                IsReg = 0;
                                btnyourtrial.Visibility = System.Windows.Visibility.Hidden;
                                notify.Visibility = System.Windows.Visibility.Hidden;
                                mactive.IsEnabled = true;
                            }
                        }
                    }                   
                }
                else
                {
                    // IsUsed is not "1" or Date is empty, so the app shows as unregistered and
                    // activation is re-enabled.
                    IsReg = 0;
                    btnyourtrial.Visibility = System.Windows.Visibility.Hidden;
                    notify.Visibility = System.Windows.Visibility.Hidden;
                    mactive.IsEnabled = true;
                }
            }
        }
        protected void getversion()
        {
            // Any failure, such as a missing file or an unreachable server, is swallowed here.
            // keys, offlineversion and onlineversion then keep whatever values they had before.
            try
            {               
                string fileName = AppDomain.CurrentDomain.BaseDirectory + "Activation.xml";
                DataSet xmlDS = new DataSet();
                xmlDS.ReadXml(fileName);
                if (xmlDS.Tables[0].Rows.Count > 0)
                {
                    keys = xmlDS.Tables[0].Rows[0]["ActivationCode"].ToString();
                    offlineversion = xmlDS.Tables[0].Rows[0]["version"].ToString();

                }
                using (SqlConnection conn = new SqlConnection(@"server=203.0.113.10,1433;User ID=<db-user>;Password=<db-password>;database=CRM"))
                {
                    DataSet mySet = new DataSet();
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand("Select * from softwarekeytracking where IsStatus=1 and keys=@keys", conn))
                    {
                        // A null key is sent as an empty string. If no row matches, onlinekey
                        // keeps its previous value.
                        cmd.Parameters.AddWithValue("@keys", keys ?? "");
                        SqlDataAdapter dataAdapter = new SqlDataAdapter(cmd);
                        dataAdapter.Fill(mySet);
                        conn.Close();
                        // getmaxversion opens its own connection after this one has closed. Its
                        // exceptions are also caught by the catch below.
                        getmaxversion();
                        if (mySet.Tables[0].Rows.Count > 0)
                        {                           
                            // When several rows match, onlinekey ends up holding the last one.
                            for (int i = 0; i < mySet.Tables[0].Rows.Count; i++)
                            {
                                onlinekey= mySet.Tables[0].Rows[i]["keys"].ToString();
                                onlineversion = onlineversion;
                                
                            }


                        }

                    }
                    // onlineversion here comes from getmaxversion, not from the key lookup.
                    if (offlineversion == onlineversion)
                    {
                        notify.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {                                               
                        if (onlineversion!="")
                        {
                            notify.Visibility = System.Windows.Visibility.Hidden;
                        }
                        else
                        {
                            notify.Visibility = System.Windows.Visibility.Hidden;
                        }
                                                             

                    }
                }
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// This returns the highest Version_Series for this software name and stores it in
        /// onlineversion.
        /// </summary>
        protected void getmaxversion()
        {
            using (SqlConnection conn = new SqlConnection(@"server=203.0.113.10,1433;User ID=<db-user>;Password=<db-password>;database=CRM"))
            {
                DataSet mySet = new DataSet();
                conn.Open();
                string softName = "Branora";               
                using (SqlCommand cmd = new SqlCommand("select max(Version_Series)as Version_Series from VersionList where software_name=@softName", conn))
                {
                    cmd.Parameters.AddWithValue("@softName", softName);
                    SqlDataAdapter dataAdapter = new SqlDataAdapter(cmd);

                    dataAdapter.Fill(mySet);
                    // An aggregate with no GROUP BY always returns one row. When no versions
                    // match, the value is DBNull, and its ToString gives "", so onlineversion
                    // becomes empty rather than failing.
                    onlineversion = mySet.Tables[0].Rows[0]["Version_Series"].ToString();
                    conn.Close();
                }
            }
        }

        private void UCTools_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Selecting Tools shows the subhome page, and setting_icon_select marks its icon as
            // active.
            subhome UCTls = new subhome();
            foreach (UIElement child in Container.Children)
            {
                
                child.Visibility = System.Windows.Visibility.Hidden;
            }
            Container.Children.Add(UCTls);
            BitmapImage imagetls = new BitmapImage();
            imagetls.BeginInit();
            imagetls.UriSource = new Uri("pack://application:,,,/Images/setting_icon_select.png");
            imagetls.EndInit();
            UCTools.Source = imagetls;
            btnyourtrial.Source = new BitmapImage(new Uri("pack://application:,,,/Images/update.png"));
            setting.Source = new BitmapImage(new Uri("pack://application:,,,/Images/settings-menu.png"));
            Regbtn.Source = new BitmapImage(new Uri("pack://application:,,,/Images/Registry35x35.png"));
            grdcustomclean.Source = new BitmapImage(new Uri("pack://application:,,,/Images/Clean35x35.png"));
            grdHome.Source = new BitmapImage(new Uri("pack://application:,,,/Images/Home_35x35.png"));
        }
    }
}
