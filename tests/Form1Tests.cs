/*
 * Drives a live Form1 through FormDriver and checks the files it writes into the plugins folder of
 * a fresh temporary game install. Each test sets controls by field name, clicks a button, compares
 * the captions of the boxes that came up, and reads the written files back line by line. The
 * plugin type radio buttons decide which groups are enabled, what the save button says, and
 * whether a torpedo script or the ships list is written.
 */
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace GravityFX_Plugin_Tool.Tests{
	public class Form1Tests{
		/// <summary>
		/// Caption of the box shown after a successful save.
		/// </summary>
		const string Message = "GravityFX Plugin Tool Message";
		/// <summary>
		/// Caption shown when the entered values are refused; no file changes with it.
		/// </summary>
		const string Error = "GravityFX Plugin Tool ERROR";
		/// <summary>
		/// Caption shown when reading or writing the plugins folder fails.
		/// </summary>
		const string ErrorBox = "GravityFX Plugin Tool Error Box";

		[Fact]
		public void StartLoadsResourcesAndChecksGravityWell(){
			using(FormDriver d = new FormDriver()){
				Assert.Equal("GravityFX Plugin Tool", d.Form.Text);
				Assert.NotNull(d.Form.Icon);
				HelpProvider help = d.Get<HelpProvider>("helpProvider1");
				Assert.Contains("sound delay", help.GetHelpString(d.Get<Control>("SoundDelaySecs")));
				Assert.Contains("alpha", help.GetHelpString(d.Get<Control>("AlphaKey")));
				Assert.Equal("Brings up the About dialog.", help.GetHelpString(d.Get<Control>("AboutButton")));
				// The form starts with the gravity-well torpedo type selected.
				Assert.True(d.Get<RadioButton>("GravTorpedo").Checked);
			}
		}

		[Fact]
		public void PluginTypeEnablesItsGroupsAndNamesTheSaveButton(){
			using(FormDriver d = new FormDriver()){
				string[] torpedoGroups = { "SetLifetime", "SetColor", "SetSoundDelay", "MassValue", "SetTorpModule" };
				// Each pair is a type radio button and the save button caption it must produce;
				// the two types captioned Create Plugin are the torpedo types.
				string[][] types = { new[] { "NotToBeAffected", "Add NTBA Ship" }, new[] { "GravTorpedo", "Create Plugin" }, new[] { "removeNTBAship", "Remove NTBA Ship" }, new[] { "AntiGravTorpedo", "Create Plugin" } };
				foreach(string[] type in types){
					d.Check(type[0]);
					bool torpedo = type[1] == "Create Plugin";
					foreach(string group in torpedoGroups){
						Assert.Equal(torpedo, d.Get<Control>(group).Enabled);
					}
					// The ship script box is enabled exactly when the torpedo groups are not.
					Assert.Equal(!torpedo, d.Get<Control>("SetShipScript").Enabled);
					Assert.Equal(type[1], d.Get<Button>("SaveButton").Text);
				}
				// Lifetime seconds are editable only with the by-seconds option, and endless
				// disables them.
				d.Check("radioBySecs");
				Assert.True(d.Get<Control>("LifetimeSecs").Enabled);
				d.Check("radioEndless");
				Assert.False(d.Get<Control>("LifetimeSecs").Enabled);
			}
		}

		[Fact]
		public void GravityWellPluginBySecondsAndMaxDistance(){
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			// Under de-DE the decimal separator is a comma, so this checks that 12.5 is still
			// written as 12.5 and not 12,5.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
			try{
				using(FormDriver d = new FormDriver()){
					d.Check("GravTorpedo");
					d.Text("TorpModule", "GravPhoton");
					d.Text("textMassValue", "750");
					d.Check("radioMaxDist");
					d.Check("radioBySecs");
					d.Get<NumericUpDown>("LifetimeSecs").Value = 12.5m;
					d.Get<NumericUpDown>("SoundDelaySecs").Value = 0.75m;
					d.Get<NumericUpDown>("AlphaKey").Value = 0.25m;
					// Each channel is written as its 0 to 255 value over 255.0, so green 128 gives
					// ColorGreen = 128/255.0, while alpha is written as a plain decimal.
					d.Get<ColorDialog>("colorDialog1").Color = Color.FromArgb(255, 128, 0);
					Assert.Equal(new[] { Message }, d.Click("SaveButton"));
					Assert.Equal(new[] {
						"# This is a Plugin for GravityFX, made with the GravityFX Plugin Tool",
						"",
						"PluginType = \"GravTorpedo\"",
						"",
						"Lifetime = 12.5",
						"",
						"GravFXlib = __import__('Custom.GravityFX.GravityFXlib')",
						"Mass = GravFXlib.GetMassByMaxDistance(750)",
						"",
						"#the above function GetMassByMaxDistance, returns the mass of a obj that would have the given distance as the max grav force ",
						"#distance. ",
						"",
						"SoundDelay = 0.75",
						"",
						"ColorRed = 255/255.0",
						"ColorGreen = 128/255.0",
						"ColorBlue = 0/255.0",
						"ColorAlpha = 0.25" }, d.Lines("GravPhoton.py"));
				}
			}finally{
				// Restores the thread culture so later tests on this thread do not run under
				// de-DE.
				Thread.CurrentThread.CurrentCulture = culture;
			}
		}

		[Fact]
		public void AntiGravityWellPluginByMassEndlessReplacesTheSameName(){
			using(FormDriver d = new FormDriver()){
				d.Check("AntiGravTorpedo");
				d.Text("TorpModule", "AntiPhoton");
				d.Check("radioMassAmount");
				d.Check("radioEndless");
				d.Text("textMassValue", "1e+20");
				// This first save uses the same module name, and the second save below must
				// replace this file, not add to it.
				d.Click("SaveButton");
				d.Text("textMassValue", "3.45e+017");
				Assert.Equal(new[] { Message }, d.Click("SaveButton"));
				string[] lines = d.Lines("AntiPhoton.py");
				Assert.Equal("PluginType = \"AntiGravTorpedo\"", lines[2]);
				Assert.Equal("Lifetime = 0.0", lines[4]);
				Assert.Equal("Mass = 3.45e+017", lines[6]);
				// The mass-amount form has no import line, so Mass sits at index 6 and the file is
				// four lines shorter than the 18 of the max-distance form.
				Assert.Equal(14, lines.Length);
			}
		}

		[Fact]
		public void AddShipAppendsItsLine(){
			using(FormDriver d = new FormDriver()){
				d.Check("NotToBeAffected");
				d.Text("ShipScript", "Galaxy");
				Assert.Equal(new[] { Message }, d.Click("SaveButton"));
				d.Text("ShipScript", "Sovereign");
				d.Click("SaveButton");
				Assert.Equal(new[] { "lShips = []", "lShips.append(\"Galaxy\")", "lShips.append(\"Sovereign\")" }, d.Lines("NotToBeAffectedShips.py"));
			}
		}

		[Fact]
		public void RemoveShipDropsEveryLineForItAndKeepsTheOthers(){
			using(FormDriver d = new FormDriver()){
				// Seeds a list with Galaxy twice, to show that removal drops both copies and keeps
				// the rest in order.
				File.WriteAllLines(Path.Combine(d.Plugins, "NotToBeAffectedShips.py"), new[] { "lShips = []", "lShips.append(\"Galaxy\")", "lShips.append(\"Akira\")", "lShips.append(\"Galaxy\")", "lShips.append(\"Nebula\")" });
				d.Check("removeNTBAship");
				d.Text("ShipScript", "Galaxy");
				Assert.Equal(new[] { Message }, d.Click("SaveButton"));
				Assert.Equal(new[] { "lShips = []", "lShips.append(\"Akira\")", "lShips.append(\"Nebula\")" }, d.Lines("NotToBeAffectedShips.py"));
			}
		}

		[Fact]
		public void SelectColorShowsTheColourValues(){
			using(FormDriver d = new FormDriver()){
				d.Get<ColorDialog>("colorDialog1").Color = Color.FromArgb(10, 200, 30);
				// The colour dialog is the one box that opens, and the driver closes it, yet the
				// labels still show the colour preset here.
				Assert.Single(d.Click("SelectColor"));
				Assert.Equal("Red: 10", d.Get<Label>("labelRed").Text);
				Assert.Equal("Green: 200", d.Get<Label>("labelGreen").Text);
				Assert.Equal("Blue: 30", d.Get<Label>("labelBlue").Text);
			}
		}

		[Fact]
		public void RefusalsGiveTheirErrorBoxAndWriteNothing(){
			using(FormDriver d = new FormDriver()){
				d.Check("NotToBeAffected");
				Assert.Equal(new[] { Error }, d.Click("SaveButton"));
				Assert.Equal(new[] { "lShips = []" }, d.Lines("NotToBeAffectedShips.py"));

				d.Check("GravTorpedo");
				d.Text("TorpModule", "GravPhoton");
				Assert.Equal(new[] { Error }, d.Click("SaveButton"));
				d.Text("TorpModule", "");
				d.Text("textMassValue", "750");
				Assert.Equal(new[] { Error }, d.Click("SaveButton"));
				// Neither refused torpedo save wrote a file, so only the seeded ships list is in
				// the folder.
				Assert.Single(Directory.GetFiles(d.Plugins));

				d.Check("removeNTBAship");
				d.Text("ShipScript", "Galaxy");
				// The open handle shares only reading, so any write to the list fails while it is
				// held.
				using(new FileStream(Path.Combine(d.Plugins, "NotToBeAffectedShips.py"), FileMode.Open, FileAccess.Read, FileShare.Read)){
					Assert.Equal(new[] { ErrorBox }, d.Click("SaveButton"));
				}
				File.Delete(Path.Combine(d.Plugins, "NotToBeAffectedShips.py"));
				// Removing from a list file that no longer exists also gives the error box.
				Assert.Equal(new[] { ErrorBox }, d.Click("SaveButton"));
				d.Check("NotToBeAffected");
				// The folder is empty after the delete above, so it can be removed, and then both
				// adding a ship and writing a torpedo fail.
				Directory.Delete(d.Plugins);
				Assert.Equal(new[] { ErrorBox }, d.Click("SaveButton"));
				d.Check("GravTorpedo");
				d.Text("TorpModule", "GravPhoton");
				Assert.Equal(new[] { ErrorBox }, d.Click("SaveButton"));
			}
		}

		[Fact]
		public void AboutShowsTheAboutBox(){
			using(FormDriver d = new FormDriver()){
				Assert.Equal(new[] { "GravityFX Plugin Tool About Box" }, d.Click("AboutButton"));
			}
		}
	}
}
