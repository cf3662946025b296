using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace F1
{
	/// <summary>
	/// Summary description for raceinfo.
	/// </summary>
	public class raceinfo : System.Windows.Forms.Form
	{
		/// <summary>
		/// Both must be set before the form is shown.
		/// </summary>
		public main frmMain;
		public race frmRace;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.Label title;
		private System.Windows.Forms.Label circuit;
		private System.Windows.Forms.Label date;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label winner;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label pole;
		private System.Windows.Forms.Button btnResults;

		public raceinfo()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Shows the current Grand Prix; the results form calls it after storing its picks.
		/// </summary>
		public void UpdateForm()
		{
			// nCircuitNr counts from 1 and the info rows from 0, so Grand Prix 1 reads row 0
			// (Australia) and 19 reads row 18 (China). Columns: 0 date, 1 title, 2 circuit.
			title.Text = frmMain.info[frmMain.nCircuitNr-1,1];
			date.Text = frmMain.info[frmMain.nCircuitNr-1,0];
			circuit.Text = frmMain.info[frmMain.nCircuitNr-1,2];
			// results and poles hold driver rows, not names; column 0 of that driver row is the
			// name shown.
			winner.Text = frmMain.driver[frmMain.results[frmMain.nCircuitNr-1,0],0];
			pole.Text = frmMain.driver[frmMain.poles[frmMain.nCircuitNr-1],0];
		}

		private void raceinfo_Load(object sender, System.EventArgs e)
		{
			// Runs on load, so frmMain must already be set before Show.
			UpdateForm();
		}

		/// <summary>
		/// Modal. The results form stores its picks into main and calls back into this form.
		/// </summary>
		private void btnResults_Click(object sender, System.EventArgs e)
		{
			results frmResults = new results();
			frmResults.frmMain = this.frmMain;
			frmResults.frmRaceInfo = this;
			// Blocks until the results form closes.
			frmResults.ShowDialog();
		}

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			frmMain.ShowAbout(frmMain);
		}

		/// <summary>
		/// Refresh the race form so its picture shows the Grand Prix reached here.
		/// </summary>
		private void raceinfo_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Runs whether the form is closed by the user or by code.
			frmRace.UpdateForm();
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
			this.title = new System.Windows.Forms.Label();
			this.circuit = new System.Windows.Forms.Label();
			this.date = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.winner = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.pole = new System.Windows.Forms.Label();
			this.btnResults = new System.Windows.Forms.Button();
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
			// title
			// 
			this.title.BackColor = System.Drawing.Color.White;
			this.title.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.title.ForeColor = System.Drawing.Color.Black;
			this.title.Location = new System.Drawing.Point(0, 0);
			this.title.Name = "title";
			this.title.Size = new System.Drawing.Size(240, 26);
			this.title.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// circuit
			// 
			this.circuit.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.circuit.ForeColor = System.Drawing.Color.White;
			this.circuit.Location = new System.Drawing.Point(0, 36);
			this.circuit.Name = "circuit";
			this.circuit.Size = new System.Drawing.Size(240, 22);
			this.circuit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// date
			// 
			this.date.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.date.ForeColor = System.Drawing.Color.White;
			this.date.Location = new System.Drawing.Point(0, 60);
			this.date.Name = "date";
			this.date.Size = new System.Drawing.Size(240, 22);
			this.date.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(0, 100);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(70, 22);
			this.label1.Text = "Winner:";
			// 
			// winner
			// 
			this.winner.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.winner.ForeColor = System.Drawing.Color.White;
			this.winner.Location = new System.Drawing.Point(70, 100);
			this.winner.Name = "winner";
			this.winner.Size = new System.Drawing.Size(170, 22);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Italic);
			this.label2.ForeColor = System.Drawing.Color.White;
			this.label2.Location = new System.Drawing.Point(0, 126);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(70, 22);
			this.label2.Text = "Pole:";
			// 
			// pole
			// 
			this.pole.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Italic);
			this.pole.ForeColor = System.Drawing.Color.White;
			this.pole.Location = new System.Drawing.Point(70, 126);
			this.pole.Name = "pole";
			this.pole.Size = new System.Drawing.Size(170, 22);
			// 
			// btnResults
			// 
			this.btnResults.BackColor = System.Drawing.Color.White;
			this.btnResults.Location = new System.Drawing.Point(30, 230);
			this.btnResults.Name = "btnResults";
			this.btnResults.Size = new System.Drawing.Size(180, 30);
			this.btnResults.TabIndex = 1;
			this.btnResults.Text = "results";
			this.btnResults.Click += new System.EventHandler(this.btnResults_Click);
			// 
			// raceinfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.title);
			this.Controls.Add(this.circuit);
			this.Controls.Add(this.date);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.winner);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.pole);
			this.Controls.Add(this.btnResults);
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Name = "raceinfo";
			this.Text = "GP Info";
			this.Load += new System.EventHandler(this.raceinfo_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.raceinfo_Closing);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
