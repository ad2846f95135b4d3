/*
 * Shows a progress count for about ten seconds, then updates the program folder in place and
 * starts the main executable. Window_Loaded starts a 100 ms timer. On the hundredth tick,
 * dispatcherTimer_Tick stops the timer and calls upgradefile. upgradefile has updateversion copy
 * the highest database version into Activation.xml, then downloads an update zip, swaps the
 * program files with a backup to fall back on, and exits. All of this runs on the UI thread, and
 * any exception from the update reaches the tick handler, which shows it.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Xml;


namespace updatepanels
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {

        public MainWindow()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Created in Window_Loaded; its ticks run on the UI thread, so the update started from a
        /// tick blocks the window until it ends.
        /// </summary>
        System.Windows.Threading.DispatcherTimer dpTimer;
         private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            this.DragMove();
        }
        string keys;
        string onlineversion;
        string onlinekey;
        string offlineversion;
         /// <summary>
         /// 100 ticks at 100 ms each give roughly ten seconds before the upgrade begins.
         /// </summary>
         private void Window_Loaded(object sender, RoutedEventArgs e)
         {
             dpTimer = new System.Windows.Threading.DispatcherTimer();
             dpTimer.Tick += new EventHandler(dispatcherTimer_Tick);
             dpTimer.Interval = TimeSpan.FromMilliseconds(100);
             dpTimer.Start();
         }
         /// <summary>
         /// Tick counter that doubles as the shown percentage, e.g. the 37th tick shows 37%.
         /// </summary>
         int count = 0;
         private void dispatcherTimer_Tick(object sender, EventArgs e)
         {
             try
             {
                 count++;
                 PBar.Value = count;
                 percent.Text = Convert.ToString(count) + "%";
                 if (count == 100)
                 {
                     // Stopped before the upgrade so no further tick fires and the upgrade runs
                     // once, even if it fails.
                     dpTimer.Stop();
                     upgradefile();
                 }
             }
             catch (Exception ex)
             {
                 // Converting the exception gives its full ToString text, with its type, message
                 // and stack trace.
                 MessageBox.Show(Convert.ToString(ex));
             }
         }
         /// <summary>
         /// Reads the activation code and local version from Activation.xml, then writes the
         /// database's highest Version_Series for the software name into the version element of
         /// every Record/Code node.
         /// </summary>
         protected void updateversion()
         {
             try
             {
                 String filename = AppDomain.CurrentDomain.BaseDirectory + "Activation.xml";
                 DataSet ds = new DataSet();
                 ds.ReadXml(filename);
                 if (ds.Tables[0].Rows.Count > 0)
                 {
                     keys = ds.Tables[0].Rows[0]["ActivationCode"].ToString();
                     offlineversion = ds.Tables[0].Rows[0]["version"].ToString();
                 }
                 // The connection string is the "CRM" entry of UpdatePanel.exe.config.
                 using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["CRM"].ConnectionString))
                 {
                     DataSet ds1 = new DataSet();
                     connection.Open();
                     String soft = "Branora";

                     // MAX without GROUP BY always yields exactly one row, so the loop below runs
                     // once; if no row matches, the value is NULL and is written as empty text.
                     using (SqlCommand command = new SqlCommand(@"select max(Version_Series)as Version_Series from VersionList where software_name=@soft", connection))
                     {
                         command.Parameters.AddWithValue("@soft", soft);
                         SqlDataAdapter da1 = new SqlDataAdapter(command);
                         da1.Fill(ds1);
                         // Fill has already buffered the result, so the connection can close
                         // before the XML is edited.
                         connection.Close();
                         if (ds1.Tables[0].Rows.Count > 0)
                         {
                             for (int i = 0; i <= ds1.Tables[0].Rows.Count - 1; i++)
                             {
                                 XmlDocument xd = new XmlDocument();
                                 xd.Load(filename);
                                 XmlNodeList nodes = xd.SelectNodes("Record/Code");
                                 foreach (XmlElement node in nodes)
                                 {
                                     // A Code element without a version child yields null here,
                                     // and the assignment throws, which stops the update.
                                     XmlNode xn = node.SelectSingleNode("version");
                                     xn.InnerText = ds1.Tables[0].Rows[i]["Version_Series"].ToString();
                                 }
                                 xd.Save(filename);
                             }
                         }
                     }
                 }
             }
             catch (Exception ex)
             {
                 // The update stops here, before any file is fetched or replaced, and
                 // dispatcherTimer_Tick shows the error.
                 throw;
             }
         }
         /// <summary>
         /// Files are deleted only after the download succeeds, and the backup is restored if any
         /// later step throws.
         /// </summary>
         protected void upgradefile()
         {
             bool isNetAvailable = NetworkInterface.GetIsNetworkAvailable();
             // Without a network the version step is skipped, but the download below is still
             // attempted.
             if (isNetAvailable)
             {
                 updateversion();
             }
             string FileName = "branora-update.zip";
             string Folder = AppDomain.CurrentDomain.BaseDirectory;
             string destFile = Folder + "Updates\\" + FileName;
             // Clears only the files directly in Updates; subfolders such as Backup are left, and
             // a missing Updates folder throws here.
             foreach (string file in Directory.GetFiles(Folder + @"Updates\"))
                 File.Delete(file);
            
             using (WebClient webClient = new WebClient())
             {
                 // Blocking download that overwrites destFile; a failure here leaves the program
                 // folder untouched.
                 webClient.DownloadFile("https://downloads.example/branora-update.zip", destFile);
             }
             // Each program file is copied here before it is deleted, so that when a later step
             // fails the old files are put back.
             string backupPath = Folder + @"Updates\Backup\";
             Directory.CreateDirectory(backupPath);
             try
             {
                 DirectoryInfo filesDir = new DirectoryInfo(Folder);
                 // Only top-level files are handled; subfolders of the program folder stay as they
                 // are.
                 foreach (var file in filesDir.GetFiles())
                 {
                     // Names on this list, compared exactly and case-sensitively, are neither
                     // backed up nor replaced; every other file is backed up and then removed.
                     if (file.Name.Trim() != "UpdatePanel.exe" && file.Name.Trim() != "UpdatePanel.exe.config" && file.Name.Trim() != "UpdatePanel.pdb"
                         && file.Name.Trim() != "UpdatePanel.xml" && file.Name.Trim() != "System.IO.Compression.ZipFile.dll" && file.Name.Trim() != "OSVersionInfo.dll" &&
                         file.Name.Trim() != "windowtablehead.xml" && file.Name.Trim() != "windowtablebody.xml" && file.Name.Trim() != "System.Management.Automation.xml"
                         && file.Name != "System.Management.Automation.dll"
                         && file.Name.Trim() != "sys_read.txt" && file.Name.Trim() != "sys_manage.txt" && file.Name.Trim() != "sys_error_size.txt" && file.Name.Trim() != "sys_error_nbr.txt"
                         && file.Name.Trim() != "Sys_Auth.txt" && file.Name.Trim() != "settinginfo.xml" && file.Name.Trim() != "Scheduling.xml"
                         && file.Name != "OSVersionInfo.dll" && file.Name.Trim() != "Microsoft.Management.Infrastructure.dll"
                         && file.Name.Trim() != "Crc32C.NET.xml" && file.Name.Trim() != "Crc32C.NET.dll" && file.Name.Trim() != "Activation.xml")
                     {
                         // Clearing attributes such as read-only lets the following delete
                         // succeed.
                         file.Attributes = FileAttributes.Normal;
                         File.Copy(System.IO.Path.Combine(Folder, file.Name), backupPath + file.Name, true);
                         File.Delete(System.IO.Path.Combine(Folder, file.Name));
                     }
                 }
                 String filename = AppDomain.CurrentDomain.BaseDirectory + "Activation.xml";

                 XmlDocument xd = new XmlDocument();
                 xd.Load(filename);
                 XmlNodeList nodes = xd.SelectNodes("Record/Code");
                 foreach (XmlElement node in nodes)
                 {
                     // Isupdate is set to 0 in every Record/Code node; a node without it throws
                     // and triggers the restore.
                     XmlNode xn = node.SelectSingleNode("Isupdate");
                     xn.InnerText = "0";
                 }
                 xd.Save(filename);

                 string extractPath = Folder + @"Updates\";
                 // Extracts next to the downloaded zip; entries inside folders land in subfolders,
                 // which the loops below do not visit.
                 ZipFile.ExtractToDirectory(destFile, extractPath);
                 // This list also holds the downloaded zip, which is moved like any other file.
                 String[] allfiles = System.IO.Directory.GetFiles(extractPath);
                 foreach (string s in allfiles)
                 {
                     string fileName = s.Substring(s.LastIndexOf(@"\") + 1);
                     string sourceF = extractPath + fileName;
                     string destF = Folder + fileName;
                     // Files still present, namely those on the keep list, are not overwritten;
                     // their extracted copies stay behind and are deleted next.
                     if (!File.Exists(destF))
                     {
                             File.Move(sourceF, destF);
                     }
                 }
                 String[] files = System.IO.Directory.GetFiles(extractPath);

                 foreach (string s in files)
                 {
                     String fileName = s.Substring(s.LastIndexOf(@"\") + 1);
                     File.Delete(System.IO.Path.Combine(extractPath, fileName));
                 }
             }
             catch
             {
                 // Puts the old program files back over whatever was already moved in.
                 foreach (string s in Directory.GetFiles(backupPath))
                     File.Copy(s, Folder + System.IO.Path.GetFileName(s), true);
                 // Rethrows after restoring so the tick handler shows the error; the Backup folder
                 // is kept on this path.
                 throw;
             }
             Directory.Delete(backupPath, true);

             var processInfo = new System.Diagnostics.ProcessStartInfo();
             processInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + "branora.exe";
             processInfo.WorkingDirectory = Folder;
             processInfo.Arguments = "";
             // Starts the main executable from the program folder, then ends this process at once
             // with exit code 0.
             System.Diagnostics.Process.Start(processInfo);
             System.Environment.Exit(0);
         }

        private void close_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

        }

        private void btnupgrade_Click(object sender, RoutedEventArgs e)
        {

        }


    }
}
