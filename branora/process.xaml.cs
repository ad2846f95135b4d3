/*
 * Shows a timed progress bar, then checks a remote SQL Server database to decide whether to offer
 * a software update. Window_Loaded starts a 100 ms DispatcherTimer. On each tick, while a network
 * is available, the bar advances by one until it reaches 100; the timer then stops and the check
 * runs once. The check reads the active activation keys, the installation's key and version from
 * Activation.xml beside the executable, and the highest version listed for the product. A matching
 * key reveals the upgrade button, whose click launches the updater and exits.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml;
using System.Windows.Threading;
using System.Data.SqlClient;
using System.Windows.Resources;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using System.Diagnostics;

namespace branora
{
    /// <summary>
    /// Interaction logic for process.xaml
    /// </summary>
    public partial class process : Window
    {
        /// <summary>
        /// Window_Loaded starts this timer, each tick advances count, and the tick that reaches 100
        /// stops it before the database check.
        /// </summary>
        DispatcherTimer dpTimer;
        //progress
        int count = 0;  
        int i;
        private int ScheduleEnable;
        private string Scheduletype;
        private string currentdate;
        private string Time;
        private string StartingDate;
        private string RunTask;
        private string Date;
        private string xmlkeys;
        private string xmlversion;
        private string maxver;
        private DateTime xmlDate;

        public process()
        {
            InitializeComponent();
        }

        private void close_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // A 100 ms interval and 100 increments mean about ten seconds of progress before the
            // version check begins, if the network stays available.
            dpTimer = new DispatcherTimer();
            dpTimer.Tick += new EventHandler(dispatcherTimer_Tick);
            dpTimer.Interval = TimeSpan.FromMilliseconds(100);
            dpTimer.Start();
        }

        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {

      
                try
                {
            // This is checked on every tick. With no network, count does not advance, so the bar
            // pauses while the timer keeps ticking and re-showing the no-internet message until
            // connectivity returns.
            bool isNetAvailable = NetworkInterface.GetIsNetworkAvailable();
            if (isNetAvailable)
            {

                #region ProgressBar
                count++;
                PBar.Value = count;
                percent.Text = Convert.ToString(count) + "%";
                if (count == 100)
                {
                    // Stopping the timer first means the database work below runs only once, even
                    // if it throws.
                    dpTimer.Stop();
                    #endregion

                    using (SqlConnection dta = new SqlConnection("server=203.0.113.10,1433;User ID=<db-user>;Password=<db-password>;database=CRM"))
                    {
                        DataSet test1 = new DataSet();
                        dta.Open();
                        // Only active rows (IsStatus=1) are read, newest activation first. The
                        // connection is closed right after Fill and reopened later for the version
                        // query.
                        using (SqlCommand sccc = new SqlCommand("Select * from softwarekeytracking where IsStatus=1 order by Activate_on desc", dta))
                        {
                            SqlDataAdapter sdaa = new SqlDataAdapter(sccc);
                            sdaa.Fill(test1);
                            dta.Close();

                            string xmlfileOne = AppDomain.CurrentDomain.BaseDirectory + "Activation.xml";
                            // With no active keys nothing below runs, and the window keeps showing
                            // the full progress bar.
                            if (test1.Tables[0].Rows.Count > 0)
                            {
                                XmlDocument getattributeONe = new XmlDocument();
                                getattributeONe.Load(xmlfileOne);
                                XmlNodeList nodeONe = getattributeONe.SelectNodes("Record/Code");
                                // Each Record/Code element overwrites the three fields, so the
                                // last element in the file wins; for example, Code entries with
                                // keys A then B leave xmlkeys = B.
                                foreach (XmlElement nodes in nodeONe)
                                {
                                    xmlkeys = nodes.SelectSingleNode("ActivationCode").InnerText;
                                    xmlDate = Convert.ToDateTime(nodes.SelectSingleNode("Date").InnerText);

                                    xmlversion = nodes.SelectSingleNode("version").InnerText;
                                }
                                getattributeONe.Save(xmlfileOne);
                                dta.Open();
                                string softwarename = "Branora";
                                using (SqlCommand maxversion = new SqlCommand("select max(Version_Series)as Version_Series from VersionList where software_name=@softwarename", dta))
                                {
                                    maxversion.Parameters.AddWithValue("@softwarename", softwarename);
                                    DataSet dset = new DataSet();
                                    SqlDataAdapter daa = new SqlDataAdapter(maxversion);
                                    daa.Fill(dset);
                                    // MAX without GROUP BY returns one row even when no version
                                    // exists for the name. Its NULL then becomes an empty string,
                                    // giving the text "Version  is available".
                                    maxver = dset.Tables[0].Rows[0]["Version_Series"].ToString();
                                    dta.Close();
                                }
                                // Rows are compared in order, and the first row whose Keys equals
                                // the local code shows the upgrade offer and breaks. Each
                                // non-matching row before it sets the latest-version text, so that
                                // text remains only when no row matches. The upgrade branch leaves
                                // Message.Text as an earlier row wrote it.
                                for (int i = 0; i < test1.Tables[0].Rows.Count; i++)
                                {
                                    if (xmlkeys == test1.Tables[0].Rows[i]["Keys"].ToString())
                                    {
                                        PBar.Visibility = Visibility.Hidden;
                                        percent.Visibility = Visibility.Hidden;
                                        txtupdate.Visibility = Visibility.Hidden;
                                        Message.Visibility = Visibility.Visible;
                                        btnupgrade.Visibility = Visibility.Visible;
                                        txtversion.Text = "Version "+maxver+" is available for update now.";
                                        txtversion.Visibility = Visibility.Visible;
                                        break;
                                    }
                                    else
                                    {
                                    PBar.Visibility = Visibility.Hidden;
                                    percent.Visibility = Visibility.Hidden;
                                    txtupdate.Visibility = Visibility.Hidden;
                                    btnupgrade.Visibility = Visibility.Hidden;
                                    Message.Visibility = Visibility.Visible;
                                        Message.Text = "You are using version " + xmlversion + ".";
                                        txtversion.Visibility = Visibility.Visible;
                                        txtversion.Text ="Congratulations, this is the very latest  version! ";
                                    }
                                }


                            }

                        }
                    }
                }
            }
            else
            {
                // Without a network the bar and upgrade button are hidden. They stay hidden even
                // after the network returns, because nothing in this file makes them visible
                // again.
                PBar.Visibility = Visibility.Hidden;
                percent.Visibility = Visibility.Hidden;
                txtupdate.Visibility = Visibility.Hidden;
                btnupgrade.Visibility = Visibility.Hidden;
                Message.Visibility = Visibility.Visible;
                Message.Text = "No Internet Access.";
            }

            }
            catch (Exception)
            {

            }



        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }

        private void close_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            // Hide keeps the window instance alive, so it can be shown again; it does not end the
            // application.
            this.Hide();
        }

        private void btnupgrade_Click(object sender, RoutedEventArgs e)
        {
            // The updater is expected beside the running executable. After it starts,
            // Environment.Exit ends this process at once, so no code after the call and no normal
            // window closing runs.
            string path = AppDomain.CurrentDomain.BaseDirectory;
            ProcessStartInfo info = new ProcessStartInfo();
            info.FileName = path + "UpdatePanel.exe";
            info.WorkingDirectory = path;
            info.Arguments = "";
            System.Diagnostics.Process.Start(info);
            Environment.Exit(0);
        }

    }
}
