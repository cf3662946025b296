using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace F1
{
	/// <summary>
	/// Summary description for teaminfo.
	/// </summary>
	public class teaminfo : System.Windows.Forms.Form
	{
		/// <summary>
		/// All three must be set before the form is shown; nTeam is the team's row, 1 to
		/// NR_TEAMS.
		/// </summary>
		public main frmMain;
		public teams frmTeams;
		public int nTeam;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.Label name;
		private System.Windows.Forms.Label engine;
		private System.Windows.Forms.Label country;
		private System.Windows.Forms.Label drivers;

		public teaminfo()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void teaminfo_Load(object sender, System.EventArgs e)
		{
			// nTeam is used as the row as it stands, with no -1 as in raceinfo.
			name.Text = frmMain.team[nTeam,0];
			engine.Text = frmMain.team[nTeam,1];
			country.Text = frmMain.team[nTeam,2];

			// The drivers are the rows whose team column holds this team's row.
			drivers.Text = "";
			// Every driver row is scanned. If no driver matches, the label stays empty.
			for (int i = 0; i < frmMain.NR_DRIVERS; i++)
			{
				// This is an ordinal string comparison, so the team column must hold the row
				// number exactly as int.ToString writes it.
				if (frmMain.driver[i,1] == nTeam.ToString())
				{
					// Each name is followed by a newline, so the text always ends in "\n" when a
					// driver matches.
					drivers.Text += frmMain.driver[i,0] + "\n";
				}
			}
		}

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			frmMain.ShowAbout(frmMain);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.name = new System.Windows.Forms.Label();
			this.engine = new System.Windows.Forms.Label();
			this.country = new System.Windows.Forms.Label();
			this.drivers = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "About";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// name
			// 
			this.name.BackColor = System.Drawing.Color.White;
			this.name.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.name.ForeColor = System.Drawing.Color.Black;
			this.name.Location = new System.Drawing.Point(0, 0);
			this.name.Name = "name";
			this.name.Size = new System.Drawing.Size(240, 26);
			this.name.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// engine
			// 
			this.engine.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.engine.ForeColor = System.Drawing.Color.White;
			this.engine.Location = new System.Drawing.Point(0, 36);
			this.engine.Name = "engine";
			this.engine.Size = new System.Drawing.Size(240, 22);
			this.engine.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// country
			// 
			this.country.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.country.ForeColor = System.Drawing.Color.White;
			this.country.Location = new System.Drawing.Point(0, 60);
			this.country.Name = "country";
			this.country.Size = new System.Drawing.Size(240, 22);
			this.country.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// drivers
			// 
			this.drivers.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.drivers.ForeColor = System.Drawing.Color.White;
			this.drivers.Location = new System.Drawing.Point(0, 100);
			this.drivers.Name = "drivers";
			this.drivers.Size = new System.Drawing.Size(240, 60);
			this.drivers.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// teaminfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.name);
			this.Controls.Add(this.engine);
			this.Controls.Add(this.country);
			this.Controls.Add(this.drivers);
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Name = "teaminfo";
			this.Text = "Team";
			this.Load += new System.EventHandler(this.teaminfo_Load);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
