/*
 * Drives the DoubleTitles settings dialog through Module.ChangeSettings on an STA thread. Two
 * Windows Forms timers tick inside the dialog's modal loop: one acts once on the visible
 * formSettings by setting its private controls through reflection, and the other records and
 * closes message boxes. After a 20-second deadline, that second timer closes any window still
 * open. Saved settings live under the registry key KeyPath, which each test deletes before and
 * after it runs. The tests check that OK applies and saves the fields, and that a wrong field
 * keeps the dialog open.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using TPL2TGA.Base;
using Xunit;

namespace Tests
{
	public class DoubleTitlesSettingsTests
	{
		const string KeyPath = "Software\\BelnoTia\\TPL2TGA\\TitleObjects2";

		/// <summary>
		/// Controls are read by their private field name, so a renamed designer control makes
		/// GetField return null and this throw a NullReferenceException.
		/// </summary>
		static T Field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		static void DeleteSavedSettings()
		{
			// DeleteSubKeyTree throws ArgumentException when the key is absent; that is ignored so
			// a first run with nothing saved still works.
			try { Registry.CurrentUser.DeleteSubKeyTree(KeyPath); } catch (ArgumentException) { }
		}

		/// <summary>
		/// Runs Module.ChangeSettings on an STA thread. act gets the open dialog once; message
		/// boxes are answered by a second timer and their caption and text are kept. Any window
		/// still open after the time-out is closed.
		/// </summary>
		static bool RunChangeSettings(Action<Form> act, out string[] message)
		{
			bool applied = false;
			string[] msg = null;
			Exception error = null;
			// Set when the deadline closes a window; the test fails on it, so a dialog left open
			// cannot pass silently.
			bool forced = false;
			Thread t = new Thread(() =>
			{
				try
				{
					TPL2TGA.DoubleTitles.Module m = new TPL2TGA.DoubleTitles.Module();
					System.Windows.Forms.Timer driver = new System.Windows.Forms.Timer();
					System.Windows.Forms.Timer boxes = new System.Windows.Forms.Timer();
					DateTime end = DateTime.Now.AddSeconds(20);
					bool acted = false;
					driver.Interval = boxes.Interval = 100;
					driver.Tick += (s, e) =>
					{
						foreach (Form f in Application.OpenForms)
						{
							// acted keeps act to a single call, even when the dialog stays visible
							// after a failed OK.
							if (!acted && f is TPL2TGA.DoubleTitles.formSettings && f.Visible)
							{
								acted = true;
								act(f);
								// act may close forms and change Application.OpenForms, so the
								// loop ends right after it.
								return;
							}
						}
					};
					boxes.Tick += (s, e) =>
					{
						foreach (Form f in Application.OpenForms)
						{
							// A message box's window is matched by its class name, and its text is
							// read from the private field msgbox_text; msg gets null text if that
							// field does not exist.
							if (f.GetType().Name == "MessageBoxForm")
							{
								FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
								msg = new string[] { f.Text, fi == null ? null : (string)fi.GetValue(f) };
								f.Close();
								return;
							}
							// The deadline is checked only for windows that are not message boxes,
							// and one window is closed per tick.
							if (DateTime.Now > end)
							{
								forced = true;
								f.Close();
								return;
							}
						}
					};
					driver.Start();
					boxes.Start();
					// Blocks in the dialog's modal loop while both timers tick, and returns
					// whether OK applied the settings.
					applied = m.ChangeSettings();
					driver.Stop();
					boxes.Stop();
				}
				catch (Exception e)
				{
					error = e;
				}
			});
			t.SetApartmentState(ApartmentState.STA);
			t.Start();
			Assert.True(t.Join(40000), "the settings dialog did not close");
			Assert.Null(error);
			Assert.False(forced, "a window stayed open");
			message = msg;
			return applied;
		}

		[Fact]
		public void OkAppliesAndSavesTheFieldsSet()
		{
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(dir);
			string work = Path.Combine(dir, "work.air"), frw = Path.Combine(dir, "FrwTitle.exe");
			string rgn = Path.Combine(dir, "a.rgn"), efc = Path.Combine(dir, "a.efc");
			// The two titleObjLoad names become the template choices; the test expects them sorted
			// as Title1, Title2.
			File.WriteAllText(work, "titleObjLoad obj1 0 Title1\ntitleObjLoad obj2 (00:00:01.00) Title2\n");
			// Empty files are enough here, since OK reports no error with them.
			File.WriteAllText(frw, "");
			File.WriteAllText(rgn, "");
			File.WriteAllText(efc, "");
			DeleteSavedSettings();
			try
			{
				TPL2TGA.DoubleTitles.Module saved = new TPL2TGA.DoubleTitles.Module();
				saved.Config.Work = work;
				saved.Config.FrwTitle = frw;
				// Saved before the dialog opens, so the dialog shows 5 ciphers as "00000".
				saved.Config.Texts[0].ciphers = 5;
				saved.SaveSettings();

				string[] shown = null, patterns = null;
				string[] message;
				bool applied = RunChangeSettings(f =>
				{
					shown = new string[] { Field<TextBox>(f, "textBoxWork").Text, Field<ComboBox>(f, "comboBoxNum1").Text };
					ComboBox t1 = Field<ComboBox>(f, "comboBoxTemplate1");
					patterns = new string[t1.Items.Count];
					t1.Items.CopyTo(patterns, 0);
					Array.Sort(patterns);
					t1.Text = "Title1";
					Field<ComboBox>(f, "comboBoxTemplate2").Text = "Title2";
					Field<TextBox>(f, "textBoxPrefix1").Text = "News";
					Field<ComboBox>(f, "comboBoxDate1").SelectedIndex = 6;
					// Index 3 is saved as 4 ciphers, as the assertions below show.
					Field<ComboBox>(f, "comboBoxNum1").SelectedIndex = 3;
					Field<TextBox>(f, "textBoxRegion1").Text = rgn;
					Field<TextBox>(f, "textBoxStyle1").Text = efc;
					// Text 2 is set to STATIC, which is saved as type 2, while text 1 keeps type
					// 0.
					Field<ComboBox>(f, "comboBoxType2").SelectedIndex = (int)Settings.TextInfo.MoveType.STATIC;
					Field<TabControl>(f, "tabControlWork").SelectedIndex = 1;
					Application.DoEvents();
					// Copying from text 1 gives text 2 the same prefix, date, ciphers, region and
					// style, and textBoxResult2 shows the picture name built from them.
					Field<Button>(f, "buttonCopyFromText1").PerformClick();
					shown = new string[] { shown[0], shown[1], Field<TextBox>(f, "textBoxResult2").Text };
					Field<Button>(f, "buttonOk").PerformClick();
				}, out message);

				Assert.Null(message);
				Assert.True(applied);
				Assert.Equal(new string[] { work, "00000", Settings.PictureFileName("News", 6, 4, 0, "") }, shown);
				Assert.Equal(new string[] { "Title1", "Title2" }, patterns);
				// A new module reads what OK saved.
				Settings c = new TPL2TGA.DoubleTitles.Module().Config;
				Assert.Equal(new object[] { "News", 6, 4, rgn, efc, "Title1", 0 },
					new object[] { c.Texts[0].prefix, c.Texts[0].date, c.Texts[0].ciphers, c.Texts[0].region, c.Texts[0].style, c.Texts[0].template, c.Texts[0].type });
				Assert.Equal(new object[] { "News", 6, 4, rgn, efc, "Title2", 2 },
					new object[] { c.Texts[1].prefix, c.Texts[1].date, c.Texts[1].ciphers, c.Texts[1].region, c.Texts[1].style, c.Texts[1].template, c.Texts[1].type });
			}
			finally
			{
				DeleteSavedSettings();
				Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void OkWithAWrongFieldShowsTheFirstErrorAndKeepsTheDialog()
		{
			// The random folder is never created, so this renderer path cannot exist.
			string missing = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "FrwTitle.exe");
			DeleteSavedSettings();
			try
			{
				bool stillOpen = false;
				string[] message;
				bool applied = RunChangeSettings(f =>
				{
					Field<TextBox>(f, "textBoxFrwTitle").Text = missing;
					Field<Button>(f, "buttonOk").PerformClick();
					// Read straight after OK: a failed check leaves the dialog visible.
					stillOpen = f.Visible;
					Field<Button>(f, "buttonCancel").PerformClick();
				}, out message);

				Assert.True(stillOpen);
				Assert.False(applied);
				// The box carries the caption "Apply settings" and reports only the missing
				// renderer.
				Assert.Equal(new string[] { "Apply settings", "File not found: " + missing }, message);
				// Cancel saved nothing.
				Assert.Equal("", new TPL2TGA.DoubleTitles.Module().Config.FrwTitle);
			}
			finally
			{
				DeleteSavedSettings();
			}
		}
	}
}
