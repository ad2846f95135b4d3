/*
 * Activates a product key from a WPF dialog in two phases against a SQL Server CRM database. The
 * first phase checks the typed key in key_details and the email in customer_details, marks the key
 * as taken and inserts a softwarekeytracking row with IsStatus 0. The second phase finds that
 * pending row, stamps the local Activation.xml and writes this machine's host name, IP and MAC
 * back to the row, setting IsStatus 1. Key, email and the key's validdate value are carried
 * between the phases in instance fields.
 */
using System;
using System.IO;
using System.Xml;
using System.Data;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Controls;
using System.Data.SqlClient;
using System.Net.NetworkInformation;

namespace branora
{
	public partial class Registration : Window
	{
		string customeremailas;
		/// <summary>
		/// Set only from a key_details row, so by the insert step it holds the key as stored in the
		/// database rather than as typed.
		/// </summary>
		string Registeredkey;
		/// <summary>
		/// Holds the key's validdate column as text; it is copied unchanged into the validdate node
		/// of Activation.xml.
		/// </summary>
		string type;
		string Flagc = "B";
		SqlConnection con = new SqlConnection("server=203.0.113.10;User ID=<db-user>;password=<db-password>;database=CRM");
		String fileExp = AppDomain.CurrentDomain.BaseDirectory + "sys_manage.txt";
		String fileact = AppDomain.CurrentDomain.BaseDirectory + "Activation.xml";
		DateTime Expdate = DateTime.Now.AddYears(1);
		public Registration()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Casts Owner to MainWindow, so the dialog must be opened with a MainWindow owner; it then
		/// re-enables that window and restores its opacity before closing.
		/// </summary>
		void exit_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			MainWindow win = (MainWindow)Owner;
			win.IsEnabled = true;
			win.Opacity = 1.0;
			this.Close();
		}


		/// <summary>
		/// Overwrites the whole file with regdate, but only when the file already exists; it never
		/// creates it.
		/// </summary>
		private void writeEXP(string regdate)
		{
			if (File.Exists(fileExp))
			{
				using (StreamWriter sw = new StreamWriter(fileExp))
				{
					sw.Write(regdate);					
				
				}
			}
		}
		private void Submit_Click(object sender, RoutedEventArgs e)
		{
			#region  checking empty condition

			DateTime currentdate = DateTime.Now.AddYears(1);
			int ckeckkeyinSoftware;
			// The key is trimmed only for this emptiness test; later lookups and comparisons use
			// the text as typed.
			if (Keys.Text.Trim() == "")
			{
				String s = Message.ShowBox("empty");
			}
			else if (serch.Text == "")
			{
				String s = Message.ShowBox("emtyemail");
			}
			else
			{
				#endregion
				ckeckkeyinSoftware = 0;
				try
				{
					#region Key and email check
					con.Open();

					string sql = "Select * from key_details where keys=@keys";
					SqlCommand cmd = new SqlCommand(sql, con);

					cmd.Parameters.Add("@keys", SqlDbType.VarChar).Value = (Keys.Text);
					DataSet ds = new DataSet();
					SqlDataAdapter adap = new SqlDataAdapter(cmd);
					adap.Fill(ds);
					DataTable dt = ds.Tables[0];
					con.Close();
					// Marks the key IsStatus=1 in key_details as soon as it is found, before the
					// email is checked, so an unknown email still leaves the key flagged.
					if (dt.Rows.Count > 0)
					{
						Registeredkey = dt.Rows[0]["keys"].ToString();
						type = dt.Rows[0]["validdate"].ToString();
						con.Open();
						SqlCommand cmdisvalid = new SqlCommand("Update key_details set IsStatus=1 where Keys=@keys", con);
						cmdisvalid.Parameters.Add("@keys", SqlDbType.VarChar).Value = (Registeredkey);
						cmdisvalid.ExecuteNonQuery();
						con.Close();
					}
					else
					{
						string message = Message.ShowBox("invalidkey");
						return;
					}
					con.Open();

					string sqlemail = "Select * from customer_details where Regemail=@email";
					SqlCommand cmdemail = new SqlCommand(sqlemail, con);

					cmdemail.Parameters.Add("@email", SqlDbType.VarChar).Value = (serch.Text);
					DataSet dsemail = new DataSet();
					SqlDataAdapter adapemail = new SqlDataAdapter(cmdemail);
					adapemail.Fill(dsemail);
					DataTable dtemail = dsemail.Tables[0];
					if (dtemail.Rows.Count > 0)
					{
						customeremailas = dtemail.Rows[0]["Regemail"].ToString();
						
					}
					else
					{
						con.Close();
						string message = Message.ShowBox("emtyemail");

						return;
					}
					con.Close();
					#endregion

					// The insert records IsStatus 0 (pending) and IsUsed 1, and phase two looks
					// for exactly this pending state.
					if (Registeredkey != "" && customeremailas != "")
					{
						#region inserting
						con.Open();
						DateTime dt1 = System.DateTime.Now;

						string sql11 = "INSERT INTO softwarekeytracking (keys,email,IsStatus,IsUsed,Date) VALUES (@key,@customeremail,@IsStatus,@IsUsed,@Date)";
						SqlCommand cmdinsert = new SqlCommand(sql11, con);

						cmdinsert.Parameters.Add("@key", SqlDbType.VarChar).Value = (Registeredkey);
						cmdinsert.Parameters.Add("@customeremail", SqlDbType.VarChar).Value = (customeremailas);
						cmdinsert.Parameters.Add("@IsStatus", SqlDbType.VarChar).Value = (0);
						cmdinsert.Parameters.Add("@IsUsed", SqlDbType.VarChar).Value = (1);
						cmdinsert.Parameters.Add("@Date", SqlDbType.VarChar).Value = (dt1);
						cmdinsert.ExecuteNonQuery();
						cmdinsert.Dispose();
						con.Close();
						#endregion
					}
				}
				catch (Exception ex)
				{

				}

				#region checking in data
				// Runs even when phase one ended in an exception, so a tracking row left pending
				// by an earlier attempt can still be activated.
				con.Open();
				try
				{
					DataSet ds = new DataSet();

					// Newest pending rows come first, so if several match, the most recently
					// created one is activated.
					using (SqlCommand cmd1 = new SqlCommand("Select * from softwarekeytracking where isStatus=0 order by Createdon desc", con))
					{
						SqlDataAdapter adap = new SqlDataAdapter(cmd1);
						adap.Fill(ds);

						con.Close();

						string xmlLocation = AppDomain.CurrentDomain.BaseDirectory + "Activation.xml";

						if (ds.Tables[0].Rows.Count > 0)
						{
							for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
							{
								#region comparision
								// A row matches only if both key and email equal the typed text
								// exactly, including case and any spaces.
								if (Keys.Text == ds.Tables[0].Rows[i]["keys"].ToString() && ds.Tables[0].Rows[i]["isStatus"].ToString() == "0" && serch.Text == ds.Tables[0].Rows[i]["email"].ToString())
								{
									#region variables

									string strHostName = Dns.GetHostName();
									string ipaddress = Dns.GetHostByName(strHostName).AddressList[0].ToString();
									NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
									string sMacAddress = string.Empty;
									// Takes the first adapter whose physical address is not empty.
									// For example, if the first adapter reports an empty address
									// and the second reports "00155D010203", the second one is
									// used.
									foreach (NetworkInterface adapter in adapters)
									{
										if (sMacAddress == string.Empty)// only return MAC Address from first card
										{
											IPInterfaceProperties properties = adapter.GetIPProperties();
											sMacAddress = adapter.GetPhysicalAddress().ToString();
										}
									}
									string SoftwareName = "Branora";
									DateTime WantedDate = System.DateTime.Now;

									#endregion


									XmlDocument xmlDoc = new XmlDocument();
									xmlDoc.Load(xmlLocation);
									XmlNodeList xList = xmlDoc.SelectNodes("Record/Code");

									// Every Record/Code element gets the same four values, so a
									// file with several codes ends up with identical entries.
									foreach (XmlElement xn in xList)
									{
										xn.SelectSingleNode("ActivationCode").InnerText = ds.Tables[0].Rows[i]["Keys"].ToString();
										xn.SelectSingleNode("Date").InnerText = Convert.ToString(WantedDate);
										xn.SelectSingleNode("IsUsed").InnerText = "1";
										xn.SelectSingleNode("validdate").InnerText = type;
									}
									xmlDoc.Save(xmlLocation);

									con.Open();
									// Finishes the activation by flipping the row to IsStatus 1
									// and recording this machine's identity and the activation
									// time as strings.
									SqlCommand cmd2 = new SqlCommand("Update softwarekeytracking set IsStatus=1,installsystemip=@ip,installSystemName=@hostname,installSystemMacAddress=@mac,Activate_on=@activateon,SoftwareName=@softwarename,LastUsed=@lastused where Keys=@keys", con);
									cmd2.Parameters.Add("@ip", SqlDbType.VarChar).Value = (ipaddress);
									cmd2.Parameters.Add("@hostname", SqlDbType.VarChar).Value = (strHostName);
									cmd2.Parameters.Add("@mac", SqlDbType.VarChar).Value = (sMacAddress);
									cmd2.Parameters.Add("@activateon", SqlDbType.VarChar).Value = (WantedDate.ToString());
									cmd2.Parameters.Add("@softwarename", SqlDbType.VarChar).Value = (SoftwareName);
									cmd2.Parameters.Add("@lastused", SqlDbType.VarChar).Value = (WantedDate.ToString());
									cmd2.Parameters.Add("@keys", SqlDbType.VarChar).Value = (ds.Tables[0].Rows[i]["Keys"].ToString());
									cmd2.ExecuteNonQuery();
									ckeckkeyinSoftware = 1; con.Close();

									string message = Message.ShowBox("keyupdatesuccess");
									// The dialog is hidden rather than closed, and the owner
									// window is not re-enabled here.
									this.Hide();

									return;
								}
								#endregion
							}
						}
						else
						{
							string message = Message.ShowBox("invalidkey");
							return;
						}

						// Reached only when pending rows exist but none matches both the key and
						// the email.
						if (ckeckkeyinSoftware == 0)
						{
							string message = Message.ShowBox("invalidkey");
							
							return;
						}
					}
				}
				catch (Exception ex)
				{
				}

				#endregion
			}
		}
		private void close_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			// Only hides the dialog. Unlike the exit handler, it does not restore the owner
			// window.
			Hide();
		}
		private void Window_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			// Lets the user drag the window by pressing the left button anywhere on it.
			DragMove();
		}

	}
}
