/*
 * Lists the files found in a fixed set of Internet Explorer cache and feed folders under the
 * user's local application data, lets the user tick which ones to remove, and deletes the ticked
 * ones. scan fills the shared DataTable dt with one row per file and binds its default view to the
 * list. Each row holds an id, an empty Image, the file name, Isselected as the text "true" or
 * "false", and the full path. The row and Select All checkbox handlers write Isselected and keep
 * the "Total Files: N" label as a running count of ticked rows. btnclean_Click walks the same
 * folders again, deletes each file whose path matches a ticked row, then clears dt and calls scan
 * to show what remains.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.IO;
using System.Security;
using System.Data;
using System.Security.Principal;

namespace branora
{
    /// <summary>
    /// Interaction logic for internettemp.xaml
    /// </summary>
    public partial class internettemp : UserControl
    {
        /// <summary>
        /// Backs the list view. Every handler finds rows by the id or path column and reads or
        /// writes Isselected as the strings "true" and "false".
        /// </summary>
        DataTable dt = new DataTable();
        DataTable dts = new DataTable();
        String selected;
        public internettemp()
        {
            InitializeComponent();
        }

        private void scan()
        {
            // Columns are added only on the first call. Later calls, such as the one after
            // cleaning, find them already present, because dt.Clear drops rows but keeps columns.
            if (dt.Columns.Count < 1)
            {

                dt.Columns.Add("id", typeof(string));
                dt.Columns.Add("Image", typeof(string));
                dt.Columns.Add("Name", typeof(string));
                dt.Columns.Add("Isselected", typeof(string));
                dt.Columns.Add("path", typeof(string));

            }
            string localAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

            List<string> folders = new List<string>();
            // Each folder is read two ways: first the files in its immediate subfolders, then the
            // files directly inside it. Deeper levels are not listed.
            folders.Add(localAppData + @"\Microsoft\Windows\INetCache\IE\5ERETINW");
            folders.Add(localAppData + @"\Microsoft\Windows\INetCache\IE\5ERETINW\KUBDYCVO");
            folders.Add(localAppData + @"\Microsoft\Windows\INetCache\IE\5ERETINW\WU51R535");
            folders.Add(localAppData + @"\Microsoft\Windows\INetCache\WebTempDir");
            folders.Add(localAppData + @"\Packages\windows_ie_ac_001\AC\INetCache");
            folders.Add(localAppData + @"\Microsoft\Feeds Cache\Z43IVSM4");
            foreach (string folder in folders)
            {
                // A folder that is missing or cannot be read throws here and is skipped as a
                // whole, and the loop moves to the next folder. The inner try blocks do the same
                // for a single subfolder or file.
                try
                {
                    foreach (string subfolder in Directory.GetDirectories(folder))
                    {
                        try
                        {
                            foreach (string file in Directory.GetFiles(subfolder))
                            {
                                try
                                {
                                    string image = "";
                                    string filename = file.Substring(file.LastIndexOf("\\") + 1);
                                    string selected = "true";
                                    // Ids start at "1", and each new row gets one more than the
                                    // highest id so far, read back from the string column.
                                    // Example: with ids 1, 2 and 3 present, the next row gets 4.
                                    // After dt.Clear, the next scan starts again at 1.
                                    if (dt.Rows.Count < 1)
                                    {
                                        dt.Rows.Add("1", image, filename, selected, file);
                                    }
                                    else
                                    {
                                        int i = dt.AsEnumerable().Max(row => Convert.ToInt32(row["id"]));
                                        int itemNo = i + 1;
                                        dt.Rows.Add(itemNo, image, filename, selected, file);
                                    }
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
                    // Files directly in the folder are added after those of its subfolders, so
                    // they get higher ids.
                    foreach (string file in Directory.GetFiles(folder))
                    {
                        try
                        {
                            string image = "";
                            string filename1 = file.Substring(file.LastIndexOf("\\") + 1);
                            string selected = "true";
                            if (dt.Rows.Count < 1)
                            {
                                dt.Rows.Add("1", image, filename1, selected, file);
                            }
                            else
                            {
                                int i = dt.AsEnumerable().Max(row => Convert.ToInt32(row["id"]));
                                int itemNo = i + 1;
                                dt.Rows.Add(itemNo, image, filename1, selected, file);
                            }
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

            ListviewFileList2.ItemsSource = dt.DefaultView;
            // Every new row starts with Isselected "true", so the label counts all rows as ticked.
            files.Text = "Total Files: " + dt.Rows.Count.ToString();
            selected = Convert.ToString(dt.Rows.Count);
            // Ticking Select All runs all_Checked, which marks every row selected and sets the
            // label to the row count again. If the box was already ticked, no Checked event fires
            // and the label set just above stands.
            all.IsChecked = true;
        }
        /// <summary>
        /// The row checkbox shows the row's id as its content, which is how its row is found.
        /// Example: label "Total Files: 4" gives labelParts[1] " 4", which Convert.ToInt32 reads as 4
        /// despite the space, and the label becomes "Total Files: 5". Once that equals the row
        /// count, Select All is ticked again.
        /// </summary>
        private void chk1_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox chk1 = sender as CheckBox;
            string id1 = chk1.Content.ToString();
            Boolean isChecked = chk1.IsChecked ?? false;
            if (isChecked)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (id1 == dt.Rows[i]["id"].ToString())
                    {
                        dt.Rows[i]["Isselected"] = "true";
                        string[] labelParts = files.Text.Split(':');
                        files.Text = "Total Files: " + Convert.ToString(Convert.ToInt32(labelParts[1]) + 1);
                        if (dt.Rows.Count == Convert.ToInt32(labelParts[1]) + 1)
                        {
                            all.IsChecked = true;
                        }
                    }
                }


            }
        }
        /// <summary>
        /// Finds the row whose id equals the checkbox content, marks it unselected and lowers the
        /// label count by one. Example: with 5 rows and label "Total Files: 5", unticking one gives
        /// "Total Files: 4", and since 5 differs from 4, Select All is cleared.
        /// </summary>
        private void chk1_Unchecked(object sender, RoutedEventArgs e)
        {
            CheckBox chk1 = sender as CheckBox;

            string id1 = chk1.Content.ToString();



            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr1 = dt.Rows[i];
                if (dr1[0].ToString() == id1)
                {
                    dt.Rows[i]["Isselected"] = "false";
                    string[] labelParts = files.Text.Split(':');
                    files.Text = "Total Files: " + Convert.ToString(Convert.ToInt32(labelParts[1]) - 1);
                    // When the new count differs from the row count, Select All is cleared, without
                    // running all_Unchecked, which would untick every other row too.
                    if (dt.Rows.Count != Convert.ToInt32(labelParts[1]) - 1)
                    {

                        all.Unchecked -= all_Unchecked;
                        all.IsChecked = false;
                        all.Unchecked += all_Unchecked;
                    }


                }
            }

        }

        /// <summary>
        /// Deletes ticked files by walking the same folder list as scan, not by iterating dt. A
        /// file is deleted only if it is still on disk and some row has its full path with
        /// Isselected "true". A file that cannot be deleted, for instance because it is in use,
        /// leads to Message.ShowBox("Fileuse"), and the walk goes on with the next file.
        /// </summary>
        private void btnclean_Click(object sender, RoutedEventArgs e)
        {

            string localAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            List<string> folders = new List<string>();
            folders.Add(localAppData + @"\Microsoft\Windows\INetCache\IE\5ERETINW");
            folders.Add(localAppData + @"\Microsoft\Windows\INetCache\IE\5ERETINW\KUBDYCVO");
            folders.Add(localAppData + @"\Microsoft\Windows\INetCache\IE\5ERETINW\WU51R535");
            folders.Add(localAppData + @"\Microsoft\Windows\INetCache\WebTempDir");
            folders.Add(localAppData + @"\Packages\windows_ie_ac_001\AC\INetCache");
            folders.Add(localAppData + @"\Microsoft\Feeds Cache\Z43IVSM4");
            foreach (string folder in folders)
            {
                try
                {
                    foreach (string subfolder in Directory.GetDirectories(folder))
                    {

                        try
                        {
                            foreach (string filename in Directory.GetFiles(subfolder))
                            {
                                try
                                {

                                    // Every row is checked against this file; only a row with the
                                    // same full path and Isselected "true" leads to deletion.
                                    for (int i = 0; i < dt.Rows.Count; i++)
                                    {
                                        if (dt.Rows[i]["path"].ToString() == filename && dt.Rows[i]["Isselected"].ToString() == "true")
                                        {
                                            try
                                            {
                                                File.Delete(filename);

                                            }
                                            catch (Exception ex)
                                            {
                                                Message.ShowBox("Fileuse");


                                            }
                                        }

                                    }
                                }
                                catch (Exception ex1)
                                {
                                }


                            }

                        }
                        catch (Exception ex1)
                        {

                        }
                    }
                    foreach (string filename in Directory.GetFiles(folder))
                    {
                        try
                        {

                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                if (dt.Rows[i]["path"].ToString() == filename && dt.Rows[i]["Isselected"].ToString() == "true")
                                {
                                    try
                                    {
                                        File.Delete(filename);

                                    }
                                    catch (Exception ex)
                                    {

                                        Message.ShowBox("Fileuse");
                                    }
                                }

                            }
                        }

                        catch (Exception ex1)
                        {

                        }


                    }



                }
                catch (Exception ex)
                {
                }

            }
            // Rows are cleared and the folders scanned again, so the list shows only the files
            // that remain, with ids numbered from 1 again.
            dt.Clear();
            scan();


        }
        /// <summary>
        /// Replaces this control in its parent with a new subhome. The parent must be a Panel,
        /// since the cast throws otherwise, and the new control is added before this one is
        /// removed.
        /// </summary>
        private void drivewiperback_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            subhome back = new subhome();
            ((Panel)this.Parent).Children.Add(back);
            ((Panel)this.Parent).Children.Remove(this);
        }

        /// <summary>
        /// The list is first filled when the control loads.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            scan();
        }
        /// <summary>
        /// Marks every row selected and resets the label to the full row count, the value from
        /// which chk1_Checked and chk1_Unchecked then count up and down.
        /// </summary>
        private void all_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {

                    dt.Rows[i]["Isselected"] = "true";

                }
                files.Text = "Total Files: " + dt.Rows.Count.ToString();
            }
            catch (Exception e1)
            {

            }

        }

        /// <summary>
        /// Marks every row unselected, so btnclean_Click deletes nothing until rows are ticked
        /// again. chk1_Unchecked detaches this handler before clearing Select All, so unticking a
        /// single row does not reach here.
        /// </summary>
        private void all_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {

                    dt.Rows[i]["Isselected"] = "false";

                }

            }
            catch (Exception e1)
            {

            }




        }
    }
}
