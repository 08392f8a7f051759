/*
 * Exercises VelvaRo.TitleObject without any region. It covers loading bad XML, the names of saved
 * task files and checking task files. It also covers unique names and z-order bases within one
 * TitleProjectMgr, and that the library's message keys resolve. RunAnswering runs calls that may
 * open modal windows on an STA thread. A timer closes those windows and records their captions, so
 * tests can count the boxes shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using ExtendedInterface.Localization;
using MELVETROTitleCommon;
using VelvaRo;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The title-object library's rules that need no region, through VelvaRo.TitleObject as the
	/// runtime uses them.
	/// </summary>
	public class TitleLibraryTests
	{
		/// <summary>
		/// Runs action on an STA thread; every modal window it opens (message boxes, dialogs) is
		/// handed to answer. Returns the exception action threw, or null.
		/// </summary>
		internal static Exception RunAnswering(Action action, Action<Form> answer, List<string> captions)
		{
			Exception error = null;
			Thread t = new Thread(() =>
			{
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
				timer.Interval = 200;
				timer.Tick += (s, e) =>
				{
					// The forms are copied to a list first, because closing a form changes
					// Application.OpenForms during the loop.
					foreach (Form form in new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
					{
						if (!form.Modal)
							continue;
						// Each modal window still open at a tick adds one caption, so a caption
						// count tells how many boxes were shown.
						captions.Add(form.Text);
						answer(form);
					}
				};
				timer.Start();
				// An exception on this thread would not reach the test, so it is caught and
				// returned.
				try { action(); }
				catch (Exception ex) { error = ex; }
				timer.Dispose();
			});
			t.SetApartmentState(ApartmentState.STA);
			t.Start();
			// A window left unanswered makes Join time out after 20 s and fails the test.
			Assert.True(t.Join(20000), "a window was not answered");
			return error;
		}

		/// <summary>Loads xml with LoadFromStream; returns the error it reported and the boxes shown.</summary>
		private static Exception Load(TitleObject title, string xml, List<string> captions)
		{
			return RunAnswering(() => title.LoadFromStream(new MemoryStream(Encoding.UTF8.GetBytes(xml))),
				form => form.Close(), captions);
		}

		private static string Lib(string key, params object[] args)
		{
			// Formats a message from the library's TitleObjectBase resources, so expected texts
			// follow the resources.
			return LocalizationManager.Inst.Format(typeof(TitleObjectBase), key, args);
		}

		[Fact]
		public void ReadingReportsBadFilesInABoxAndKeepsNoRegions()
		{
			TitleObject title = new TitleObject(new TitleProjectMgr());
			// Each row pairs input XML with the start of the expected inner message; null means
			// the inner error must be an SLXmlException.
			string[,] cases = {
				{ "<Regions count='0' name='News'/>", Lib("BadProjectFile") },
				{ "<Regions count='1' name='News'></Regions>", Lib("XMLAttributeCountWrong", "count", "Regions") },
				{ "<Regions name='News'></Regions>", Lib("XMLAttributeIsMissing", "count", "Regions") },
				{ "<Regions count='x'/>", null },
			};
			for (int i = 0; i < cases.GetLength(0); i++)
			{
				List<string> captions = new List<string>();
				Exception ex = Load(title, cases[i, 0], captions);
				// The error is shown once, then passed on as already shown.
				Assert.IsType<ProcessedException>(ex);
				Assert.Single(captions);
				if (cases[i, 1] != null)
					Assert.StartsWith(cases[i, 1], ex.InnerException.Message);
				else
					Assert.IsType<SLXmlException>(ex.InnerException);
				// The same object is reused across cases, so each failed load must leave it with
				// no items.
				Assert.Equal(0, title.Items.Count);
			}
		}

		[Fact]
		public void SaveTaskNamesTheTaskFileAfterTheObject()
		{
			TitleObject title = new TitleObject(new TitleProjectMgr());
			title.Name = "News";
			title.ZOrderBase = 300;
			string dir = Path.Combine(Path.GetTempPath(), "savetask-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			try
			{
				// The given name loses a .title or .task extension, "." and the object name are
				// added unless it already ends with them, then ".task" follows.
				string[,] cases = {
					{ "a", "a.News.task" },
					{ "News", "News.task" },
					{ "b.title", "b.News.task" },
					{ "c.task", "c.News.task" },
					{ "d.News.task", "d.News.task" },
				};
				for (int i = 0; i < cases.GetLength(0); i++)
				{
					title.SaveTask(Path.Combine(dir, cases[i, 0]));
					Assert.True(File.Exists(Path.Combine(dir, cases[i, 1])), cases[i, 1]);
				}
				// One file per case shows that each save wrote exactly one file.
				Assert.Equal(cases.GetLength(0), Directory.GetFiles(dir).Length);
				// A task file has no z-order base.
				XmlDocument doc = new XmlDocument();
				doc.Load(Path.Combine(dir, "a.News.task"));
				// ZOrderBase was set to 300, yet the saved root has only count and name.
				Assert.Equal("<Regions count=\"0\" name=\"News\" />", doc.DocumentElement.OuterXml);
			}
			finally
			{
				Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void CheckingATaskFileReportsThroughItsResult()
		{
			TitleObject title = new TitleObject(new TitleProjectMgr());
			title.Name = "News";
			string fn = Path.GetTempFileName();
			try
			{
				// An empty expected text means success; every string starts with "".
				string[,] cases = {
					{ "<Regions count='0' name='News'/>", "" },
					{ "<Regions count='2' name='News'/>", Lib("XMLTaskCountWrong", Environment.NewLine) },
					{ "<Regions count='0'/>", Lib("XMLAttributeIsMissing", "name", "Regions") },
					{ "<Regions count='0' name='Weather'/>", Lib("XMLTaskNameWrong", Environment.NewLine, "Weather", "News") },
					{ "<Regions count='0' name='News'><region name='Crawl'/></Regions>", Lib("XMLTaskRegionNameWrong", Environment.NewLine, "Crawl") },
				};
				for (int i = 0; i < cases.GetLength(0); i++)
				{
					File.WriteAllText(fn, cases[i, 0]);
					bool loop;
					uint hr;
					string errorMsg;
					double duration;
					title.CheckAndGetTaskInfo(fn, out loop, out hr, out errorMsg, out duration);
					// Failures are reported as 0x80004005, the COM E_FAIL code, with a message,
					// rather than by throwing.
					Assert.Equal(cases[i, 1] == "" ? 0u : 0x80004005u, hr);
					Assert.StartsWith(cases[i, 1], errorMsg);
					Assert.False(loop);
					Assert.Equal(0.0, duration);
				}
			}
			finally
			{
				File.Delete(fn);
			}
		}

		[Fact]
		public void ObjectNamesAreMadeUniqueInTheProject()
		{
			TitleProjectMgr project = new TitleProjectMgr();
			TitleObject first = new TitleObject(project);
			project.TitleObjects.Add(first);
			TitleObject second = new TitleObject(project);
			project.TitleObjects.Add(second);
			TitleObject third = new TitleObject(project);
			// A new object takes "TitleObject", or "_n" with the next free n when that is taken;
			// third is numbered against the two objects already added.
			Assert.Equal("TitleObject", first.Name);
			Assert.Equal("TitleObject_0", second.Name);
			Assert.Equal("TitleObject_1", third.Name);

			first.Name = "Text_4";
			second.Name = "Text_4";
			// A clash with a name ending in "_number" raises that number; otherwise "_0" is
			// appended.
			Assert.Equal("Text_5", second.Name);
			first.Name = "My_Title";
			second.Name = "My_Title";
			Assert.Equal("My_Title_0", second.Name);
			// An object keeps its own name.
			second.Name = "My_Title_0";
			Assert.Equal("My_Title_0", second.Name);
		}

		[Fact]
		public void ZOrderBaseMustBeUniqueExceptZero()
		{
			TitleProjectMgr project = new TitleProjectMgr();
			TitleObject a = new TitleObject(project);
			TitleObject b = new TitleObject(project);
			project.TitleObjects.Add(a);
			project.TitleObjects.Add(b);
			// Preview is on so that ZOrderBaseReal can be checked after the bases are reset.
			project.Preview = true;
			a.ZOrderBase = 200;
			b.ZOrderBase = 300;
			// A duplicate non-zero base throws and leaves both the old value and preview
			// unchanged.
			Assert.Throws<SLArgumentException>(() => b.ZOrderBase = 200);
			Assert.Equal(300, b.ZOrderBase);
			Assert.True(project.Preview);
			a.ZOrderBase = 0;
			// Zero may be shared by several objects.
			b.ZOrderBase = 0;
			Assert.Equal(0, a.ZOrderBase);
			Assert.Equal(0, b.ZOrderBase);
			// In preview, zero keeps the regions' current base.
			Assert.Equal(300, b.ZOrderBaseReal);
		}

		[Fact]
		public void MessagesComeFromTheResources()
		{
			// Each key must resolve to non-empty text in the resources of TitleRegionBase or
			// TitleObject.
			foreach (string key in new string[] { "XMLAttributeIsMissing", "XMLTaskCountWrong", "XMLTaskNameWrong",
				"XMLTaskRegionNameWrong", "XMLAttributeCountWrong", "XMLClsidWrong", "NameNotPresent", "TaskFilter",
				"TaskNameExtension", "BadProjectFile", "InvalidTargetParam", "WarningSkip", "WarningCreationSkip" })
				Assert.False(string.IsNullOrEmpty(LocalizationManager.Inst.GetString(typeof(TitleRegionBase), key)), key);
			foreach (string key in new string[] { "InvalidRange", "MustBeRunning", "MustBeStopped" })
				Assert.False(string.IsNullOrEmpty(LocalizationManager.Inst.GetString(typeof(TitleObject), key)), key);
		}
	}
}
