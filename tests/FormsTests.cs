using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace F1.Tests
{
	public class FormsTests
	{
		/// <summary>
		/// Copies one row. Its length is the array's second dimension.
		/// </summary>
		static int[] Row(int[,] a, int row)
		{
			return Enumerable.Range(0, a.GetLength(1)).Select(i => a[row, i]).ToArray();
		}

		/// <summary>
		/// Subitem 0 is the item's own text.
		/// </summary>
		static string[] Column(ListView list, int column)
		{
			return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
		}

		[Fact]
		public void StartShowsAustraliaKeepsFinishedResultsAndDrawsTheOthers()
		{
			main frmMain = new main();
			// The first two Grands Prix have fixed results; the rest are drawn, so only their
			// shape is checked.
			Assert.Equal(new[] { 4, 1, 5, 12, 6, 9, 13, 8 }, Row(frmMain.results, 0));
			Assert.Equal(new[] { 5, 14, 7, 9, 15, 12, 0, 13 }, Row(frmMain.results, 1));
			Assert.Equal(new[] { 4, 5 }, frmMain.poles.Take(2));
			for (int nCircuit = 2; nCircuit < 19; nCircuit++)
			{
				Assert.False(frmMain.finished[nCircuit]);
				int[] places = Row(frmMain.results, nCircuit);
				// The eight places must name eight different drivers.
				Assert.Equal(8, places.Distinct().Count());
				Assert.All(places, d => Assert.InRange(d, 0, frmMain.NR_DRIVERS - 1));
				Assert.InRange(frmMain.poles[nCircuit], 0, frmMain.NR_DRIVERS - 1);
			}
			Gui.Run(frmMain, () =>
			{
				Assert.Equal("GP Australia", Gui.Find<Label>(frmMain, "title").Text);
				Assert.Equal("6 March", Gui.Find<Label>(frmMain, "date").Text);
				frmMain.Close();
			});
		}

		[Fact]
		public void RaceBrowserStepsWithWrapAndLeavesMainOnTheGrandPrixReached()
		{
			main frmMain = new main();
			Gui.Run(frmMain,
				() => Gui.Click(frmMain, "btnRace"),
				() =>
				{
					race frmRace = Gui.Top<race>();
					Assert.NotNull(Gui.Find<PictureBox>(frmRace, "pictureBox1").Image);
					Gui.Click(frmRace, "btnBack");
					// Back from Grand Prix 1 wraps to 19, and Right from 19 wraps back to 1.
					Assert.Equal(19, frmMain.nCircuitNr);
					Gui.Key(frmRace, Keys.Right);
					Assert.Equal(1, frmMain.nCircuitNr);
					Gui.Key(frmRace, Keys.Left);
					Gui.Key(frmRace, Keys.Left);
					Assert.Equal(18, frmMain.nCircuitNr);
					Gui.Click(frmRace, "btnForward");
					Assert.Equal(19, frmMain.nCircuitNr);
					Assert.NotNull(Gui.Find<PictureBox>(frmRace, "pictureBox1").Image);
					frmRace.Close();
				},
				() =>
				{
					// Main keeps the Grand Prix the browser reached.
					Assert.Equal("GP China", Gui.Find<Label>(frmMain, "title").Text);
					frmMain.Close();
				});
		}

		[Fact]
		public void TeamsListSortsByNameThenByAClickedColumnBothWays()
		{
			main frmMain = new main();
			Gui.Run(frmMain,
				() => Gui.Click(frmMain, "btnTeams"),
				() =>
				{
					ListView list = Gui.Find<ListView>(Gui.Top<teams>(), "listView1");
					// The list opens sorted by name, ascending.
					Assert.Equal(new[] { "BAR", "Ferrari", "Jordan", "McLaren", "Minardi", "Red Bull", "Renault", "Sauber", "Toyota", "Williams" }, Column(list, 0));
					Gui.Raise(list, "OnColumnClick", new ColumnClickEventArgs(1));
					string[] countries = Column(list, 1);
					Assert.Equal(countries.OrderBy(c => c).ToArray(), countries);
					Assert.Equal("Austria", countries[0]);
					Gui.Raise(list, "OnColumnClick", new ColumnClickEventArgs(1));
					// A second click on the same column reverses the order.
					Assert.Equal(countries.Reverse().ToArray(), Column(list, 1));
					Gui.Raise(list, "OnColumnClick", new ColumnClickEventArgs(0));
					// Switching to the name column gives a descending order here, with Williams
					// first.
					Assert.Equal("Williams", list.Items[0].Text);
					Gui.Top<teams>().Close();
					frmMain.Close();
				});
		}

		[Fact]
		public void ActivatingATeamShowsThatTeamsInfo()
		{
			main frmMain = new main();
			Gui.Run(frmMain,
				() => Gui.Click(frmMain, "btnTeams"),
				() =>
				{
					ListView list = Gui.Find<ListView>(Gui.Top<teams>(), "listView1");
					// Sorting by country first means the team has to be found from the item, not
					// from its position.
					Gui.Raise(list, "OnColumnClick", new ColumnClickEventArgs(1));
					list.FocusedItem = list.Items.Cast<ListViewItem>().Single(i => i.Text == "Renault");
					Gui.Raise(list, "OnItemActivate", System.EventArgs.Empty);
				},
				() =>
				{
					teaminfo frmTeam = Gui.Top<teaminfo>();
					Assert.Equal("Renault", Gui.Find<Label>(frmTeam, "name").Text);
					Assert.Equal("Renault", Gui.Find<Label>(frmTeam, "engine").Text);
					Assert.Equal("France", Gui.Find<Label>(frmTeam, "country").Text);
					// The drivers are listed in driver-row order.
					Assert.Equal("Giancarlo Fisichella\nFernando Alonso\n", Gui.Find<Label>(frmTeam, "drivers").Text);
					frmTeam.Close();
					Gui.Top<teams>().Close();
					frmMain.Close();
				});
		}

		[Fact]
		public void RaceInfoShowsTheGrandPrixWithItsWinnerAndPole()
		{
			main frmMain = new main();
			Gui.Run(frmMain,
				() => Gui.Click(frmMain, "btnRace"),
				() => Gui.Key(Gui.Top<race>(), Keys.Return),
				() =>
				{
					raceinfo frmInfo = Gui.Top<raceinfo>();
					Assert.Equal("GP Australia", Gui.Find<Label>(frmInfo, "title").Text);
					Assert.Equal("Melbourne", Gui.Find<Label>(frmInfo, "circuit").Text);
					Assert.Equal("6 March", Gui.Find<Label>(frmInfo, "date").Text);
					Assert.Equal("Giancarlo Fisichella", Gui.Find<Label>(frmInfo, "winner").Text);
					Assert.Equal("Giancarlo Fisichella", Gui.Find<Label>(frmInfo, "pole").Text);
					frmInfo.Close();
					Gui.Top<race>().Close();
					frmMain.Close();
				});
		}

		[Fact]
		public void ResultsEntryStoresPicksDropsUnsavedOnesAndKeepsFinishedResults()
		{
			main frmMain = new main();
			int[] australia = Row(frmMain.results, 0);
			Gui.Run(frmMain,
				() => Gui.Click(frmMain, "btnRace"),
				() => Gui.Click(Gui.Top<race>(), "btnInfo"),
				() => Gui.Click(Gui.Top<raceinfo>(), "btnResults"),
				() =>
				{
					results frmResults = Gui.Top<results>();
					// Australia is finished, so its places are shown in labels, not combo boxes.
					Assert.False(Gui.Find<ComboBox>(frmResults, "pos1").Visible);
					Assert.Equal("Rubens Barrichello", Gui.Find<Label>(frmResults, "lpos2").Text);
					// Left from Grand Prix 1 wraps to China, which is Grand Prix 19.
					Gui.Key(frmResults, Keys.Left);
					Assert.Equal("GP China", Gui.Find<Label>(frmResults, "title").Text);
					ComboBox pos1 = Gui.Find<ComboBox>(frmResults, "pos1");
					ComboBox pole = Gui.Find<ComboBox>(frmResults, "pole");
					Assert.True(pos1.Visible);
					Assert.Equal(frmMain.driver[frmMain.results[18, 0], 0], pos1.Text);
					pos1.Select();
					// The combo index equals the driver row, so 3 is stored as results[18, 0].
					pos1.SelectedIndex = 3;
					pole.SelectedIndex = 7;
					Gui.Find<ComboBox>(frmResults, "pos2").Select();
					// The typed text matches no driver, yet the stored place stays a valid driver
					// row.
					Gui.Type(frmResults, "Nobody");
					Gui.Key(frmResults, Keys.Right);
					Assert.Equal("GP Australia", Gui.Find<Label>(frmResults, "title").Text);
					Assert.Equal(3, frmMain.results[18, 0]);
					Assert.Equal(7, frmMain.poles[18]);
					Assert.InRange(frmMain.results[18, 1], 0, frmMain.NR_DRIVERS - 1);
					// Moving away from China must leave Australia's finished result untouched.
					Assert.Equal(australia, Row(frmMain.results, 0));
					Gui.Key(frmResults, Keys.Left);
					Assert.Equal("Takuma Sato", pos1.Text);
					pos1.SelectedIndex = 10;
					// Return drops the unsaved pick and reloads the stored one.
					Gui.Key(frmResults, Keys.Return);
					Assert.Equal("Takuma Sato", pos1.Text);
					pole.SelectedIndex = 2;
					frmResults.Close();
				},
				() =>
				{
					// Closing the results form stores the pole pick. Row 2 is Jenson Button.
					Assert.Equal(2, frmMain.poles[18]);
					raceinfo frmInfo = Gui.Top<raceinfo>();
					Assert.Equal("GP China", Gui.Find<Label>(frmInfo, "title").Text);
					Assert.Equal("Takuma Sato", Gui.Find<Label>(frmInfo, "winner").Text);
					Assert.Equal("Jenson Button", Gui.Find<Label>(frmInfo, "pole").Text);
					frmInfo.Close();
					Gui.Top<race>().Close();
					frmMain.Close();
				});
			Assert.Equal(19, frmMain.nCircuitNr);
		}
	}
}
