/*
 * Tests how a title object is driven across its life: a title file is read into regions, the
 * object is bound to an output target, its properties and task files are saved and loaded, and it
 * is started, stopped, looped, faded and shown in its properties dialog. Read and Engaged build
 * the objects, InNewDir supplies a scratch folder, and TitleLibraryTests.RunAnswering answers any
 * modal form and collects its captions. Titles share their project's TitleObjects list, against
 * which both title and region names are made unique. Saving depends on the static
 * TitlePropertySpecFileName.DestinationFileName, which the tests set to "" first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using ExtendedInterface.Localization;
using HostStandIns;
using MELVETROTitleCommon;
using MELVETROTitleCommon.TitleProperties;
using VelvaRo;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The runtime title object as a host drives it, with regions of the text crawl component (the
	/// stand-in in stubs/Com, reached through COM: LD_LIBRARY_PATH holds its output folder).
	/// </summary>
	public class TitleObjectTests
	{
		/// <summary>
		/// Class id of every region the tests create; a region with any other class id cannot be
		/// created.
		/// </summary>
		internal const string Crawl = "3f1d6c52-9e0a-4b7b-8d21-5c4e0a9b7f13";
		private const int E_FAIL = unchecked((int)0x80004005);
		/// <summary>
		/// Speed sits at this index in a crawl region's property list; Speed, SetPropertyValue and
		/// the property cast all rely on it.
		/// </summary>
		private const int SpeedIndex = 1;

		/// <summary>A title object "News" of project, read from a title file with one region named Crawl per clsid.</summary>
		internal static TitleObject Read(TitleProjectMgr project, params string[] clsids)
		{
			TitleObject title = new TitleObject(project);
			// Joining the project's list makes this title count when later titles and regions get
			// unique names, so the second title read into one project becomes News_0.
			project.TitleObjects.Add(title);
			title.LoadFromStream(new MemoryStream(Encoding.UTF8.GetBytes(TitleXml(clsids))));
			return title;
		}

		private static string TitleXml(params string[] clsids)
		{
			// Each region element is named Crawl, and the loader renames the duplicates; for two
			// class ids this gives count='2' and two region elements.
			StringBuilder xml = new StringBuilder("<Regions count='" + clsids.Length + "' name='News'>");
			foreach (string clsid in clsids)
				xml.Append("<region CLSID='" + clsid + "' name='Crawl'></region>");
			return xml.Append("</Regions>").ToString();
		}

		/// <summary>A title of regions crawls, handed a PAL target.</summary>
		private static TitleObject Engaged(int crawls)
		{
			// The 720x576 target matches the PAL project, so the binding succeeds and the status
			// turns to eStopped.
			TitleObject title = Read(new TitleProjectMgr(EStandard.PAL720x576), Enumerable.Repeat(Crawl, crawls).ToArray());
			title.SetTitlingEngine(new TitleTarget(720, 576), new ResourceHolder());
			return title;
		}

		/// <summary>A new text file; its task lasts (16 * characters + 720) / 4 frames, rounded up.</summary>
		private static string Text(string dir, string name, string text)
		{
			string fn = Path.Combine(dir, name);
			// WriteAllText overwrites an existing file, so one name may be written again. The full
			// path is returned so it can be used directly as a task name.
			File.WriteAllText(fn, text);
			return fn;
		}

		/// <summary>Runs body with a new folder, which is deleted afterwards.</summary>
		private static void InNewDir(Action<string> body)
		{
			// The "N" format gives 32 hex digits without hyphens, so each run gets its own folder.
			string dir = Path.Combine(Path.GetTempPath(), "title-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			try
			{
				body(dir);
			}
			finally
			{
				// The recursive delete also removes task files and texts, and it runs even when an
				// assertion inside the body throws.
				Directory.Delete(dir, true);
			}
		}

		private static int Speed(TitleRegionBase region)
		{
			// The boxed value must be an int, or the cast throws.
			return (int)((TitlePropertySpec)region.Properties.Properties[SpeedIndex]).Value;
		}

		[Fact]
		public void ReadingATitleFileCreatesItsRegionsUnderUniqueNames()
		{
			TitleProjectMgr project = new TitleProjectMgr(EStandard.PAL720x576);
			using (TitleObject first = Read(project, Crawl, Crawl))
			using (TitleObject second = Read(project, Crawl))
			{
				Assert.Equal("News", first.Name);
				// Region names are unique across the whole project, not just within one title:
				// Crawl and Crawl_0 belong to the first title, so the second title's region
				// becomes Crawl_1.
				Assert.Equal("News_0", second.Name);
				Assert.Equal(new string[] { "Crawl", "Crawl_0" }, new string[] { first.Items[0].Name, first.Items[1].Name });
				Assert.Equal("Crawl_1", second.Items[0].Name);
				Assert.Equal(MELVETRORunTimeStatus.eNone, first.Status);
			}
		}

		[Fact]
		public void AnUnknownComponentIsReportedAndMayBeSkipped()
		{
			// The unknown class id comes first and is followed by a valid crawl region.
			string xml = TitleXml(Guid.NewGuid().ToString(), Crawl);
			TitleObject title = new TitleObject(new TitleProjectMgr());
			List<string> captions = new List<string>();
			// Answering No aborts the whole load, so even the valid crawl region is not kept and
			// the failure comes back wrapped twice.
			Exception ex = TitleLibraryTests.RunAnswering(() => title.LoadFromStream(new MemoryStream(Encoding.UTF8.GetBytes(xml))),
				form => form.DialogResult = DialogResult.No, captions);
			Assert.IsType<SLExceptionCreateRegion>(ex.InnerException);
			Assert.Equal(unchecked((int)0x80040154), ((COMException)ex.InnerException.InnerException).ErrorCode);
			Assert.Equal(0, title.Items.Count);
			Assert.Equal(new string[] { "Unknown" }, captions.ToArray());

			// Answering Yes skips the unknown region, so the load returns normally with only the
			// crawl region kept.
			Assert.Null(TitleLibraryTests.RunAnswering(() => title.LoadFromStream(new MemoryStream(Encoding.UTF8.GetBytes(xml))),
				form => form.DialogResult = DialogResult.Yes, captions));
			Assert.Equal(1, title.Items.Count);
			title.Dispose();
		}

		[Fact]
		public void SetTitlingEngineInitializesTheRegionsInFreeZOrders()
		{
			TitleProjectMgr project = new TitleProjectMgr(EStandard.PAL720x576);
			TitleObject a = Read(project, Crawl, Crawl);
			// The project expects 720x576, so the message gives the expected size and then the
			// given 720x480. The status stays eNone.
			ExternalException ex = Assert.Throws<ExternalException>(() => a.SetTitlingEngine(new TitleTarget(720, 480), new ResourceHolder()));
			Assert.Equal(LocalizationManager.Inst.Format(typeof(TitleProjectBase), "InvalidTargetParam",
				Environment.NewLine, 720, 576, 720, 480), ex.Message);
			Assert.Equal(MELVETRORunTimeStatus.eNone, a.Status);
			Assert.Throws<NullReferenceException>(() => a.SetTitlingEngine(null, new ResourceHolder()));

			a.SetTitlingEngine(new TitleTarget(720, 576), new ResourceHolder());
			Assert.Equal(MELVETRORunTimeStatus.eStopped, a.Status);
			// Without an explicit base, the two regions take the first free slots above 100.
			Assert.Equal(new int[] { 101, 102 }, new int[] { a.Items[0].Design.zOrder, a.Items[1].Design.zOrder });
			// An explicit base that another object's automatic one also gives skips the taken slots.
			TitleObject b = Read(project, Crawl);
			b.ZOrderBase = 100;
			b.SetTitlingEngine(new TitleTarget(720, 576), new ResourceHolder());
			// Slots 101 and 102 are still held by a's regions, so b's only region moves on to 103.
			Assert.Equal(103, b.Items[0].Design.zOrder);
			// Disposed regions free their slots.
			a.Dispose();
			b.Dispose();
			// After disposal and clearing the list, slot 101 is free again for c.
			project.TitleObjects.Clear();
			using (TitleObject c = Read(project, Crawl))
			{
				c.ZOrderBase = 100;
				c.SetTitlingEngine(new TitleTarget(720, 576), new ResourceHolder());
				Assert.Equal(101, c.Items[0].Design.zOrder);
			}
		}

		[Fact]
		public void SavedTitleReadsBackOnlyIntoTheSameObject()
		{
			TitleProjectMgr project = new TitleProjectMgr(EStandard.PAL720x576);
			using (TitleObject title = Read(project, Crawl, Crawl))
			{
				TitlePropertySpecFileName.DestinationFileName = "";
				TitleRegionBase region = title.Items[1];
				((TitlePropertySpec)region.Properties.Properties[SpeedIndex]).Value = 9;
				MemoryStream stream = new MemoryStream();
				title.SaveToStream(stream);
				byte[] saved = stream.GetBuffer();
				XmlDocument doc = new XmlDocument();
				doc.Load(new MemoryStream(saved));
				// Read-only properties (the version) are not saved.
				Assert.Equal("<region CLSID=\"" + Crawl + "\" name=\"Crawl_0\" visible=\"true\"><FileName value=\"\" /><Speed value=\"9\" /></region>",
					doc.DocumentElement.ChildNodes[3].OuterXml);

				region.Design.SetPropertyValue(SpeedIndex, 2);
				// The saved stream is matched to the title by name, so the value changed to 2 is
				// put back to 9.
				title.LoadPropertiesFromStream(new MemoryStream(saved));
				Assert.Equal(9, Speed(region));

				using (TitleObject other = Read(project, Crawl, Crawl))
				{
					List<string> captions = new List<string>();
					Exception ex = TitleLibraryTests.RunAnswering(() => other.LoadPropertiesFromStream(new MemoryStream(saved)), form => form.Close(), captions);
					Assert.IsType<ProcessedException>(ex);
					// other is named News_0 but the stream was saved from News; the message gives
					// both names, and the error is shown once before it is passed on as a
					// ProcessedException.
					Assert.StartsWith(LocalizationManager.Inst.Format(typeof(TitleObjectBase), "XMLTaskNameWrong", Environment.NewLine, "News", "News_0"), ex.InnerException.Message);
					Assert.Single(captions);
				}

				// A stream that cannot be written is shown as an error and passed on.
				using (FileStream readOnly = File.OpenRead(Path.GetTempFileName()))
				{
					List<string> captions = new List<string>();
					Assert.IsType<ProcessedException>(TitleLibraryTests.RunAnswering(() => title.SaveToStream(readOnly), form => form.Close(), captions));
					Assert.Single(captions);
				}
			}
		}

		[Fact]
		public void PropertyChangesReachEverySubscriber()
		{
			using (TitleObject title = Engaged(1))
			{
				TitleRegionRunTime region = (TitleRegionRunTime)title.Items[0];
				// Each counter expects two signals, one for each subscriber. Waiting with a
				// timeout lets the events arrive either inline or from another thread.
				CountdownEvent values = new CountdownEvent(2), infos = new CountdownEvent(2);
				region.PropertyChangedEvent += e => values.Signal();
				region.PropertyChangedEvent += e => values.Signal();
				region.PropertyInfoChangedEvent += e => infos.Signal();
				region.PropertyInfoChangedEvent += e => infos.Signal();
				region.Design.SetPropertyValue(SpeedIndex, 9);
				region.OnPropertyInfoChanged(SpeedIndex);
				Assert.True(values.Wait(5000));
				Assert.True(infos.Wait(5000));
			}
		}

		[Fact]
		public void TaskFilesOfSeveralRegionsNameEachRegionsTask()
		{
			InNewDir(dir =>
			{
				using (TitleObject title = Engaged(2))
				{
					// A title with several regions uses its own name in the task file pattern:
					// *.News.task.
					Assert.Equal("Task files (*.News.task)|*.News.task|All task files (*.task)|*.task|All files (*.*)|*.*", title.TaskFileMask);
					// A task file names each region's text relative to its own folder.
					Text(dir, "a.txt", "abc");
					Text(dir, "b.txt", "abcdefg");
					string task = Path.Combine(dir, "t.News.task");
					// The region names must match the title's regions, Crawl and Crawl_0, and each
					// FileName is resolved against the task file's folder.
					File.WriteAllText(task, "<Regions count='2' name='News'><region CLSID='" + Crawl + "' name='Crawl'><FileName value='a.txt'/></region>"
						+ "<region CLSID='" + Crawl + "' name='Crawl_0'><FileName value='b.txt'/></region></Regions>");
					title.LoadTask(task);
					Assert.Equal(task, title.TaskFileName);
					Assert.Equal(Path.Combine(dir, "b.txt"), title.Items[1].IRunTime.TaskName);
					bool loop;
					uint hr;
					string errorMsg;
					double duration;
					// The longest region sets the duration: a.txt gives (48 + 720) / 4 = 192
					// frames and b.txt gives 208, so the result is 208 / 25 = 8.32 seconds.
					title.CheckAndGetTaskInfo(task, out loop, out hr, out errorMsg, out duration);
					// The longer text: (16 * 7 + 720) / 4 = 208 frames.
					Assert.Equal(new object[] { 0u, "", 208 / 25.0, false }, new object[] { hr, errorMsg, duration, loop });
					Assert.Equal(208 / 25.0, title.GetTaskInfo(task, out loop));

					TitlePropertySpecFileName.DestinationFileName = "";
					// SaveTask adds ".News.task" to the path it is given, which is why
					// copy.News.task is loaded back below.
					title.SaveTask(Path.Combine(dir, "copy"));
					// A null task clears every region's task name to "".
					title.LoadTask(null);
					Assert.Equal("", title.Items[0].IRunTime.TaskName);
					title.LoadTask(Path.Combine(dir, "copy.News.task"));
					Assert.Equal(Path.Combine(dir, "a.txt"), title.Items[0].IRunTime.TaskName);

					// A missing text is an error of the task.
					File.Delete(Path.Combine(dir, "b.txt"));
					// CheckAndGetTaskInfo reports a missing text through hr, while GetTaskInfo on
					// a missing task file throws instead.
					title.CheckAndGetTaskInfo(task, out loop, out hr, out errorMsg, out duration);
					Assert.Equal(unchecked((uint)E_FAIL), hr);
					COMException ex = Assert.Throws<COMException>(() => title.GetTaskInfo(Path.Combine(dir, "none.News.task"), out loop));
					Assert.Equal(E_FAIL, ex.ErrorCode);
					Assert.Contains("none.News.task", ex.Message);

					// A task file naming a region the title has not, or of another title, is shown as
					// an error and leaves no task loaded.
					string other = Path.Combine(dir, "other.News.task");
					// Renaming Crawl_0 to Other leaves the task naming a region the title does not
					// have.
					File.WriteAllText(other, File.ReadAllText(task).Replace("'Crawl_0'", "'Other'"));
					List<string> captions = new List<string>();
					Assert.Null(TitleLibraryTests.RunAnswering(() => title.LoadTask(other), form => form.Close(), captions));
					Assert.Single(captions);
					Assert.Equal("", title.TaskFileName);
					// The task file is still named for News, so after the rename it belongs to
					// another title, and the captions list now holds two entries.
					title.Name = "Weather";
					Assert.Null(TitleLibraryTests.RunAnswering(() => title.LoadTask(task), form => form.Close(), captions));
					Assert.Equal(2, captions.Count);
					Assert.Equal("", title.TaskFileName);
				}
			});
		}

		[Fact]
		public void TaskInfoOfOneRegionIsInSeconds()
		{
			InNewDir(dir =>
			{
				using (TitleObject title = Engaged(1))
				{
					// With a single region, the crawl component's own text pattern is used in
					// place of a task file pattern.
					Assert.Equal("Crawl texts (*.txt)|*.txt|All files (*.*)|*.*", title.TaskFileMask);
					bool loop;
					// (16 * 3 + 720) / 4 = 192 frames at 25 frames a second.
					Assert.Equal(7.68, title.GetTaskInfo(Text(dir, "a.txt", "abc"), out loop));
					Assert.False(loop);
					uint hr;
					string errorMsg;
					// GetTaskInfoNew returns 0 and sets hr to E_FAIL for a missing text, whereas
					// GetTaskInfo throws with the same code.
					Assert.Equal(0.0, title.GetTaskInfoNew(Path.Combine(dir, "none.txt"), out loop, out hr, out errorMsg));
					Assert.Equal(unchecked((uint)E_FAIL), hr);
					COMException ex = Assert.Throws<COMException>(() => title.GetTaskInfo(Path.Combine(dir, "none.txt"), out loop));
					Assert.Equal(E_FAIL, ex.ErrorCode);
				}
			});
		}

		[Fact]
		public void StartStopAndAbortFollowThePlayState()
		{
			InNewDir(dir =>
			{
				using (TitleObject title = Read(new TitleProjectMgr(EStandard.PAL720x576), Crawl, Crawl))
				{
					// Before it is bound to a target the status is eNone, so Start is refused.
					COMException ex = Assert.Throws<COMException>(() => title.Start(0, 0));
					Assert.Equal("The title must be stopped.", ex.Message);
					title.SetTitlingEngine(new TitleTarget(720, 576), new ResourceHolder());
					// The title is already stopped, and Stop is refused there too.
					ex = Assert.Throws<COMException>(() => title.Stop(0, 0));
					Assert.Equal("The title is being played. Abort it before loading a new one.", ex.Message);
					// A region that cannot read its task does not start.
					Assert.Throws<COMException>(() => title.Start(0, 0));
					Assert.Equal(MELVETRORunTimeStatus.eStopped, title.Status);

					foreach (TitleRegionRunTime region in title.Items)
						region.LoadTask(Text(dir, "a.txt", "abc"));
					title.Start(0, 1);
					Assert.Equal(MELVETRORunTimeStatus.eRunning, title.Status);
					// While one region still runs, the title runs.
					((TitleRegionRunTime)title.Items[0]).Stop(0, 0);
					Assert.Equal(MELVETRORunTimeStatus.eRunning, title.Status);
					title.Stop(0, 1);
					Assert.Equal(MELVETRORunTimeStatus.eStopped, title.Status);
					title.Start(0, 0);
					// Abort returns a running title to eStopped.
					title.Abort(1);
					Assert.Equal(MELVETRORunTimeStatus.eStopped, title.Status);
				}
			});
		}

		[Fact]
		public void ATitleLoopsWhenAllItsRegionsLoop()
		{
			using (TitleObject title = Engaged(2))
			{
				Assert.False(title.Loopped);
				title.Loopped = true;
				Assert.True(title.Loopped);
				((TitleRegionRunTime)title.Items[0]).Loopped = 0;
				Assert.False(title.Loopped);
				// Clearing the flag on the title clears it on every region.
				title.Loopped = false;
				Assert.Equal(0, ((TitleRegionRunTime)title.Items[1]).Loopped);
			}
		}

		[Fact]
		public void PlayInfoCountsFromStart()
		{
			InNewDir(dir =>
			{
				using (TitleObject title = Engaged(1))
				{
					title.LoadTask(Text(dir, "a.txt", "abc"));
					double currTime, restTime, allDuration;
					bool loopped;
					title.Start(0, 0);
					// After a 300 ms wait the play position is at least 0.2 seconds, and position
					// plus remainder gives the 7.68 seconds of "abc".
					Thread.Sleep(300);
					title.GetPlayInfo(out currTime, out restTime, out allDuration, out loopped);
					Assert.InRange(currTime, 0.2, 7);
					Assert.Equal(7.68, currTime + restTime, 6);
					Assert.Equal(0.0, allDuration);
					Assert.False(loopped);

					title.Loopped = true;
					// Once looping is on, the test expects the position, the remainder and the
					// total to be equal.
					title.GetPlayInfo(out currTime, out restTime, out allDuration, out loopped);
					Assert.Equal(currTime, restTime);
					Assert.Equal(currTime, allDuration);
					Assert.True(loopped);
				}
			});
		}

		[Fact]
		public void ATitleWithoutRegionsIsIdle()
		{
			TitleProjectMgr project = new TitleProjectMgr(EStandard.PAL720x576);
			TitleObject title = new TitleObject(project);
			Assert.Equal(MELVETRORunTimeStatus.eNone, title.Status);
			Assert.False(title.Loopped);
			double currTime, restTime, allDuration;
			bool loopped;
			title.GetPlayInfo(out currTime, out restTime, out allDuration, out loopped);
			Assert.Equal(new double[] { 0, 0, 0 }, new double[] { currTime, restTime, allDuration });
			Assert.False(loopped);
			// A title with no regions still reports the full alpha of 255.
			Assert.Equal(255, title.Alpha);
		}

		[Fact]
		public void AlphaReachesEveryRegion()
		{
			using (TitleObject title = Engaged(2))
			{
				// -1 and 256 lie just outside 0 to 255, and both the setter and Interpolate's
				// third argument reject them.
				foreach (int bad in new int[] { -1, 256 })
				{
					ArgumentOutOfRangeException ex = Assert.Throws<ArgumentOutOfRangeException>(() => title.Alpha = bad);
					Assert.StartsWith(Environment.NewLine + "Invalid value Alpha, it must be between 0 and 255. Value is " + bad, ex.Message);
					Assert.Throws<ArgumentOutOfRangeException>(() => title.Interpolate(0, 1, bad));
				}
				title.Alpha = 100;
				Assert.Equal(100, title.Alpha);
				// The test expects each region's alpha to read 30 as soon as Interpolate returns.
				title.Interpolate(0, 1, 30);
				foreach (TitleRegionBase region in title.Items)
					Assert.Equal(30, region.ICommonAlpha.Alpha);
			}
		}

		[Fact]
		public void PropertiesFormCancelPutsBackAChangedProperty()
		{
			using (TitleObject title = Engaged(2))
			{
				List<string> captions = new List<string>();
				// The handler runs while the properties form is open: it changes the second
				// region's Speed to 9 and then clicks Cancel.
				Exception ex = TitleLibraryTests.RunAnswering(() => title.ShowDialog(IntPtr.Zero), form =>
				{
					title.Items[1].Design.SetPropertyValue(SpeedIndex, 9);
					((Button)form.CancelButton).PerformClick();
				}, captions);
				Assert.Null(ex);
				Assert.Equal(new string[] { "News Properties" }, captions.ToArray());
				// Cancel puts back the value the region had before the form opened, which is 4.
				Assert.Equal(4, Speed(title.Items[1]));
			}
		}
	}
}
