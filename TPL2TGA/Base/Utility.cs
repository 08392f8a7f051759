/*
 * Static helpers for a Windows Forms tool: file dialogs, message boxes, path conversion, log
 * joining and loading the resource table. A private FileViewer keeps one text window per file in a
 * table keyed by the lower-cased file name. The Show, Reload, End and EndAll wrappers drive that
 * table. A window's entry is removed only through OnFileShowFormClose, so closing a window must
 * reach that call for the table to stay in step.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using System.Text.RegularExpressions;

namespace TPL2TGA.Base
{
	public class Utility
	{
		/// <summary>
		/// Filter strings in the Description|pattern form that the Filter property of the open and
		/// save dialogs expects.
		/// </summary>
		public static string AIR_FILTER = "AIR Files(*.air)|*.air";
		public static string RGN_FILTER = "Region Files(*.rgn)|*.rgn";
		public static string EFC_FILTER = "Style Files(*.efc)|*.efc";
		public static string FRW_FILTER = "FrwTitle.exe(FrwTitle.exe)|FrwTitle.exe";

		/// <summary>
		/// Shared by every static wrapper below, so all callers see the same set of open windows.
		/// </summary>
		private static FileViewer fileViewer = new FileViewer();

		public Utility()
		{
			
		}
		public static void ShowFile(string fn)
		{
						fileViewer.ShowFile(fn);
		}
		public static void EndFileShow(string fn)
		{
						fileViewer.EndShow(fn);
		}
		public static void ReloadFileShow(string ofn, string nfn)
		{

			// An empty old name is skipped, so no view is looked up or reloaded for it.
			if (ofn != "")
				fileViewer.Reload(ofn, nfn);
		}
		public static void EndFileShowAll()
		{
			fileViewer.Clear();
		}
		public static void OnFileShowFormClose(string fn)
		{
			fileViewer.OnClose(fn);
		}
		public static ResourceManager GetBaseResources()
		{
			return new ResourceManager("TPL2TGA.Resource", Assembly.GetExecutingAssembly());
		}
		/// <summary>
		/// Set when the class is first used; FileViewer takes its error caption from this table.
		/// </summary>
		public static ResourceManager baseRes = GetBaseResources();


		public static string DoOpenDialog(string flt, string fn, string basePath)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = flt;
			dlg.FileName = "";

			// The initial folder is the folder of fn if that folder exists, else basePath if it
			// exists, else the application folder.
			dlg.InitialDirectory = GetAppFolder();
			if(fn != "")
			{
				FileInfo f = new FileInfo(fn);
				if(f.Directory.Exists)
				{
					dlg.InitialDirectory = f.DirectoryName;
				}
				else if(basePath != "")
				{
					DirectoryInfo bd = new DirectoryInfo(basePath);
					if(bd.Exists)
						dlg.InitialDirectory = basePath;
				}
			}
			else if(basePath != "")
			{
				DirectoryInfo d = new DirectoryInfo(basePath);
				if(d.Exists)
					dlg.InitialDirectory = basePath;

			}
			DialogResult res = dlg.ShowDialog();
			// The chosen name is read before Dispose, and on cancel the caller gets fn back
			// unchanged.
			string chosen = dlg.FileName;
			dlg.Dispose();
			
			if(res == DialogResult.OK)
			{
				return chosen;
			}
			else
				return fn;
		}
		public static string DoOpenDialog(string flt, string fn)
		{
			return DoOpenDialog(flt, fn, "");
		}
		public static string DoSaveDialog(string flt, string fn, string basePath)
		{
			// Picks the starting folder by the same rules as DoOpenDialog, and also returns fn
			// unchanged on cancel.
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Filter = flt;
			dlg.FileName = "";

			dlg.InitialDirectory = GetAppFolder();
			if(fn != "")
			{
				FileInfo f = new FileInfo(fn);
				if(f.Directory.Exists)
				{
					dlg.InitialDirectory = f.DirectoryName;
				}
				else if(basePath != "")
				{
					DirectoryInfo bd = new DirectoryInfo(basePath);
					if(bd.Exists)
						dlg.InitialDirectory = basePath;
				}
			}
			else if(basePath != "")
			{
				DirectoryInfo d = new DirectoryInfo(basePath);
				if(d.Exists)
					dlg.InitialDirectory = basePath;

			}
			DialogResult res = dlg.ShowDialog();
			string chosen = dlg.FileName;
			dlg.Dispose();
			
			if(res == DialogResult.OK)
			{
				return chosen;
			}
			else
				return fn;
		}
		/// <summary>
		/// The result is always lower-cased. For dir "C:\Data\" and target "C:\Data\img\a.tpl", the
		/// shared prefix "c:\data" is cut, leaving "\img\a.tpl", and the leading separator is
		/// dropped to give "img\a.tpl".
		/// </summary>
		public static string GetRelativePath(string dir, string target)
		{
			dir = dir.ToLower();
			target = target.ToLower();
			string lowerTarget = target;
			// A trailing backslash on dir is dropped before the shared prefix is measured.
			if(dir.EndsWith("\\"))
				dir = dir.Substring(0,dir.Length-1);

			int n = 0;
			while( (n < dir.Length) && (n < target.Length) && (dir[n] == target[n]))
			{ n ++; }

			// With no shared first character, as with different drives, the lower-cased absolute
			// target comes back.
			if( n==0)
				return target;

			dir = dir.Substring(n, dir.Length - n);
			target = target.Substring(n, target.Length - n);
			// The shared prefix must be all of dir and end at a path separator. For dir "c:\dat"
			// and target "c:\data\x" the rest is "a\x", and for dir "c:\data2" and target
			// "c:\data\x" dir keeps "2", so the whole lower-cased target is returned.
			if(dir != "" || (!target.StartsWith("\\") && !target.StartsWith("/")))
				return lowerTarget;
			target = target.Substring(1, target.Length-1);
			return target;
		}
		/// <summary>
		/// For dir "c:\data" and target "img\a.tpl", the result is "c:\data\img\a.tpl", with one
		/// separator added only when dir lacks a trailing one.
		/// </summary>
		public static string GetAbsolutePath(string dir, string target)
		{
			if(target == "")
				return target;
			// Matches a drive prefix like "C:", a UNC start "\\" or a root "/"; such targets are
			// already absolute.
			Regex r = new Regex("^(\\w:)|(\\\\\\\\)|^/");
			if(r.Match(target).Success)
				return target;
			if(dir.EndsWith("\\"))
				return dir + target;

			return dir + "\\" + target;
		}
		public static void ShowError(string text, string caption)
		{
			MessageBox.Show(text,caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		public static void ShowWarning(string text, string caption)
		{
			MessageBox.Show(text,caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
		public static bool FileExists(string fn)
		{
			FileInfo f = new FileInfo(fn);
			return f.Exists;
		}
		public static string GetAppFolder()
		{
			FileInfo f = new FileInfo(Application.ExecutablePath);
			return f.DirectoryName;
		}
		/// <summary>
		/// Each entry is followed by "\n", and an empty list gives "". An element that is not a
		/// string fails the cast in the foreach.
		/// </summary>
		public static string JoinLog(ArrayList log)
		{
			string ret = "";
			foreach( string s in log)
			{
				ret += s;
				ret += "\n";
			}
			return ret;
		}
		public static string GetFolderOfFile(string fn)
		{
			FileInfo f = new FileInfo(fn);
			return f.DirectoryName;
		}
		class FileViewer
		{
			private Hashtable fileViews;
			public FileViewer()
			{
				fileViews = new Hashtable();
			}
			public void ShowFile(string fn)
			{
				// Keys are lower-cased, so names differing only in case share one window.
				string s = fn.ToLower();
				try
				{
					formView view;
					if(fileViews.ContainsKey(s))
					{
						view = (formView)fileViews[fn.ToLower()];
						view.BringToFront();
					}
					else
					{
						// The text is read in the system default encoding. A read failure is
						// reported in a message box and nothing is added to the table.
						StreamReader r = new StreamReader(fn, System.Text.Encoding.Default);
						string ss = r.ReadToEnd();
						r.Close();
					
						view = new formView(fn, ss);
						view.Show();
						fileViews[s] = view;
					}

				}
				catch(Exception e)
				{
					Utility.ShowError(e.Message, Utility.baseRes.GetString("captionViewFile"));
				}
			}
			public void Reload(string ofn, string nfn)
			{
				string o = ofn.ToLower();
				try
				{

					// Nothing happens when no window is open for the old name.
					if(fileViews.ContainsKey(o))
					{
						formView view = (formView) fileViews[o];
						StreamReader r = new StreamReader(nfn, System.Text.Encoding.Default);
						string s = r.ReadToEnd();
						r.Close();
						// The entry moves to the new lower-cased key so later calls with nfn find
						// this window; the old key goes first, as both can be the same.
						view.FileName = nfn.ToLower();
						view.SetText(s);
						fileViews.Remove(o);
						fileViews[nfn.ToLower()] = view;
						view.BringToFront();
					}
				}
				catch(Exception e)
				{
					Utility.ShowError(e.Message, Utility.baseRes.GetString("captionViewFile"));
				}
			}
			public void EndShow(string fn)
			{
				string s = fn.ToLower();
				if(fileViews.ContainsKey(s))
				{
					formView view = (formView)fileViews[s];
					view.Close();
				}
			}
			public void OnClose(string fn)
			{
				fileViews.Remove(fn.ToLower());
			}
			/// <summary>
			/// The loop ends only once closing views empties the table through OnClose. The foreach
			/// closes one view and breaks, because enumerating a Hashtable that changed during the
			/// pass would throw.
			/// </summary>
			public void Clear()
			{
				while(fileViews.Count > 0 )
				{
					foreach(DictionaryEntry ce in fileViews)
					{
						formView view = (formView)ce.Value;
						view.Close();
						break;
					}
				}
			}
		}
	}
}
