using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using TPL2TGA;
using TPL2TGA.Base;
using Xunit;
using Module = TPL2TGA.Base.Module;

namespace Tests
{
	public class MainFormTests
	{
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		/// <summary>
		/// An exception thrown in an event handler such as Load goes to ThreadException instead of
		/// the caller; it is kept here and thrown by Open and OnUiThread.
		/// </summary>
		static Exception handlerError;

		/// <summary>
		/// Runs body on an STA thread with the program's registry key removed first; a hang fails.
		/// </summary>
		static void OnUiThread(Action body)
		{
			Exception error = null;
			ThreadExceptionEventHandler keep = (s, e) => handlerError = handlerError ?? e.Exception;
			Thread t = new Thread(() =>
			{
				handlerError = null;
				Application.ThreadException += keep;
				try
				{
					ProcessTests.AsProgram(() =>
					{
						Registry.CurrentUser.DeleteSubKeyTree(@"Software\BelnoTia\" + Module.BaseName, false);
						body();
					});
				}
				catch (Exception e) { error = e; }
				Application.ThreadException -= keep;
			});
			t.SetApartmentState(ApartmentState.STA);
			t.Start();
			Assert.True(t.Join(30000), "the window hung");
			if ((error = error ?? handlerError) != null)
				throw new Exception("on the window's thread", error);
		}

		static formMain Open()
		{
			formMain f = new formMain();
			f.Show();
			Application.DoEvents();
			if (handlerError != null)
				throw handlerError;
			return f;
		}

		static string Box(string caption)
		{
			return "System.Windows.Forms.MessageBox+MessageBoxForm: " + Utility.baseRes.GetString(caption);
		}

		static T Get<T>(formMain f, string field)
		{
			return (T)typeof(formMain).GetField(field, Any).GetValue(f);
		}

		static void Click(formMain f, string button)
		{
			Get<Button>(f, button).PerformClick();
		}

		static T Find<T>(Control c, Predicate<T> match) where T : Control
		{
			foreach (Control child in c.Controls)
			{
				if (child is T && match((T)child))
					return (T)child;
				T found = Find(child, match);
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>
		/// Answers modal windows as a user would until the thread ends: a file dialog gets the
		/// file name typed and its Open or Save button pressed, any other window is closed. The
		/// type and caption of each are added to seen.
		/// </summary>
		static void Answer(Func<string> file, List<string> seen)
		{
			List<Form> done = new List<Form>();
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 100;
			timer.Tick += (s, e) =>
			{
				foreach (Form w in Application.OpenForms.Cast<Form>().ToList())
				{
					if (w is formMain || !w.Visible || done.Contains(w))
						continue;
					done.Add(w);
					seen.Add(w.GetType().FullName + ": " + w.Text);
					Button ok = Find<Button>(w, b => b.Text == "Open" || b.Text == "Save");
					if (ok == null)
					{
						w.Close();
						continue;
					}
					Find<ComboBox>(w, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file();
					ok.PerformClick();
				}
			};
			timer.Start();
		}

		/// <summary>
		/// A folder with the files valid settings name, and an input file of the TitleObjects2
		/// module with two entries.
		/// </summary>
		internal static string Folder()
		{
			string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(dir);
			foreach (string fn in new string[] { "frwtitle.exe", "work.air", "r.rgn", "s.efc" })
				File.WriteAllText(Path.Combine(dir, fn), "");
			File.WriteAllText(Path.Combine(dir, "in.DoubleTitlesXml"), "<TitleObjects2><adv><text1>A</text1>" +
				"<text2 style=\"1\">B</text2></adv><adv><text1>C</text1><text2>D</text2></adv></TitleObjects2>");
			return dir;
		}

		internal static void Fill(Settings s, string dir)
		{
			s.FrwTitle = dir + "\\frwtitle.exe";
			s.Work = dir + "\\work.air";
			for (int i = 0; i < s.Texts.Length; i++)
			{
				s.Texts[i].region = dir + "\\r.rgn";
				s.Texts[i].style = dir + "\\s.efc";
				s.Texts[i].template = "Title" + (i + 1);
			}
			for (int i = 0; i < s.Movies.Length; i++)
				s.Movies[i].template = "Movie" + (i + 1);
		}

		[Fact]
		public void StartOpensTheWindowWithBothModulesByFullName()
		{
			OnUiThread(() =>
			{
				formMain f = Open();
				ComboBox modules = Get<ComboBox>(f, "comboBoxModule");
				Assert.Equal(new[] { "Double titles", "Movie title" }, modules.Items.Cast<string>());
				Assert.Equal("Double titles", modules.Text);
				Assert.False(Get<Button>(f, "buttonStart").Enabled);
				// The list's box is drawn with index -1 while no module is selected.
				using (Graphics g = modules.CreateGraphics())
					typeof(formMain).GetMethod("comboBoxModule_DrawItem", Any).Invoke(f, new object[] { modules,
						new DrawItemEventArgs(g, modules.Font, modules.ClientRectangle, -1, DrawItemState.None) });
				f.Close();
			});
		}

		[Fact]
		public void AboutFromTheSystemMenuOpensTheAboutBox()
		{
			OnUiThread(() =>
			{
				formMain f = Open();
				List<string> seen = new List<string>();
				Answer(null, seen);
				// WM_SYSCOMMAND with the About item's id, as the system menu sends it.
				object[] args = { Message.Create(f.Handle, 0x0112, (IntPtr)51, IntPtr.Zero) };
				typeof(formMain).GetMethod("WndProc", Any).Invoke(f, args);
				Assert.Equal("TPL2TGA.formAbout: TPL2TGA", seen.Single());
				f.Close();
			});
		}

		[Fact]
		public void ClosingSavesTheEnvironmentAndTheModuleSettingsForTheNextStart()
		{
			OnUiThread(() =>
			{
				formMain f = Open();
				Get<ComboBox>(f, "comboBoxModule").SelectedIndex = 1;
				Get<Module>(f, "currentModule").Config.Work = "none.air";
				f.Close();
				// The saved settings are invalid, so selecting the module again warns.
				List<string> seen = new List<string>();
				Answer(null, seen);
				f = Open();
				Assert.Equal("Movie title", Get<ComboBox>(f, "comboBoxModule").Text);
				Assert.Equal("none.air", Get<Module>(f, "currentModule").Config.Work);
				Assert.Equal(Box("captionModuleSelect"), seen.Single());
				f.Close();
				// A remembered module that no longer exists falls back to the first one.
				Registry.CurrentUser.OpenSubKey(@"Software\BelnoTia\TPL2TGA", true).SetValue("moduleName", "Gone");
				f = Open();
				Assert.Equal("TitleObjects2", Get<Module>(f, "currentModule").GetName());
				f.Close();
			});
		}

		[Fact]
		public void SettingsOpensTheDialogOfTheChosenModule()
		{
			OnUiThread(() =>
			{
				formMain f = Open();
				Get<ComboBox>(f, "comboBoxModule").SelectedIndex = 1;
				List<string> seen = new List<string>();
				Answer(null, seen);
				Click(f, "buttonSettings");
				Assert.StartsWith("TPL2TGA.MovieTitle.formSettings:", seen.Single());
				f.Close();
			});
		}

		[Fact]
		public void BrowseTakesAValidInputFileAndRefusesAnInvalidOne()
		{
			string dir = Folder();
			string file = Path.Combine(dir, "in.DoubleTitlesXml"), bad = Path.Combine(dir, "bad.DoubleTitlesXml");
			File.WriteAllText(bad, "<TitleObjects2></TitleObjects2>");
			OnUiThread(() =>
			{
				formMain f = Open();
				List<string> seen = new List<string>();
				Answer(() => file, seen);
				Click(f, "buttonBrowseFile");
				Assert.Equal(file, Get<TextBox>(f, "textBoxFile").Text);
				Assert.Equal(2, Get<Data>(f, "currentData").Records.Length);
				file = bad;
				Click(f, "buttonBrowseFile");
				// A file without entries is refused with an error, and the file name is cleared.
				Assert.Equal(Box("captionReadInput"), seen[2]);
				Assert.Equal("", Get<TextBox>(f, "textBoxFile").Text);
				f.Close();
			});
		}

		[Fact]
		public void StartIsEnabledOnlyWithValidSettingsAndAnInputFile()
		{
			string dir = Folder();
			string file = Path.Combine(dir, "in.DoubleTitlesXml");
			OnUiThread(() =>
			{
				Module m = new TPL2TGA.DoubleTitles.Module();
				m.SavePreset(Path.Combine(dir, "empty.SP4OAPreset"));
				Fill(m.Config, dir);
				m.SaveSettings();
				formMain f = Open();
				Button start = Get<Button>(f, "buttonStart");
				Assert.False(start.Enabled);
				List<string> seen = new List<string>();
				Answer(() => file, seen);
				Click(f, "buttonBrowseFile");
				Assert.True(start.Enabled);
				// Selecting a module without settings disables Start, selecting the first one again enables it.
				ComboBox modules = Get<ComboBox>(f, "comboBoxModule");
				modules.SelectedIndex = 1;
				Assert.False(start.Enabled);
				modules.SelectedIndex = 0;
				Assert.True(start.Enabled);
				// A preset with invalid settings is loaded after a warning and disables Start.
				file = Path.Combine(dir, "empty.SP4OAPreset");
				Click(f, "buttonLoadPreset");
				Assert.Equal(Box("captionLoadPreset"), seen[2]);
				Assert.False(start.Enabled);
				f.Close();
			});
		}

		[Fact]
		public void PresetsAreSavedLoadedAndCleared()
		{
			string dir = Folder();
			string file = Path.Combine(dir, "a.SP4OAPreset");
			OnUiThread(() =>
			{
				Module movie = new TPL2TGA.MovieTitle.Module();
				Fill(movie.Config, dir);
				movie.SavePreset(Path.Combine(dir, "movie.SP4OAPreset"));
				formMain f = Open();
				TextBox preset = Get<TextBox>(f, "textBoxPreset");
				List<string> seen = new List<string>();
				Answer(() => file, seen);
				Click(f, "buttonSavePreset");
				Assert.Equal(file, preset.Text);
				Assert.Equal("TitleObjects2", Module.LoadPreset(file).Module);
				// The preset's module becomes current, while the list still shows the other one.
				file = Path.Combine(dir, "movie.SP4OAPreset");
				Click(f, "buttonLoadPreset");
				Assert.Equal(file, preset.Text);
				Assert.Equal("MovieTitle", Get<Module>(f, "currentModule").GetName());
				Assert.Equal("Double titles", Get<ComboBox>(f, "comboBoxModule").Text);
				Assert.Equal(movie.Config.Work, new TPL2TGA.MovieTitle.Module().Config.Work);
				Click(f, "buttonClearPreset");
				Assert.Equal("", preset.Text);
				Assert.Equal("TitleObjects2", Get<Module>(f, "currentModule").GetName());
				Assert.Equal(2, seen.Count);
				f.Close();
			});
		}
	}
}
