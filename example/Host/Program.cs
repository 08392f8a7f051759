using System;
using System.IO;
using MELVETROTitleCommon;
using SLTOOLKITLib;
using HostStandIns;
using VelvaRo;

namespace Host
{
	/// <summary>
	/// Does what a playout host does with a title: creates the project and a title object, reads
	/// the title file, hands the object a titling target and a resource holder, loads a task, asks
	/// its task info, starts, reads the status, stops and aborts.
	/// Usage: Host.exe [title file [task file]] (defaults: Example.title and Example.Example.task
	/// beside the program). Under Mono, LD_LIBRARY_PATH must hold stubs/Com's output folder, where the
	/// stand-ins of COM and of the region component lie.
	/// </summary>
	class Program
	{
		[STAThread]
		static int Main(string[] args)
		{
			string folder = AppDomain.CurrentDomain.BaseDirectory;
			string titleFile = args.Length > 0 ? args[0] : Path.Combine(folder, "Example.title");
			string taskFile = args.Length > 1 ? args[1] : Path.Combine(folder, "Example.Example.task");

			TitleProjectMgr project = new TitleProjectMgr(EStandard.PAL720x576);
			project.TitleLog.SetLogObject(new HostLog(), "Host");
			TitleObject title = new TitleObject(project);
			project.TitleObjects.Add(title);
			Console.WriteLine("Project: " + project.ScreenSize.Width + "x" + project.ScreenSize.Height
				+ ", " + project.FrameRate + " frames per second; title object " + title.Name);

			using (FileStream stream = File.OpenRead(titleFile))
			{
				title.LoadFromStream(stream);
			}
			Console.WriteLine("Read " + titleFile + ": " + title.Items.Count + " region(s)");

			title.SetTitlingEngine(new TitleTarget(title.DX, title.DY), new ResourceHolder());
			foreach (TitleRegionBase region in title.Items)
				Console.WriteLine("Region " + region.Name + ": z-order " + region.Design.zOrder);

			title.LoadTask(taskFile);
			bool loop;
			double duration = title.GetTaskInfo(taskFile, out loop);
			Console.WriteLine("Task " + title.TaskFileName + ": " + duration + " s" + (loop ? ", looped" : ""));

			title.Start(0, 0);
			Console.WriteLine("Status after Start: " + title.Status);
			title.Stop(0, 0);
			Console.WriteLine("Status after Stop: " + title.Status);
			title.Abort(0);
			Console.WriteLine("Status after Abort: " + title.Status);

			title.Dispose();
			return 0;
		}
	}
}
