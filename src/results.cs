/*
 * Shows and edits the top-eight finishing order and the pole sitter for the current circuit held
 * in frmMain. UpdateForm reads frmMain.results and frmMain.poles at row nCircuitNr-1 and, for a
 * circuit not marked finished, offers a drop-down of every driver per place; for a finished one it
 * shows fixed labels instead. StoreResults writes the combo selections back into the same arrays;
 * it runs before Left or Right moves to another circuit and when the form closes, after which the
 * raceinfo form it came from is refreshed. frmMain and frmRaceInfo must both be set before the
 * form is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace F1
{
	/// <summary>
	/// Summary description for results.
	/// </summary>
	public class results : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.MainMenu mainMenu1;
		
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Each lposN label lies over the posN combo box at nearly the same spot; UpdateForm shows
		/// exactly one of each pair, combos for editing and labels for a finished circuit.
		/// </summary>
		private System.Windows.Forms.Label lpole;
		private System.Windows.Forms.Label lpos8;
		private System.Windows.Forms.Label lpos7;
		private System.Windows.Forms.Label lpos6;
		private System.Windows.Forms.Label lpos5;
		private System.Windows.Forms.Label lpos4;
		private System.Windows.Forms.Label lpos3;
		private System.Windows.Forms.Label lpos2;
		private System.Windows.Forms.Label lpos1;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.ComboBox pole;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox pos8;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox pos7;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox pos5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox pos6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox pos4;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox pos3;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox pos2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label title;
		private System.Windows.Forms.ComboBox pos1;

		public main frmMain;
		/// <summary>
		/// The raceinfo form this one was opened from; results_Closing calls its UpdateForm, so it
		/// must be set before the form closes.
		/// </summary>
		public raceinfo frmRaceInfo;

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
			this.panel1 = new System.Windows.Forms.Panel();
			this.lpole = new System.Windows.Forms.Label();
			this.lpos8 = new System.Windows.Forms.Label();
			this.lpos7 = new System.Windows.Forms.Label();
			this.lpos6 = new System.Windows.Forms.Label();
			this.lpos5 = new System.Windows.Forms.Label();
			this.lpos4 = new System.Windows.Forms.Label();
			this.lpos3 = new System.Windows.Forms.Label();
			this.lpos2 = new System.Windows.Forms.Label();
			this.lpos1 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.pole = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.pos8 = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.pos7 = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.pos5 = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.pos6 = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.pos4 = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.pos3 = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.pos2 = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.title = new System.Windows.Forms.Label();
			this.pos1 = new System.Windows.Forms.ComboBox();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lpole);
			this.panel1.Controls.Add(this.lpos8);
			this.panel1.Controls.Add(this.lpos7);
			this.panel1.Controls.Add(this.lpos6);
			this.panel1.Controls.Add(this.lpos5);
			this.panel1.Controls.Add(this.lpos4);
			this.panel1.Controls.Add(this.lpos3);
			this.panel1.Controls.Add(this.lpos2);
			this.panel1.Controls.Add(this.lpos1);
			this.panel1.Controls.Add(this.label10);
			this.panel1.Controls.Add(this.pole);
			this.panel1.Controls.Add(this.label9);
			this.panel1.Controls.Add(this.pos8);
			this.panel1.Controls.Add(this.label8);
			this.panel1.Controls.Add(this.pos7);
			this.panel1.Controls.Add(this.label7);
			this.panel1.Controls.Add(this.pos5);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.pos6);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.pos4);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.pos3);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.pos2);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.pos1);
			this.panel1.Location = new System.Drawing.Point(0, 27);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(240, 241);
			// 
			// lpole
			// 
			this.lpole.BackColor = System.Drawing.Color.White;
			this.lpole.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Italic);
			this.lpole.Location = new System.Drawing.Point(46, 208);
			this.lpole.Name = "lpole";
			this.lpole.Size = new System.Drawing.Size(191, 33);
			this.lpole.Visible = false;
			// 
			// lpos8
			// 
			this.lpos8.BackColor = System.Drawing.Color.White;
			this.lpos8.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lpos8.Location = new System.Drawing.Point(46, 177);
			this.lpos8.Name = "lpos8";
			this.lpos8.Size = new System.Drawing.Size(191, 22);
			this.lpos8.Visible = false;
			// 
			// lpos7
			// 
			this.lpos7.BackColor = System.Drawing.Color.White;
			this.lpos7.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lpos7.Location = new System.Drawing.Point(46, 153);
			this.lpos7.Name = "lpos7";
			this.lpos7.Size = new System.Drawing.Size(191, 22);
			this.lpos7.Visible = false;
			// 
			// lpos6
			// 
			this.lpos6.BackColor = System.Drawing.Color.White;
			this.lpos6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lpos6.Location = new System.Drawing.Point(46, 129);
			this.lpos6.Name = "lpos6";
			this.lpos6.Size = new System.Drawing.Size(191, 22);
			this.lpos6.Visible = false;
			// 
			// lpos5
			// 
			this.lpos5.BackColor = System.Drawing.Color.White;
			this.lpos5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lpos5.Location = new System.Drawing.Point(46, 105);
			this.lpos5.Name = "lpos5";
			this.lpos5.Size = new System.Drawing.Size(191, 22);
			this.lpos5.Visible = false;
			// 
			// lpos4
			// 
			this.lpos4.BackColor = System.Drawing.Color.White;
			this.lpos4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lpos4.Location = new System.Drawing.Point(46, 81);
			this.lpos4.Name = "lpos4";
			this.lpos4.Size = new System.Drawing.Size(194, 22);
			this.lpos4.Visible = false;
			// 
			// lpos3
			// 
			this.lpos3.BackColor = System.Drawing.Color.White;
			this.lpos3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lpos3.Location = new System.Drawing.Point(46, 57);
			this.lpos3.Name = "lpos3";
			this.lpos3.Size = new System.Drawing.Size(194, 22);
			this.lpos3.Visible = false;
			// 
			// lpos2
			// 
			this.lpos2.BackColor = System.Drawing.Color.White;
			this.lpos2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lpos2.Location = new System.Drawing.Point(46, 33);
			this.lpos2.Name = "lpos2";
			this.lpos2.Size = new System.Drawing.Size(194, 22);
			this.lpos2.Visible = false;
			// 
			// lpos1
			// 
			this.lpos1.BackColor = System.Drawing.Color.White;
			this.lpos1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lpos1.Location = new System.Drawing.Point(46, 9);
			this.lpos1.Name = "lpos1";
			this.lpos1.Size = new System.Drawing.Size(194, 22);
			this.lpos1.Visible = false;
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.White;
			this.label10.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Italic);
			this.label10.Location = new System.Drawing.Point(-2, 209);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(42, 32);
			this.label10.Text = "Pole:";
			this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// pole
			// 
			this.pole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.pole.Location = new System.Drawing.Point(49, 208);
			this.pole.Name = "pole";
			this.pole.Size = new System.Drawing.Size(174, 22);
			this.pole.TabIndex = 36;
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.White;
			this.label9.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.label9.Location = new System.Drawing.Point(-2, 177);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(42, 22);
			this.label9.Text = "8:";
			this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// pos8
			// 
			this.pos8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.pos8.Location = new System.Drawing.Point(49, 177);
			this.pos8.Name = "pos8";
			this.pos8.Size = new System.Drawing.Size(174, 22);
			this.pos8.TabIndex = 34;
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.White;
			this.label8.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.label8.Location = new System.Drawing.Point(-2, 153);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(42, 26);
			this.label8.Text = "7:";
			this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// pos7
			// 
			this.pos7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.pos7.Location = new System.Drawing.Point(49, 153);
			this.pos7.Name = "pos7";
			this.pos7.Size = new System.Drawing.Size(174, 22);
			this.pos7.TabIndex = 31;
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.White;
			this.label7.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.label7.Location = new System.Drawing.Point(-2, 129);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(42, 26);
			this.label7.Text = "6:";
			this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// pos5
			// 
			this.pos5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.pos5.Location = new System.Drawing.Point(49, 105);
			this.pos5.Name = "pos5";
			this.pos5.Size = new System.Drawing.Size(174, 22);
			this.pos5.TabIndex = 27;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.White;
			this.label6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.label6.Location = new System.Drawing.Point(-2, 105);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(42, 26);
			this.label6.Text = "5:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// pos6
			// 
			this.pos6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.pos6.Location = new System.Drawing.Point(49, 129);
			this.pos6.Name = "pos6";
			this.pos6.Size = new System.Drawing.Size(174, 22);
			this.pos6.TabIndex = 29;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.White;
			this.label5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.label5.Location = new System.Drawing.Point(-2, 81);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(42, 26);
			this.label5.Text = "4:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// pos4
			// 
			this.pos4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.pos4.Location = new System.Drawing.Point(49, 81);
			this.pos4.Name = "pos4";
			this.pos4.Size = new System.Drawing.Size(174, 22);
			this.pos4.TabIndex = 25;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.White;
			this.label4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.label4.Location = new System.Drawing.Point(-2, 57);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(42, 26);
			this.label4.Text = "3:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// pos3
			// 
			this.pos3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.pos3.Location = new System.Drawing.Point(49, 57);
			this.pos3.Name = "pos3";
			this.pos3.Size = new System.Drawing.Size(174, 22);
			this.pos3.TabIndex = 23;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.White;
			this.label3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.label3.Location = new System.Drawing.Point(-2, 33);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(42, 26);
			this.label3.Text = "2:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// pos2
			// 
			this.pos2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.pos2.Location = new System.Drawing.Point(49, 33);
			this.pos2.Name = "pos2";
			this.pos2.Size = new System.Drawing.Size(174, 22);
			this.pos2.TabIndex = 21;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.White;
			this.label2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.label2.Location = new System.Drawing.Point(-2, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(42, 26);
			this.label2.Text = "1:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// title
			// 
			this.title.BackColor = System.Drawing.Color.White;
			this.title.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.title.ForeColor = System.Drawing.Color.Black;
			this.title.Location = new System.Drawing.Point(0, 0);
			this.title.Name = "title";
			this.title.Size = new System.Drawing.Size(240, 26);
			this.title.Text = "GP Australia";
			this.title.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// pos1
			// 
			this.pos1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.pos1.Location = new System.Drawing.Point(49, 9);
			this.pos1.Name = "pos1";
			this.pos1.Size = new System.Drawing.Size(174, 22);
			this.pos1.TabIndex = 19;
			// 
			// results
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.title);
			this.KeyPreview = true;
			this.Menu = this.mainMenu1;
			this.Name = "results";
			this.Text = "GP Results";
			this.Load += new System.EventHandler(this.results_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.results_Closing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.results_KeyDown);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public results()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		private void results_Load(object sender, System.EventArgs e)
		{
			UpdateForm();
		}

		private void UpdateForm()
		{
			// nCircuitNr counts from 1, so circuit 1 is row 0 of info, finished, poles and
			// results; column 1 of info supplies the title.
			title.Text = frmMain.info[frmMain.nCircuitNr-1,1];

			// circuit has not been finished yet/still random results
			if (!frmMain.finished[frmMain.nCircuitNr-1] )
			{
				// Lists are cleared first so that repeated calls, on each circuit change or
				// Return, do not append the drivers again.
				pos1.Items.Clear();
				pos2.Items.Clear();
				pos3.Items.Clear();
				pos4.Items.Clear();
				pos5.Items.Clear();
				pos6.Items.Clear();
				pos7.Items.Clear();
				pos8.Items.Clear();
				pole.Items.Clear();

				// fill combo
				for (int i=0;i<frmMain.NR_DRIVERS;i++)
				{
					// Drivers are added in driver-array order, so a combo's SelectedIndex equals
					// the driver row index; StoreResults depends on this to write indices back.
					pos1.Items.Add(frmMain.driver[i,0]);
					pos2.Items.Add(frmMain.driver[i,0]);
					pos3.Items.Add(frmMain.driver[i,0]);
					pos4.Items.Add(frmMain.driver[i,0]);
					pos5.Items.Add(frmMain.driver[i,0]);
					pos6.Items.Add(frmMain.driver[i,0]);
					pos7.Items.Add(frmMain.driver[i,0]);
					pos8.Items.Add(frmMain.driver[i,0]);
					pole.Items.Add(frmMain.driver[i,0]);
				}

				// Stored values are driver row indices; setting Text on a DropDownList combo
				// selects the item with that name, so results[0,0] = 4 selects driver[4,0] in
				// pos1.
				pole.Text = frmMain.driver[frmMain.poles[frmMain.nCircuitNr-1],0];
				pos1.Text = frmMain.driver[frmMain.results[frmMain.nCircuitNr-1,0],0];
				pos2.Text = frmMain.driver[frmMain.results[frmMain.nCircuitNr-1,1],0];
				pos3.Text = frmMain.driver[frmMain.results[frmMain.nCircuitNr-1,2],0];
				pos4.Text = frmMain.driver[frmMain.results[frmMain.nCircuitNr-1,3],0];
				pos5.Text = frmMain.driver[frmMain.results[frmMain.nCircuitNr-1,4],0];
				pos6.Text = frmMain.driver[frmMain.results[frmMain.nCircuitNr-1,5],0];
				pos7.Text = frmMain.driver[frmMain.results[frmMain.nCircuitNr-1,6],0];
				pos8.Text = frmMain.driver[frmMain.results[frmMain.nCircuitNr-1,7],0];

				lpos1.Visible = false;
				lpos2.Visible= false;
				lpos3.Visible= false;
				lpos4.Visible= false;
				lpos5.Visible= false;
				lpos6.Visible= false;
				lpos7.Visible= false;
				lpos8.Visible= false;
				lpole.Visible= false;
				pos1.Visible = true;
				pos2.Visible = true;
				pos3.Visible = true;
				pos4.Visible = true;
				pos5.Visible = true;
				pos6.Visible = true;
				pos7.Visible = true;
				pos8.Visible = true;
				pole.Visible = true;
			}
			else
			{
				// A finished circuit is shown read-only: the same stored indices are turned into
				// names on the labels, and the combos are hidden.
				lpos1.Text = frmMain.driver[frmMain.results[frmMain.nCircuitNr-1,0],0];
				lpos2.Text = frmMain.driver[frmMain.results[frmMain.nCircuitNr-1,1],0];
				lpos3.Text = frmMain.driver[frmMain.results[frmMain.nCircuitNr-1,2],0];
				lpos4.Text = frmMain.driver[frmMain.results[frmMain.nCircuitNr-1,3],0];
				lpos5.Text = frmMain.driver[frmMain.results[frmMain.nCircuitNr-1,4],0];
				lpos6.Text = frmMain.driver[frmMain.results[frmMain.nCircuitNr-1,5],0];
				lpos7.Text = frmMain.driver[frmMain.results[frmMain.nCircuitNr-1,6],0];
				lpos8.Text = frmMain.driver[frmMain.results[frmMain.nCircuitNr-1,7],0];
				lpole.Text = frmMain.driver[frmMain.poles[frmMain.nCircuitNr-1],0];

				pos1.Visible = false;
				pos2.Visible = false;
				pos3.Visible = false;
				pos4.Visible = false;
				pos5.Visible = false;
				pos6.Visible = false;
				pos7.Visible = false;
				pos8.Visible = false;
				pole.Visible = false;
				lpos1.Visible = true;
				lpos2.Visible= true;
				lpos3.Visible= true;
				lpos4.Visible= true;
				lpos5.Visible= true;
				lpos6.Visible= true;
				lpos7.Visible= true;
				lpos8.Visible= true;
				lpole.Visible= true;
			}
		}

		private void results_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{	
			switch (e.KeyCode)
			{
				case Keys.Left:
					// Handled, so that a combo box with the focus does not hand the key on to its
					// text box, which would raise it here once more.
					e.Handled = true;
					// Stores before moving, so the selections go into the row of the circuit that
					// is still current; reversing these two calls would save them under the next
					// circuit.
					StoreResults();
					frmMain.CircuitBackward();
					UpdateForm();
					break;
				case Keys.Right:
					e.Handled = true;
					StoreResults();
					frmMain.CircuitForward();
					UpdateForm();
					break;
				case Keys.Return:
					e.Handled = true;
					// Return re-reads the stored results without storing first, so combo changes
					// made since the last store are replaced by the stored values.
					UpdateForm();
					break;
			}
		}

		private void StoreResults()
		{
			// Combos are visible only for an unfinished circuit, so a finished circuit's stored
			// results are not overwritten from hidden combos.
			if (pos1.Visible)
			{
				//store raceresults
				frmMain.results[frmMain.nCircuitNr-1,0] = pos1.SelectedIndex;
				frmMain.results[frmMain.nCircuitNr-1,1] = pos2.SelectedIndex;
				frmMain.results[frmMain.nCircuitNr-1,2] = pos3.SelectedIndex;
				frmMain.results[frmMain.nCircuitNr-1,3] = pos4.SelectedIndex;
				frmMain.results[frmMain.nCircuitNr-1,4] = pos5.SelectedIndex;
				frmMain.results[frmMain.nCircuitNr-1,5] = pos6.SelectedIndex;
				frmMain.results[frmMain.nCircuitNr-1,6] = pos7.SelectedIndex;
				frmMain.results[frmMain.nCircuitNr-1,7] = pos8.SelectedIndex;
				// Pole is stored the same way as the eight places, as a driver row index.
				frmMain.poles[frmMain.nCircuitNr-1] = pole.SelectedIndex;
			}
		}

		private void results_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Storing before refreshing lets the raceinfo form read the results just chosen.
			StoreResults();
			frmRaceInfo.UpdateForm();
		}
	}
}
