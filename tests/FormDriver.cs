using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace GravityFX_Plugin_Tool.Tests{
	/// <summary>
	/// Shows a real Form1 over a game folder of its own, reaches its controls and closes the boxes it opens.
	/// </summary>
	public class FormDriver : IDisposable{
		public Form1 Form = new Form1();
		public string Plugins;

		public FormDriver(){
			string game = Path.Combine(Path.GetTempPath(), "gfx-" + Guid.NewGuid().ToString("N"));
			Plugins = Path.Combine(game, "scripts", "Custom", "GravityFX", "Plugins");
			Directory.CreateDirectory(Plugins);
			File.WriteAllText(Path.Combine(Plugins, "NotToBeAffectedShips.py"), "lShips = []\n");
			Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Activision\Star Trek: Bridge Commander\V1.1", "INSTALLPATH", game);
			Form.Show();
			Application.DoEvents();
		}

		public T Get<T>(string name){
			return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
		}

		public void Text(string name, string text){
			Get<Control>(name).Text = text;
		}

		public void Check(string name){
			Get<RadioButton>(name).Checked = true;
		}

		/// <summary>
		/// Clicks the button and returns the captions of the boxes that came up, closing each one.
		/// </summary>
		public List<string> Click(string name){
			List<string> captions = new List<string>();
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate{
				List<Form> boxes = new List<Form>();
				foreach(Form box in Application.OpenForms){
					if(box != Form){
						boxes.Add(box);
					}
				}
				foreach(Form box in boxes){
					captions.Add(box.Text);
					box.Close();
				}
			};
			timer.Start();
			try{
				Get<Button>(name).PerformClick();
			}finally{
				timer.Stop();
			}
			return captions;
		}

		public string[] Lines(string file){
			return File.ReadAllLines(Path.Combine(Plugins, file));
		}

		public void Dispose(){
			Form.Dispose();
		}
	}
}
