/*
 * Runs TPL2TGA's command-line entry, formMain.Main, on an STA thread and answers each modal
 * message box it raises with a fixed DialogResult, collecting the boxes' captions.
 * MovieJobWithPreset builds a job folder holding a clip, a renderer copy and a saved preset, and
 * the tests feed it input files. They check which boxes appear with and without "/s", the playlist
 * written to in.air, and whether a declined question stops the run.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using TPL2TGA;
using TPL2TGA.Base;
using Xunit;

namespace Tests
{
	public class ConsoleRunTests
	{
		/// <summary>
		/// Runs TPL2TGA's Main on its own thread; every message box it shows is answered with
		/// answer, and the boxes' captions are returned.
		/// </summary>
		private static ArrayList Run(DialogResult answer, params string[] args)
		{
			ArrayList captions = new ArrayList();
			// A Windows Forms timer only ticks while its own thread pumps messages, so it is
			// created on the thread that runs Main. There it fires inside the modal loop of each
			// message box.
			Thread t = new Thread(() =>
			{
				// Remembers each box already answered, so a box that is still closing is not
				// answered or counted a second time on the next tick.
				ArrayList answered = new ArrayList();
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
				timer.Interval = 100;
				timer.Tick += (s, e) =>
				{
					foreach (Form f in Application.OpenForms)
					{
						if (f.Modal && !answered.Contains(f))
						{
							answered.Add(f);
							captions.Add(f.Text);
							f.DialogResult = answer;
							// Setting DialogResult closes the modal form, which can change
							// Application.OpenForms during the loop, so only one box is handled
							// per tick.
							break;
						}
					}
				};
				timer.Start();
				ProcessTests.AsProgram(() => formMain.Main(args));
				timer.Dispose();
			});
			// A background thread does not keep the test process alive if Main hangs and the Join
			// below times out.
			t.IsBackground = true;
			t.SetApartmentState(ApartmentState.STA);
			t.Start();
			Assert.True(t.Join(60000), "TPL2TGA did not end");
			return captions;
		}

		/// <summary>
		/// A MovieTitle job whose preset sits beside the input and whose paths all lie below it, so
		/// the preset stores them relative; as it lower-cases them, the renderer is copied in under a
		/// lower-case name.
		/// </summary>
		private static string MovieJobWithPreset()
		{
			string job = ProcessTests.NewJob("titleObjLoad Caption 0 Caption1\nmovie 00:00:00.00 Movie1\n");
			// job is used both with "+" and, after TrimEnd('\\'), with "/" names, so paths work
			// either way.
			File.Copy(Path.Combine(ProcessTests.Output, "FrwTitle.exe"), job.TrimEnd('\\') + "/frwtitle.exe");
			Directory.CreateDirectory(job.TrimEnd('\\') + "/movies");
			// This clip gives the "movie 00:00:02.00" lines expected in the playlists below.
			MovieEntryTests.WriteAvi(job.TrimEnd('\\') + "/movies/clip.avi", 1, 25, 50);
			TPL2TGA.MovieTitle.Module m = new TPL2TGA.MovieTitle.Module();
			m.Config = new Settings(1, 1);
			m.Config.Module = "MovieTitle";
			ProcessTests.Configure(m.Config, job, "Caption1");
			m.Config.FrwTitle = job + "frwtitle.exe";
			m.Config.Movies[0] = new Settings.MovieInfo("00:00:00.00", "", "Movie1");
			// The base path lies below the job folder, so the preset stores it relative.
			m.Config.Movies[0].basePath = job + "movies";
			m.SavePreset(job + "p.SP4OAPreset");
			return job;
		}

		[Fact]
		public void PresetRunWritesThePlaylistSilently()
		{
			string job = MovieJobWithPreset();
			File.WriteAllText(job + "in.MovieTitleXml", "<MovieTitle><adv><text1>a</text1><movie1>clip.avi</movie1></adv></MovieTitle>");

			// A silent run that shows no box writes the expected playlist: a 1-second wait, the
			// title picture, the movie line and a 2-second wait.
			Assert.Empty(Run(DialogResult.OK, job + "in.MovieTitleXml", job + "p.SP4OAPreset", "/s"));
			Assert.Equal("wait 00:00:01.00\ntitleObjLoad Caption 0 t1_" + ProcessTests.Today + "_000.tga\n" +
				"movie 00:00:02.00 movies\\clip.avi\nwait 00:00:02.00\n", ProcessTests.Air(job + "in.air"));
			ProcessTests.AssertNoTemporaryFiles(job);
		}

		[Fact]
		public void EntryWithAMissingMovieIsLeftOutOnlyWhenTheUserAgrees()
		{
			string job = MovieJobWithPreset();
			File.WriteAllText(job + "in.MovieTitleXml", "<MovieTitle><adv><text1>a</text1><movie1>gone.avi</movie1></adv>" +
				"<adv><text1>b</text1><movie1>clip.avi</movie1></adv></MovieTitle>");
			// Expected caption of the one question asked when an entry's movie is missing.
			string question = Utility.baseRes.GetString("captionReadInput");

			// Answering No ends the run before any playlist exists; answering Yes drops the
			// gone.avi entry and writes a playlist for the clip.avi entry alone.
			Assert.Equal(new ArrayList { question }, Run(DialogResult.No, job + "in.MovieTitleXml", job + "p.SP4OAPreset", "/s"));
			Assert.False(File.Exists(job.TrimEnd('\\') + "/in.air"));

			Assert.Equal(new ArrayList { question }, Run(DialogResult.Yes, job + "in.MovieTitleXml", job + "p.SP4OAPreset", "/s"));
			Assert.Equal("wait 00:00:01.00\ntitleObjLoad Caption 0 t1_" + ProcessTests.Today + "_000.tga\n" +
				"movie 00:00:02.00 movies\\clip.avi\nwait 00:00:02.00\n", ProcessTests.Air(job + "in.air"));
		}

		[Fact]
		public void ProblemsAreShownUnlessSilent()
		{
			// An input file of unknown type is reported in one box, or silently with "/s".
			Assert.Empty(Run(DialogResult.OK, "list.unknown", "/s"));
			Assert.Single(Run(DialogResult.OK, "list.unknown"));
			// A preset with invalid settings: none are set.
			string job = ProcessTests.NewJob("");
			TPL2TGA.DoubleTitles.Module m = new TPL2TGA.DoubleTitles.Module();
			m.Config = new Settings(2, 0);
			m.Config.Module = "TitleObjects2";
			m.SavePreset(job + "empty.SP4OAPreset");
			// The preset's invalid settings end the run, again with exactly one box unless "/s" is
			// given.
			Assert.Empty(Run(DialogResult.OK, job + "in.DoubleTitlesXml", job + "empty.SP4OAPreset", "/s"));
			Assert.Single(Run(DialogResult.OK, job + "in.DoubleTitlesXml", job + "empty.SP4OAPreset"));
		}
	}
}
