/*
 * Lists the files directly inside the folder given by FolderName, lets the user tick which ones to
 * remove, and deletes the ticked ones. scan fills the shared DataTable dt with one row per file
 * and binds it to the list. The row and Select All checkbox handlers set each row's Isselected to
 * "true" or "false" and keep the "Total Files: N" label as a running count of ticked rows.
 * btnclean_Click deletes every listed file whose row is ticked, then clears dt and calls scan so
 * the list matches the folder again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.IO;
using System.Security;
using System.Data;
using System.Security.Principal;

namespace branora
{
    /// <summary>
    /// Interaction logic for junkfile.xaml
    /// </summary>
    public partial class junkfile : UserControl
    {
        /// <summary>
        /// Backs the list. Rows are found by the id or path column, and Isselected holds the
        /// strings "true" and "false".
        /// </summary>
        DataTable dt = new DataTable();
        DataTable dts = new DataTable();
        String selected;
        public junkfile()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The folder this tool lists and cleans: the recycle-bin folder on C: named after the
        /// current user's SID. temp gives the user's temporary folder instead.
        /// </summary>
        protected virtual string FolderName
        {
            get { return @"C:\$Recycle.Bin\" + WindowsIdentity.GetCurrent().User.ToString(); }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            scan();
        }

        private void scan()
        {
            // Columns are added on the first call only. dt.Clear keeps them, so a scan after
            // cleaning reuses them.
            if (dt.Columns.Count < 1)
            {

                dt.Columns.Add("id", typeof(string));
                dt.Columns.Add("Image", typeof(string));
                dt.Columns.Add("Name", typeof(string));
                dt.Columns.Add("Isselected", typeof(string));
                dt.Columns.Add("path", typeof(string));

            }
            // Reads only the files directly inside FolderName; subfolders are not listed. A folder
            // that does not exist, such as the recycle-bin folder of a user who never deleted
            // anything on C:, lists nothing.
            string folderName = FolderName;

            foreach (string file in Directory.Exists(folderName) ? Directory.GetFiles(folderName) : new string[0])
            {
                string image = "";
                string filename = file.Substring(file.LastIndexOf("\\") + 1);
                string selected = "true";
                // Ids start at "1", and each later row gets the highest existing id plus one, so
                // with ids 1 and 2 present the next is 3.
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
            ListviewFileList2.ItemsSource = dt.DefaultView;
            files.Text = "Total Files: " + dt.Rows.Count.ToString();
            selected = Convert.ToString(dt.Rows.Count);
            // Ticking Select All runs all_Checked when its state changes, which marks every row
            // selected and sets the label to the row count.
            all.IsChecked = true;
        }
        /// <summary>
        /// Uses the checkbox content as the row id. Example: with 3 rows and label "Total Files:
        /// 2", ticking the third row gives "Total Files: 3", which equals the row count, so Select
        /// All is ticked as well.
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
        /// Marks the matching row unselected and lowers the label count by one. Any count below the
        /// row count clears Select All.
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
                    if (dt.Rows.Count != Convert.ToInt32(labelParts[1]) - 1)
                    {

                        // Select All is cleared without running all_Unchecked, which would untick
                        // every other row too.
                        all.Unchecked -= all_Unchecked;
                        all.IsChecked = false;
                        all.Unchecked += all_Unchecked;
                    }


                }
            }

        }

        /// <summary>
        /// Reads the folder again rather than iterating dt, so only files still present are
        /// deleted, and only when a row has the same full path and Isselected "true". A failed
        /// deletion, such as a file in use, calls Message.ShowBox("Fileuse"), and the loop
        /// continues with the next row and file.
        /// </summary>
        private void btnclean_Click(object sender, RoutedEventArgs e)
        {

            string folderName = FolderName;
            string[] files = Directory.Exists(folderName) ? Directory.GetFiles(folderName) : new string[0];
            foreach (string filename in files)
            {

                try
                {
                    int i = 0;
                    while (i < dt.Rows.Count)

                    {
                        try
                        {
                            if (dt.Rows[i]["path"].ToString() == filename && dt.Rows[i]["Isselected"].ToString() == "true")
                            {
                                File.Delete(filename);

                            }
                        }
                        catch (Exception ex)
                        {

                            Message.ShowBox("Fileuse");
                        }
                        i++;

                    }
                }
                catch (Exception ex1)
                {

                }

            }
            // The list is rebuilt from the folder, with ids starting from 1 again.
            dt.Clear();
            scan();


        }
        /// <summary>
        /// Swaps this control for a new subhome in the parent, which must be a Panel or the cast
        /// throws.
        /// </summary>
        private void drivewiperback_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            subhome back = new subhome();
            ((Panel)this.Parent).Children.Add(back);
            ((Panel)this.Parent).Children.Remove(this);
        }

        /// <summary>
        /// Selects every row and resets the label to the row count, the base that the row handlers
        /// count up and down from.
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
        /// Unselects every row, so a clean then deletes nothing until rows are ticked again.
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
