/*
 * Drives the MovieTitle settings dialog through its private controls. RunDialog saves a prepared
 * configuration, then calls ChangeSettings on an STA thread on a fresh module that loads it. A
 * WinForms timer runs the test's actions once the form is up, and any failure inside them is
 * rethrown on the test thread. One test checks that OK stores the edited text and movie fields.
 * The other checks that OK with a missing region file shows the first error, keeps the dialog open
 * and saves nothing.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TPL2TGA.Base;
using Xunit;

namespace Tests
{
	public class MovieTitleSettingsTests
	{
		static object Field(object o, string name)
		{
			// The dialog's controls are private fields, so they are reached by reflection.
			return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		static Form FindForm(string typeName)
		{
			// Returns the first open form with that full type name, or null when none is open.
			foreach (Form f in Application.OpenForms)
				if (f.GetType().FullName == typeName) return f;
			return null;
		}

		/// <summary>
		/// Saves settings for a work template with two movie words, then runs ChangeSettings on a
		/// new module (which loads them) on an STA thread; act runs once the dialog is up.
		/// </summary>
		static bool RunDialog(Action<Settings> prepare, Action<Form> act, out TPL2TGA.MovieTitle.Module after)
		{
			string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(dir);
			// The first movie line carries a wait in parentheses and a bracketed crossfade, and
			// the second has neither, so choosing a word changes what the dialog shows.
			File.WriteAllText(Path.Combine(dir, "work.air"), "titleObjLoad a 0 TITLEONE\nmovie (00:00:01.00) [1.0] MOVIEONE\nmovie MOVIETWO\n");
			foreach (string fn in new string[] { "FrwTitle.exe", "a.rgn", "a.efc" })
				File.WriteAllText(Path.Combine(dir, fn), "x");
			TPL2TGA.MovieTitle.Module m = new TPL2TGA.MovieTitle.Module();
			Settings c = m.Config;
			c.Work = Path.Combine(dir, "work.air"); c.FrwTitle = Path.Combine(dir, "FrwTitle.exe"); c.Begin = ""; c.End = "";
			c.Texts[0].template = "TITLEONE"; c.Texts[0].region = Path.Combine(dir, "a.rgn"); c.Texts[0].style = Path.Combine(dir, "a.efc");
			c.Texts[0].ciphers = 2; c.Texts[0].date = 0; c.Texts[0].prefix = ""; c.Texts[0].postfix = ""; c.Texts[0].type = 0;
			c.Movies[0] = new Settings.MovieInfo("", "", "MOVIETWO");
			prepare(c);
			m.SaveSettings();

			bool changed = false;
			Exception error = null;
			TPL2TGA.MovieTitle.Module m2 = null;
			Thread t = new Thread(() =>
			{
				m2 = new TPL2TGA.MovieTitle.Module();
				// The timer is created on this thread, so its ticks run in the modal loop that
				// ChangeSettings starts.
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
				timer.Interval = 300;
				timer.Tick += (s, e) =>
				{
					timer.Stop();
					Form form = FindForm("TPL2TGA.MovieTitle.formSettings");
					// On a failed assertion the form is closed so ChangeSettings returns and the
					// thread ends; the exception is rethrown after Join.
					try { act(form); }
					catch (Exception ex) { error = ex; form.Close(); }
				};
				timer.Start();
				changed = m2.ChangeSettings();
			});
			t.SetApartmentState(ApartmentState.STA);
			// Made a background thread so that a dialog which never closes does not keep the
			// process alive after Join times out.
			t.IsBackground = true;
			t.Start();
			Assert.True(t.Join(30000), "the settings dialog did not close");
			if (error != null) throw error;
			after = m2;
			return changed;
		}

		[Fact]
		public void OkSavesTheFieldsSetInTheDialog()
		{
			string folder = Path.GetTempPath();
			TPL2TGA.MovieTitle.Module m;
			bool changed = RunDialog(c => { }, form =>
			{
				// Two ciphers show as "00"; the movie box starts on the saved word MOVIETWO, whose
				// line has no parentheses.
				Assert.Equal("00", ((ComboBox)Field(form, "comboBoxNum1")).Text);
				Assert.Equal("TITLEONE", ((ComboBox)Field(form, "comboBoxTemplate1")).Text);
				Assert.Equal("MOVIETWO", ((ComboBox)Field(form, "comboBoxTemplate2")).Text);
				Assert.Equal("Wait", ((Label)Field(form, "labelNoWait")).Text);
				((ComboBox)Field(form, "comboBoxTemplate2")).SelectedIndex = 0;
				// Index 0 is MOVIEONE, whose template line has a crossfade, and the label follows
				// the chosen word.
				Assert.Equal("Crossfade", ((Label)Field(form, "labelCrossfade")).Text);
				((TextBox)Field(form, "textBoxFolder2")).Text = folder;
				((ComboBox)Field(form, "comboBoxType1")).SelectedIndex = 2;
				((ComboBox)Field(form, "comboBoxDate1")).SelectedIndex = 5;
				((ComboBox)Field(form, "comboBoxNum1")).SelectedIndex = 3;
				((TextBox)Field(form, "textBoxPrefix1")).Text = "News";
				// Number index 3 means four ciphers, so the preview is built from prefix "News",
				// date index 5, four ciphers and picture number 0.
				Assert.Equal(Settings.PictureFileName("News", 5, 4, 0, ""), ((TextBox)Field(form, "textBoxResult1")).Text);
				((Button)Field(form, "buttonOk")).PerformClick();
			}, out m);
			Assert.True(changed);

			// A new module loads the saved file, so these values prove that OK wrote them and did
			// not only change m2.
			Settings s = new TPL2TGA.MovieTitle.Module().Config;
			Assert.Equal("News", s.Texts[0].prefix);
			Assert.Equal(5, s.Texts[0].date);
			Assert.Equal(4, s.Texts[0].ciphers);
			// Type index 2 is stored as STATIC.
			Assert.Equal((int)Settings.TextInfo.MoveType.STATIC, s.Texts[0].type);
			Assert.Equal("MOVIEONE", s.Movies[0].template);
			// noWait 1 and "[1.0]" come from MOVIEONE's line in work.air, taken when that word was
			// chosen.
			Assert.Equal(1, s.Movies[0].noWait);
			Assert.Equal("[1.0]", s.Movies[0].crossfade);
			Assert.Equal(folder, s.Movies[0].basePath);
		}

		[Fact]
		public void OkWithWrongFieldsShowsTheFirstErrorAndKeepsTheDialog()
		{
			string region = null, message = null;
			bool openAfter = false;
			TPL2TGA.MovieTitle.Module m;
			bool changed = RunDialog(c =>
			{
				// The region now names a file that does not exist and the style is empty; the
				// expected message shows the region is checked before the style.
				region = c.Texts[0].region + ".gone";
				c.Texts[0].region = region;
				c.Texts[0].style = "";
			}, form =>
			{
				// The error box runs its own modal loop inside the OK click, so a second timer
				// answers it.
				System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer();
				answer.Interval = 300;
				answer.Tick += (s, e) =>
				{
					// This tick does nothing until the message box form is open.
					Form box = FindForm("System.Windows.Forms.MessageBox+MessageBoxForm");
					if (box == null) return;
					answer.Stop();
					// msgbox_text is the box's private field holding the shown text.
					message = (string)Field(box, "msgbox_text");
					box.Close();
				};
				answer.Start();
				((ComboBox)Field(form, "comboBoxType1")).SelectedIndex = 1;
				((Button)Field(form, "buttonOk")).PerformClick();
				// PerformClick returns only after the box has closed, and the form is then checked
				// to be still visible.
				answer.Stop();
				openAfter = form.Visible;
				((Button)Field(form, "buttonCancel")).PerformClick();
			}, out m);
			Assert.False(changed);
			Assert.True(openAfter);
			Assert.Equal(Utility.baseRes.GetString("optionText") + " 1: " + string.Format(Utility.baseRes.GetString("errorFileNotFound"), region), message);
			// Both the running module and a freshly loaded one keep type 0, so the failed OK
			// neither applied nor saved the change.
			Assert.Equal(0, m.Config.Texts[0].type);
			Assert.Equal(0, new TPL2TGA.MovieTitle.Module().Config.Texts[0].type);
		}
	}
}
