/*
 * Launcher screen that checks a typed password against the staff table and opens MainActivity on a
 * match. Because Company.Encode adds a random prefix, stored passwords are compared by decoding
 * every row with Login.Decode rather than by matching encoded text. The matching row's permission
 * flags become a 12-digit menu string. That string, the staff details and a tip chosen by the day
 * of the month go into Globals and the intent extras for MainActivity.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.App;
using Mono.Data.Sqlite;
using Console = System.Console;

namespace Privora
{
	[Activity(Theme = "@style/AppTheme", Label = "Login", NoHistory = true, MainLauncher = true)]
	public class LoginActivity : AppCompatActivity
	{
		string epassword;
		string dpassword;
		string sID;
		string sName;
		String menuno;
		/// <summary>
		/// Permission flags read from columns p1 to p6 and r1 to r6 of the matching staff row; an
		/// empty column counts as 0.
		/// </summary>
		int p1, p2, p3, p4, p5, p6;
		int r1, r2, r3, r4, r5, r6;

		/// <summary>
		/// Number of staff rows whose decoded password matches; login succeeds only when it is
		/// exactly 1.
		/// </summary>
		int nCount = 0;

		protected override void OnCreate(Bundle savedInstanceState)
		{
            base.OnCreate(savedInstanceState);

			SetContentView(Resource.Layout.activity_login);

            var dbPath = Connection.GetDbPath();
            var conn = new SqliteConnection("Data Source=" + dbPath);

            var buttonLogin = FindViewById<Button>(Resource.Id.buttonLogin);
			buttonLogin.Click += delegate {

				var upassword = FindViewById<EditText>(Resource.Id.editPassword);

				if (string.IsNullOrWhiteSpace(upassword.Text))
				{
					Toast.MakeText(this, "Please Enter password", ToastLength.Short).Show();
					upassword.Text = "";
					upassword.RequestFocus();
				}
				else
				{
					
					var password = upassword.Text.Trim();
					// The encoded form carries a random prefix, so the lookup below can only match
					// if the stored value has the same prefix.
					epassword = Company.Encode(password);
					
					conn.Open();
					SqliteCommand cmd = conn.CreateCommand();
					cmd.CommandText = "SELECT * FROM [staff] WHERE passwords = $epassword";
					cmd.Parameters.AddWithValue("$epassword", epassword);
					SqliteDataReader reader = cmd.ExecuteReader();
					
					sID = reader["staffid"].ToString().Trim();
					epassword = reader["passwords"].ToString().Trim();
					if (!string.IsNullOrEmpty(epassword))
					{
						nCount = 1;
					}
					conn.Close();

					// The count is reset here, so only the full scan below decides the login.
					nCount = 0;
					
					conn.Open();
					SqliteCommand cmd0 = conn.CreateCommand();
					cmd0.CommandText = "SELECT * FROM [staff]";
					using (SqliteDataReader reader0 = cmd0.ExecuteReader())
					{
						while (reader0.Read())
						{
							epassword = reader0["passwords"].ToString().Trim();
							dpassword = Login.Decode(epassword);
							// The typed password is already trimmed, and the decoded value is
							// trimmed as well, before they are compared.
							if (password == dpassword.Trim())
							{
								sID = reader0["staffid"].ToString().Trim();
								sName = reader0["names"].ToString().Trim();
								
								if (!string.IsNullOrEmpty(reader0["p1"].ToString()))
									p1 = Convert.ToInt16(reader0["p1"]);
								else
									p1 = 0;
								if (!string.IsNullOrEmpty(reader0["p2"].ToString()))
									p2 = Convert.ToInt16(reader0["p2"]);
								else
									p2 = 0;
								if (!string.IsNullOrEmpty(reader0["p3"].ToString()))
									p3 = Convert.ToInt16(reader0["p3"]);
								else
									p3 = 0;
								if (!string.IsNullOrEmpty(reader0["p4"].ToString()))
									p4 = Convert.ToInt16(reader0["p4"]);
								else
									p4 = 0;
								if (!string.IsNullOrEmpty(reader0["p5"].ToString()))
									p5 = Convert.ToInt16(reader0["p5"]);
								else
									p5 = 0;
								if (!string.IsNullOrEmpty(reader0["p6"].ToString()))
									p6 = Convert.ToInt16(reader0["p6"]);
								else
									p6 = 0;
								
								if (!string.IsNullOrEmpty(reader0["r1"].ToString()))
									r1 = Convert.ToInt16(reader0["r1"]);
								else
									r1 = 0;
								if (!string.IsNullOrEmpty(reader0["r2"].ToString()))
									r2 = Convert.ToInt16(reader0["r2"]);
								else
									r2 = 0;
								if (!string.IsNullOrEmpty(reader0["r3"].ToString()))
									r3 = Convert.ToInt16(reader0["r3"]);
								else
									r3 = 0;
								if (!string.IsNullOrEmpty(reader0["r4"].ToString()))
									r4 = Convert.ToInt16(reader0["r4"]);
								else
									r4 = 0;
								if (!string.IsNullOrEmpty(reader0["r5"].ToString()))
									r5 = Convert.ToInt16(reader0["r5"]);
								else
									r5 = 0;
								if (!string.IsNullOrEmpty(reader0["r6"].ToString()))
									r6 = Convert.ToInt16(reader0["r6"]);
								else
									r6 = 0;
								
								// If two staff rows decode to the same password, the count reaches
								// 2 and the login is refused.
								nCount++;
							}
						}
					}
					conn.Close();
					
					// Each flag gives one digit: positions 0 to 2 (p1 to p3) pick MainActivity's
					// menu, and positions 6 to 8 (r1 to r3) pick the reports menu. This holds only
					// while every flag is a single digit, for example "101000110000".
					menuno = p1.ToString() + p2.ToString() + p3.ToString() + p4.ToString() + p5.ToString() + p6.ToString() + r1.ToString() + r2.ToString() +r3.ToString() + r4.ToString() + r5.ToString() + r6.ToString();
					
					int day = DateTime.Now.Day;

					conn.Open();
					SqliteCommand cmd1 = conn.CreateCommand();
					// The day of the month (1 to 31) selects the tip whose internals column equals
					// it.
					cmd1.CommandText = "SELECT * FROM [tips] WHERE internals = $nDate";
					cmd1.Parameters.AddWithValue("$nDate", day);
					SqliteDataReader reader1 = cmd1.ExecuteReader();
					string tip = reader1["tip"].ToString().Trim();
					conn.Close();

					if (nCount == 1)
					{
						Globals.gTip = tip;
						Globals.gStaffid = Convert.ToInt32(sID);
						Globals.gStaffName = sName;
						Globals.gMenuno = menuno;
						// Characters 6 to 8 hold r1 to r3; ReportsActivity reads them from gRmenu.
						Globals.gRmenu = menuno.Substring(6, 3);

						Intent intentLogin = new Intent(this, typeof(MainActivity));
						intentLogin.PutExtra("tip", tip);
						intentLogin.PutExtra("sID", sID);
						intentLogin.PutExtra("sName", sName);
						intentLogin.PutExtra("menuno", menuno);
						StartActivity(intentLogin);
					}
					else
					{
						Toast.MakeText(this, "Incorrect Password.Please try again.", ToastLength.Long).Show();
						upassword.Text = "";
						upassword.RequestFocus();

					}
				}

			};
		}
	}
}
