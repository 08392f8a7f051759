using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ExtendedInterface.Localization;
using HostStandIns;
using MELVETROTitleCommon;
using VelvaRo;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The runtime title object as a host drives it, for a title without regions (a region is a
	/// COM component, and COM activation aborts Mono).
	/// </summary>
	public class TitleObjectTests
	{
		private const uint E_FAIL = 0x80004005;

		private static TitleObject NewTitle()
		{
			TitleProjectMgr project = new TitleProjectMgr(EStandard.PAL720x576);
			TitleObject title = new TitleObject(project);
			project.TitleObjects.Add(title);
			title.Name = "News";
			return title;
		}

		[Fact]
		public void SetTitlingEngineWantsATargetOfTheProjectsFrameSize()
		{
			TitleObject title = NewTitle();
			Assert.Throws<NullReferenceException>(() => title.SetTitlingEngine(null, new ResourceHolder()));
			Assert.Throws<NullReferenceException>(() => title.SetTitlingEngine(new TitleTarget(720, 576), null));
			ExternalException ex = Assert.Throws<ExternalException>(() => title.SetTitlingEngine(new TitleTarget(720, 480), new ResourceHolder()));
			Assert.Equal(LocalizationManager.Inst.Format(typeof(TitleProjectBase), "InvalidTargetParam",
				Environment.NewLine, 720, 576, 720, 480), ex.Message);
			title.SetTitlingEngine(new TitleTarget(720, 576), new ResourceHolder());
		}

		[Fact]
		public void StartWantsAStoppedTitleAndStopARunningOne()
		{
			TitleObject title = NewTitle();
			COMException ex = Assert.Throws<COMException>(() => title.Start(0, 0));
			Assert.Equal("The title must be stopped.", ex.Message);
			ex = Assert.Throws<COMException>(() => title.Stop(0, 0));
			Assert.Equal("The title is being played. Abort it before loading a new one.", ex.Message);
		}

		[Fact]
		public void ATitleWithoutRegionsIsIdle()
		{
			TitleObject title = NewTitle();
			Assert.Equal(MELVETRORunTimeStatus.eNone, title.Status);
			Assert.False(title.Loopped);
			double currTime, restTime, allDuration;
			bool loopped;
			title.GetPlayInfo(out currTime, out restTime, out allDuration, out loopped);
			Assert.Equal(new double[] { 0, 0, 0 }, new double[] { currTime, restTime, allDuration });
			Assert.False(loopped);
			title.Abort(1);
			Assert.Equal(MELVETRORunTimeStatus.eNone, title.Status);
		}

		[Fact]
		public void AlphaMustLieFrom0To255()
		{
			TitleObject title = NewTitle();
			foreach (int bad in new int[] { -1, 256 })
			{
				ArgumentOutOfRangeException ex = Assert.Throws<ArgumentOutOfRangeException>(() => title.Alpha = bad);
				Assert.StartsWith(Environment.NewLine + "Invalid value Alpha, it must be between 0 and 255. Value is " + bad, ex.Message);
				Assert.Throws<ArgumentOutOfRangeException>(() => title.Interpolate(0, 1, bad));
			}
			title.Alpha = 0;
			title.Alpha = 255;
			title.Interpolate(0, 1, 0);
			title.Interpolate(0, 1, 255);
			Assert.Equal(255, title.Alpha);
		}

		[Fact]
		public void TaskInfoOfAMissingFileIsAnError()
		{
			TitleObject title = NewTitle();
			string fn = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".News.task");
			bool loop;
			uint hr;
			string errorMsg;
			Assert.Equal(0.0, title.GetTaskInfoNew(fn, out loop, out hr, out errorMsg));
			Assert.Equal(E_FAIL, hr);
			Assert.Contains(Path.GetFileName(fn), errorMsg);
			Assert.False(loop);
			COMException ex = Assert.Throws<COMException>(() => title.GetTaskInfo(fn, out loop));
			Assert.Equal(unchecked((int)E_FAIL), ex.ErrorCode);
			Assert.Equal(errorMsg, ex.Message);
		}

		[Fact]
		public void TaskFileMaskAndName()
		{
			TitleObject title = NewTitle();
			Assert.Equal("Task files (*.News.task)|*.News.task|All task files (*.task)|*.task|All files (*.*)|*.*", title.TaskFileMask);
			Assert.Equal("", title.TaskFileName);
			string fn = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".News.task");
			title.SaveTask(fn);
			try
			{
				title.LoadTask(fn);
				Assert.Equal(fn, title.TaskFileName);
				title.LoadTask(null);
				Assert.Equal("", title.TaskFileName);
				// A task file of another title is shown as an error and leaves no task loaded.
				title.LoadTask(fn);
				title.Name = "Weather";
				List<string> captions = new List<string>();
				Assert.Null(TitleLibraryTests.RunAnswering(() => title.LoadTask(fn), form => form.Close(), captions));
				Assert.Single(captions);
				Assert.Equal("", title.TaskFileName);
			}
			finally
			{
				File.Delete(fn);
			}
		}

		[Fact]
		public void PropertiesFormCancelLeavesTheTitleAsItWas()
		{
			TitleObject title = NewTitle();
			MemoryStream before = new MemoryStream();
			title.SaveToStream(before);
			List<string> captions = new List<string>();
			Exception ex = TitleLibraryTests.RunAnswering(() => title.ShowDialog(IntPtr.Zero),
				form => ((Button)form.CancelButton).PerformClick(), captions);
			Assert.Null(ex);
			Assert.Equal(new string[] { "News Properties" }, captions.ToArray());
			MemoryStream after = new MemoryStream();
			title.SaveToStream(after);
			Assert.Equal(before.GetBuffer(), after.GetBuffer());
		}
	}
}
