/*
 * Lists the files in C:\Windows\Prefetch in a ListView bound to a DataTable, lets the user tick
 * which ones stay selected, and deletes the selected files on demand. scan fills the table on load
 * and again after each clean. Each row gets an id, the file name, the full path and an Isselected
 * flag held as the string "true" or "false". Row checkboxes and the Select All box flip those
 * flags and adjust the number in the files label, which the row handlers parse back out of the
 * label text. The back action swaps this control for a subhome in the parent panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Management;

namespace branora
{
    /// <summary>
    /// Interaction logic for Old_prefetch.xaml
    /// </summary>
    public partial class Old_prefetch : UserControl
    {

        /// <summary>
        /// Backing table for the list; its columns are created by the first scan and kept when its
        /// rows are cleared.
        /// </summary>
        private System.Data.DataTable dt = new DataTable();
        private System.Data.DataTable dts = new DataTable();


        public Old_prefetch()
        {
            InitializeComponent();
        }


        string selected;
       
        /// <summary>
        /// Builds one row per prefetch file, marks every row selected, binds the table to the list
        /// and shows the row count.
        /// </summary>
        private void scan()
        {
            // Columns are added only on the first call, since later calls after dt.Clear keep the
            // existing schema.
            if (dt.Columns.Count < 1)
            {

                dt.Columns.Add("id", typeof(string));
                dt.Columns.Add("Image", typeof(string));
                dt.Columns.Add("Name", typeof(string));
                dt.Columns.Add("Isselected", typeof(string));
                dt.Columns.Add("path", typeof(string));
            }
            string userPath = @"C:\Windows\Prefetch";
            foreach (string file in Directory.GetFiles(userPath))
            {
                try
                {

                    string image = "";


                    // Keeps only the part after the last backslash, so a path ending in \X.pf
                    // gives the name X.pf.
                    string name = file.Substring(file.LastIndexOf("\\") + 1);
                    string isselect = "true";

                    if (dt.Rows.Count < 1)
                    {
                        dt.Rows.Add("1", image, name, isselect, file);
                    }
                    else
                    {
                        // The next id is the highest existing id plus one, found by parsing every
                        // id string; with ids 1, 2 and 3 the new row gets 4.
                        int max = dt.AsEnumerable().Max(row => Convert.ToInt32(row["id"]));
                        int newid = max + 1;
                        dt.Rows.Add(newid, image, name, isselect, file);
                    }
                }
                catch (Exception em)
                {
                }
            }

            ListviewFileList2.ItemsSource = dt.DefaultView;
            files.Text = "Total Files: " + dt.Rows.Count.ToString();
            selected = Convert.ToString(dt.Rows.Count);
            // Ticking Select All runs all_Checked when the box changes state, which marks every
            // row again and resets the label to the full count.
            all.IsChecked = true;
        }

        private void chk1_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox cb = sender as CheckBox;

            // The checkbox content carries the row id, which is matched against the id column.
            string id = cb.Content.ToString();

            // A null IsChecked counts as unchecked.
            bool isChecked = cb.IsChecked.HasValue ? cb.IsChecked.Value : false;
            if (isChecked)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (id == dt.Rows[i]["id"].ToString())
                    {
                        dt.Rows[i]["Isselected"] = "true";


                        // The current count is read back by splitting the label on the colon and
                        // parsing the second part, so the label must keep the "Total Files: n"
                        // form.
                        string[] labelParts = files.Text.Split(':');
                        files.Text = "Total Files: " + Convert.ToString(Convert.ToInt32(labelParts[1]) + 1);

                        // When the raised count equals the number of rows, every row is selected,
                        // so Select All is ticked to match; for example 9 of 10 plus one gives 10.
                        if (dt.Rows.Count == Convert.ToInt32(labelParts[1]) + 1)
                        {

                            all.IsChecked = true;
                        }
                    }
                }
            }
        }
        private void chk1_Unchecked(object sender, RoutedEventArgs e)
        {

            CheckBox cb = sender as CheckBox;

            string id = cb.Content.ToString();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];
                if (row[0].ToString() == id)
                {

                    try
                    {
                        // Only a row currently marked true lowers the count, so a repeated uncheck
                        // does not subtract twice.
                        if (dt.Rows[i]["Isselected"].ToString() == "true")
                        {

                            dt.Rows[i]["Isselected"] = "false";

                            string[] labelParts = files.Text.Split(':');
                            files.Text = "Total Files: " + Convert.ToString(Convert.ToInt32(labelParts[1]) - 1);

                            // When the lowered count no longer equals the row count, Select All is
                            // cleared.
                            if (dt.Rows.Count != Convert.ToInt32(labelParts[1]) - 1)
                            {

                                // Select All is cleared without running all_Unchecked, which
                                // would untick every other row too.
                                all.Unchecked -= all_Unchecked;
                                all.IsChecked = false;
                                all.Unchecked += all_Unchecked;
                            }
                        }
                    }
                    catch (Exception em)
                    {
                    }

                }
            }
        }

        /// <summary>
        /// Deletes each prefetch file whose path matches a selected row, then clears the table and
        /// rescans so the list shows only the remaining files, with ids renumbered from 1.
        /// </summary>
        private void btnclean_Click(object sender, RoutedEventArgs e)
        {

            string[] prefetchFiles = Directory.GetFiles("C:\\Windows\\Prefetch");
            foreach (string path in prefetchFiles)
            {
                try
                {

                    // Every row is compared with every file on disk, so a row's file is deleted
                    // only if it still exists at clean time.
                    for (int y = 0; y < dt.Rows.Count; y++)
                    {

                        try
                        {
                            if (dt.Rows[y]["path"].ToString() == path)
                            {
                                if (dt.Rows[y]["Isselected"].ToString() == "true")
                                {
                                    File.Delete(path);
                                }
                            }
                        }
                        catch (Exception em)
                        {
                            // A failed delete shows a message and the loop goes on to the next
                            // row.
                            Message.ShowBox("Fileuse");
                        }
                    }

                }
                catch (Exception em)
                {
                }
            }

            dt.Clear();
            scan();



        }

        /// <summary>
        /// Adds a subhome to the parent panel and removes this control, which needs the parent to
        /// be a Panel.
        /// </summary>
        private void drivewiperback_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            subhome back = new subhome();
            (this.Parent as Panel).Children.Add(back);
            (this.Parent as Panel).Children.Remove(this);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            scan();
        }

        /// <summary>
        /// Marks every row selected and sets the label to the total row count.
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
            catch (Exception)
            {


            }
        }

        /// <summary>
        /// Marks every row unselected and sets the label to zero.
        /// </summary>
        private void all_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["Isselected"] = "false";
                }
                files.Text = "Total Files: 0";
            }
            catch (Exception)
            {


            }
        }

    }
}
