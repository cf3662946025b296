/*
 * Form that shows a picture of the circuit currently selected in frmMain and lets the user step
 * through circuits with the << and >> buttons or the Left and Right keys. Each step calls
 * frmMain.CircuitBackward or CircuitForward and then UpdateForm, which reloads the image for the
 * new frmMain.nCircuitNr. Return or the info button opens a modal raceinfo dialog linked to both
 * forms, and closing the form asks frmMain to refresh itself.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace F1
{
	/// <summary>
	/// Summary description for race.
	/// </summary>
	public class race : System.Windows.Forms.Form
	{
		/// <summary>
		/// Owning main form; Load, the key and button handlers and Closing all dereference it, so
		/// it has to be set before the form is shown.
		/// </summary>
		public main frmMain;
	
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Button btnInfo;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnForward;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.MenuItem menuItem1;

		public race()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		private void btnInfo_Click(object sender, System.EventArgs e)
		{
		}
		private void btnBack_Click(object sender, System.EventArgs e)
		{
		}
		private void btnForward_Click(object sender, System.EventArgs e)
		{
		}
		
		public void UpdateForm()
		{
			// Loads the resource named "circuit" plus the circuit number, so number 3 gives
			// "circuit3", and casts it to Bitmap; the picture box stretches it to 240 by 248.
			pictureBox1.Image = (Bitmap)frmMain.rm.GetObject("circuit" + frmMain.nCircuitNr);
		}

		
		private void race_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{	
			// KeyPreview is on, so these keys reach here even while a button has the focus; each
			// navigation key changes the circuit before redrawing.
			switch (e.KeyCode)
			{
				case Keys.Left:
					frmMain.CircuitBackward();
					UpdateForm();
					break;
				case Keys.Right:
					frmMain.CircuitForward();
					UpdateForm();
					break;
				case Keys.Return:
					// Passes the key arguments as the plain EventArgs the click handler takes, so
					// Return behaves like a click on the info button.
					btnInfo_Click_1(sender,e);
					break;
			}
		}

		/// <summary>
		/// The keys that race_KeyDown handles are not used to move the focus or press the focused
		/// button, so that KeyPreview passes them on to it.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (keyData == Keys.Left || keyData == Keys.Right || keyData == Keys.Return)
			{
				return false;
			}
			return base.ProcessDialogKey(keyData);
		}

		private void btnForward_Click_1(object sender, System.EventArgs e)
		{
			frmMain.CircuitForward();
			this.UpdateForm();
		}

		private void btnBack_Click_1(object sender, System.EventArgs e)
		{
			frmMain.CircuitBackward();
			this.UpdateForm();
		}

		private void btnInfo_Click_1(object sender, System.EventArgs e)
		{
			raceinfo frmInfo = new raceinfo();
			frmInfo.frmMain = this.frmMain;
			frmInfo.frmRace = this;
			// Both references are set before ShowDialog so the modal dialog can reach the shared
			// data and this form while it is open.
			frmInfo.ShowDialog();
		}

		private void race_Load(object sender, System.EventArgs e)
		{
			UpdateForm();
		}

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			frmMain.ShowAbout(frmMain);
		}

		private void race_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Lets the main form refresh after circuits may have been stepped through here.
			frmMain.UpdateForm();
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
			this.btnInfo = new System.Windows.Forms.Button();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnForward = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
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
			// btnInfo
			// 
			this.btnInfo.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.btnInfo.Location = new System.Drawing.Point(30, 248);
			this.btnInfo.Name = "btnInfo";
			this.btnInfo.Size = new System.Drawing.Size(180, 20);
			this.btnInfo.TabIndex = 2;
			this.btnInfo.TabStop = false;
			this.btnInfo.Text = "info";
			this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click_1);
			// 
			// btnBack
			// 
			this.btnBack.Location = new System.Drawing.Point(0, 248);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(30, 20);
			this.btnBack.TabIndex = 1;
			this.btnBack.TabStop = false;
			this.btnBack.Text = "<<";
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click_1);
			// 
			// btnForward
			// 
			this.btnForward.Location = new System.Drawing.Point(210, 248);
			this.btnForward.Name = "btnForward";
			this.btnForward.Size = new System.Drawing.Size(30, 20);
			this.btnForward.TabIndex = 3;
			this.btnForward.TabStop = false;
			this.btnForward.Text = ">>";
			this.btnForward.Click += new System.EventHandler(this.btnForward_Click_1);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(240, 248);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// race
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.btnInfo);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnForward);
			this.KeyPreview = true;
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Name = "race";
			this.Text = "Grand Prix";
			this.Load += new System.EventHandler(this.race_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.race_Closing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.race_KeyDown);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
