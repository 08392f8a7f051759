using System;
using System.IO;
using System.Xml;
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
	/// Usage: Host.exe [title file [task file]] (defaults: Example.title and Example.txt beside the
	/// program).
	/// </summary>
	class Program
	{
		[STAThread]
		static int Main(string[] args)
		{
			string folder = AppDomain.CurrentDomain.BaseDirectory;
			string titleFile = args.Length > 0 ? args[0] : Path.Combine(folder, "Example.title");
			string taskFile = args.Length > 1 ? args[1] : Path.Combine(folder, "Example.txt");

			TitleProjectMgr project = new TitleProjectMgr(EStandard.PAL720x576);
			project.TitleLog.SetLogObject(new HostLog(), "Host");
			TitleObject title = new TitleObject(project);
			project.TitleObjects.Add(title);
			Console.WriteLine("Project: " + project.ScreenSize.Width + "x" + project.ScreenSize.Height
				+ ", " + project.FrameRate + " frames per second; title object " + title.Name);

			// Reading a title file creates each region's COM component. On Mono that activation
			// aborts the whole runtime (no exception to catch), so the program stops before it.
			int regions = CountRegions(titleFile);
			if (regions > 0 && Type.GetType("Mono.Runtime") != null)
			{
				Console.WriteLine(titleFile + " holds " + regions + " region(s). Reading it creates their COM"
					+ " components, and COM activation aborts the runtime under Mono: stopping here.");
				return 0;
			}

			using (FileStream stream = File.OpenRead(titleFile))
			{
				title.LoadFromStream(stream);
			}
			Console.WriteLine("Read " + titleFile + ": " + title.Items.Count + " region(s)");

			title.SetTitlingEngine(new TitleTarget(title.DX, title.DY), new ResourceHolder());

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

		/// <summary>The number of region elements in the title file.</summary>
		static int CountRegions(string titleFile)
		{
			XmlDocument document = new XmlDocument();
			document.XmlResolver = null;
			document.Load(titleFile);
			return document.SelectNodes("//" + TitleObjectBase.strRootNode + "/" + TitleRegionBase.strRootNode).Count;
		}
	}
}
