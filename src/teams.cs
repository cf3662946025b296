/*
 * Form that lists the teams from frmMain.team, rows 1 to NR_TEAMS, by name and country in a
 * sortable list. The constructor builds one ColHeader per list column to hold that column's sort
 * direction; a header click flips the flag and hands it to frmMain.SortColumn. Activating a row
 * looks up the team by its name and opens a modal teaminfo dialog for that team number, disposing
 * it afterwards.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace F1
{
	/// <summary>
	/// Summary description for Teams.
	/// </summary>
	public class teams : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Indexed by column number, parallel to listView1.Columns; these header copies are never
		/// added to the list itself.
		/// </summary>
		private ColHeader[] clickedCol;

		
		private System.Windows.Forms.MainMenu mainMenu1;
	
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		public main frmMain;
		private System.Windows.Forms.MenuItem menuItem1;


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
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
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
			// listView1
			// 
			this.listView1.Activation = System.Windows.Forms.ItemActivation.OneClick;
			this.listView1.BackColor = System.Drawing.Color.White;
			this.listView1.Columns.Add(this.columnHeader1);
			this.listView1.Columns.Add(this.columnHeader2);
			this.listView1.ForeColor = System.Drawing.Color.Black;
			this.listView1.FullRowSelect = true;
			this.listView1.Location = new System.Drawing.Point(0, 0);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(240, 268);
			this.listView1.TabIndex = 1;
			this.listView1.TabStop = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.ItemActivate += new System.EventHandler(this.listView1_ItemActivate);
			this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = " Name";
			this.columnHeader1.Width = 122;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = " Country";
			this.columnHeader2.Width = 114;
			// 
			// teams
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.listView1);
			this.Menu = this.mainMenu1;
			this.Name = "teams";
			this.Text = "Teams";
			this.Load += new System.EventHandler(this.teams_Load);
			this.ResumeLayout(false);

		}
		#endregion

		public teams()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// All flags start false here; teams_Load then sets column 0 to true for the initial
			// sort, so a first click on Name flips it back to false while a first click on Country
			// turns it true.
			clickedCol = new ColHeader[listView1.Columns.Count];
			for (int i = 0; i < listView1.Columns.Count; i++)
			{
				ColumnHeader clm = listView1.Columns[i];
				clickedCol[i] = new ColHeader(clm.Text, clm.Width, clm.TextAlign,true);
				clickedCol[i].ascending = false;
			}
		}

		private void teams_Load(object sender, System.EventArgs e)
		{
			// Team rows start at 1, so row 0 of frmMain.team is never listed; column 0 supplies
			// the name and column 2 the country subitem.
			for (int nTeam = 1;nTeam <= frmMain.NR_TEAMS;nTeam++)
			{
				//create new list item
				ListViewItem itmx = new ListViewItem(frmMain.team[nTeam,0]);
				//add 3rd column to created list item
				itmx.SubItems.Add(frmMain.team[nTeam,2]);
				//add to existing list:
				listView1.Items.Add(itmx);
			}

			//initial sorting
			clickedCol[0].ascending = true;
			frmMain.SortColumn(listView1, 0, clickedCol[0]);
		}

		private void listView1_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// The flag is toggled before sorting, so each click on the same header alternates the
			// direction.
			clickedCol[e.Column].ascending = !clickedCol[e.Column].ascending;

			// Sort the items in the list in the appropriate direction.

			frmMain.SortColumn(listView1, e.Column, clickedCol[e.Column]);
		}
		
		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			frmMain.ShowAbout(frmMain);
		}

		private void listView1_ItemActivate(object sender, System.EventArgs e)
		{
			ListView listview = (ListView)sender;
			// FocusedItem can be null, in which case nothing opens.
			if ( listview.FocusedItem != null)
			{
				string name = listview.FocusedItem.Text;
			
				int nTeam;

				//first determine the team number
				for (nTeam = 1;nTeam <= frmMain.NR_TEAMS;nTeam++)
				{
					if (frmMain.team[nTeam,0] == name)
					{
						break;
					}
				}
				if (nTeam <= frmMain.NR_TEAMS)
				{
					teaminfo frmTeam = new teaminfo();
					frmTeam.frmMain = frmMain;
					frmTeam.frmTeams = this;
					frmTeam.nTeam = nTeam;
					frmTeam.ShowDialog();
					// ShowDialog returns only when the dialog closes, so disposing here happens
					// once it is no longer shown.
					frmTeam.Dispose();
				}
			}
		}
	}
}
