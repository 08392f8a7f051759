/*
 * Runs whole jobs through the DoubleTitles and MovieTitle modules in new temporary folders. NewJob
 * writes the templates, Configure points Settings at them, and LoadData reads the input inside
 * AsProgram so its schema is found. Process then writes the .air playlist and the pictures. The
 * tests compare the playlist text, check that each numbered picture exists and that no .txt or
 * .cmd files are left. A last test calls Template.ReplaceText directly.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using TPL2TGA.Base;
using Xunit;

namespace Tests
{
	public class ProcessTests
	{
		internal static readonly string Output = AppDomain.CurrentDomain.BaseDirectory;
		/// <summary>
		/// Picture names carry today's date in this form, so the expected names are built from it.
		/// </summary>
		internal static readonly string Today = DateTime.Today.ToString("yyyy_MM_dd");

		/// <summary>
		/// Resolved from the running process itself ("__Internal").
		/// </summary>
		[DllImport("__Internal")]
		private static extern int mono_runtime_set_main_args(int argc, string[] argv);

		/// <summary>
		/// Data.Load looks for "&lt;module&gt;.xsd" beside Application.ExecutablePath, which Mono takes
		/// from the first command line argument: under the test host that is the host's own folder,
		/// so the action runs with it set to the TPL2TGA.exe beside the tests.
		/// </summary>
		internal static void AsProgram(Action action)
		{
			string[] args = System.Environment.GetCommandLineArgs();
			mono_runtime_set_main_args(1, new string[] { Path.Combine(Output, "TPL2TGA.exe") });
			try
			{
				action();
			}
			finally
			{
				// Restored in finally, so later code sees the host's own arguments even if action
				// throws.
				mono_runtime_set_main_args(args.Length, args);
			}
		}

		/// <summary>
		/// A new folder with a lower-case name (presets store their paths lower-cased), holding the
		/// templates and the region and style files; returns its path joined with "\\" as on Windows.
		/// </summary>
		internal static string NewJob(string work)
		{
			// "N" gives a GUID without hyphens; it is lower-case.
			string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			File.WriteAllText(Path.Combine(dir, "begin.air"), "wait operator\nwait 00:00:01.00\n");
			File.WriteAllText(Path.Combine(dir, "work.air"), work);
			File.WriteAllText(Path.Combine(dir, "end.air"), "wait 00:00:02.00\n");
			File.WriteAllText(Path.Combine(dir, "title.rgn"), "");
			File.WriteAllText(Path.Combine(dir, "title.efc"), "");
			// Callers append file names directly to this result; helpers such as Air turn "\\"
			// into "/" before reading the disk.
			return dir + "\\";
		}

		internal static void Configure(Settings s, string job, params string[] templates)
		{
			s.Begin = job + "begin.air";
			s.Work = job + "work.air";
			s.End = job + "end.air";
			// FrwTitle.exe is expected in the test output folder.
			s.FrwTitle = Path.Combine(Output, "FrwTitle.exe");
			for (int i = 0; i < s.Texts.Length; i++)
			{
				// Prefixes t1, t2, … keep the pictures of each text apart.
				s.Texts[i].prefix = "t" + (i + 1);
				s.Texts[i].region = job + "title.rgn";
				s.Texts[i].style = job + "title.efc";
				s.Texts[i].template = templates[i];
			}
		}

		internal static string Air(string fn)
		{
			// Turns backslashes into "/" so Windows-style paths can be opened on this file system.
			return File.ReadAllText(fn.Replace('\\', '/'));
		}

		internal static void AssertNoTemporaryFiles(string job)
		{
			string dir = job.TrimEnd('\\');
			Assert.Empty(Directory.GetFiles(dir, "*.txt"));
			Assert.Empty(Directory.GetFiles(dir, "*.cmd"));
		}

		[Fact]
		public void TitleObjects2JobWritesPicturesAndPlaylist()
		{
			string job = NewJob("wait operator\ntitleObjLoad Top 0 Title1\ntitleObjLoad Bottom 00:00:01.00 Title2\n");
			// Two adv records with two texts each make four pictures, numbered 000 to 003 in
			// record order across both texts.
			File.WriteAllText(job + "in.DoubleTitlesXml", "<TitleObjects2>\n<adv><text1>Good evening</text1><text2 style=\"1\">News</text2></adv>\n" +
				"<adv><text1>Weather</text1><text2>Sun</text2></adv>\n</TitleObjects2>\n");
			TPL2TGA.DoubleTitles.Module m = new TPL2TGA.DoubleTitles.Module();
			m.Config = new Settings(2, 0);
			Configure(m.Config, job, "Title1", "Title2");
			string log = null;
			AsProgram(() => Assert.True(m.LoadData(job + "in.DoubleTitlesXml", out log), log));
			Assert.Equal("", log);
			m.Process();

			// No "wait operator" line from begin or work appears in the output. The work lines
			// repeat once per record, and picture numbers run on across records.
			Assert.Equal("wait 00:00:01.00\n" +
				"titleObjLoad Top 0 t1_" + Today + "_000.tga\ntitleObjLoad Bottom 00:00:01.00 t2_" + Today + "_001.tga\n" +
				"titleObjLoad Top 0 t1_" + Today + "_002.tga\ntitleObjLoad Bottom 00:00:01.00 t2_" + Today + "_003.tga\n" +
				"wait 00:00:02.00\n", Air(job + "in.air"));
			for (int i = 0; i < 4; i++)
			{
				// i % 2 picks t1 or t2, as the pictures alternate between the two texts.
				Assert.True(File.Exists((job + "t" + (i % 2 + 1) + "_" + Today + "_00" + i + ".tga").Replace('\\', '/')));
			}
			AssertNoTemporaryFiles(job);
		}

		/// <summary>
		/// A MovieTitle module for job, with no begin or end template, one text and the given movie
		/// (its files in job's folder), that has loaded input as its input file.
		/// </summary>
		private static TPL2TGA.MovieTitle.Module LoadMovieJob(string job, string input, Settings.MovieInfo movie)
		{
			File.WriteAllText(job + "in.MovieTitleXml", input);
			TPL2TGA.MovieTitle.Module m = new TPL2TGA.MovieTitle.Module();
			m.Config = new Settings(1, 1);
			Configure(m.Config, job, "Caption1");
			m.Config.Begin = "";
			m.Config.End = "";
			m.Config.Movies[0] = movie;
			// Movie names in the input are resolved against the job folder, without its trailing
			// "\\".
			m.Config.Movies[0].basePath = job.TrimEnd('\\');
			AsProgram(() => { string log; Assert.True(m.LoadData(job + "in.MovieTitleXml", out log), log); });
			return m;
		}

		[Fact]
		public void MovieTitleJobWritesMovieLinesWithTheirLength()
		{
			string job = NewJob("titleObjLoad Caption 0 Caption1\nmovie (00:00:00.00) [0.50] Movie1\n");
			// 130 frames at 25 per second is 5.2 s, which replaces the template's zero wait as
			// (00:00:05.20).
			MovieEntryTests.WriteAvi(job.TrimEnd('\\') + "/clip.avi", 1, 25, 130);
			TPL2TGA.MovieTitle.Module m = LoadMovieJob(job, "<MovieTitle><adv><text1>Opening</text1><movie1>clip.avi</movie1></adv></MovieTitle>",
				new Settings.MovieInfo("(00:00:00.00)", "[0.50]", "Movie1"));
			m.Process();

			Assert.Equal("titleObjLoad Caption 0 t1_" + Today + "_000.tga\nmovie (00:00:05.20) [0.50] clip.avi\n", Air(job + "in.air"));
			Assert.True(File.Exists((job + "t1_" + Today + "_000.tga").Replace('\\', '/')));
			AssertNoTemporaryFiles(job);
		}

		[Fact]
		public void MovieLineWaitsWithoutBracketsAndHasNoCrossfadeUnlessSet()
		{
			string job = NewJob("movie (00:00:00.00) [0.50] Movie1\n");
			// 7451 frames at 2 per second: 3725.5 seconds.
			MovieEntryTests.WriteAvi(job.TrimEnd('\\') + "/long.avi", 1, 2, 7451);
			TPL2TGA.MovieTitle.Module m = LoadMovieJob(job, "<MovieTitle><adv><text1>x</text1><movie1>long.avi</movie1></adv></MovieTitle>",
				new Settings.MovieInfo("00:00:00.00", "", "Movie1"));
			m.Process();

			// Without parentheses in the MovieInfo wait, the length is written bare: 3725.5 s is
			// 01:02:05.50. An empty crossfade adds no brackets.
			Assert.Equal("movie 01:02:05.50 long.avi\n", Air(job + "in.air"));
		}

		[Fact]
		public void ReplaceTextPutsThePictureOnEveryLineOfItsPattern()
		{
			StringBuilder air = new StringBuilder("titleObjLoad A Title1\ntitleObjLoad B (00:00:01.00) [x y] Title1\n" +
				"titleObjLoad A Title1\ntitleObjLoad C 0 Title2\n");
			// Every line with the pattern gets the picture. Lines without a time ("titleObjLoad A
			// Title1") gain a "0", while lines with times keep them. A pattern that is not present
			// returns false.
			Assert.True(Template.ReplaceText(air, "Title1", "p.tga"));
			Assert.Equal("titleObjLoad A 0 p.tga\ntitleObjLoad B (00:00:01.00) [x y] p.tga\n" +
				"titleObjLoad A 0 p.tga\ntitleObjLoad C 0 Title2\n", air.ToString());
			Assert.False(Template.ReplaceText(air, "Title9", "q.tga"));
		}
	}
}
