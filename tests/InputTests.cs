/*
 * Checks what LoadData does with bad input. A DoubleTitles file that breaks the schema is refused
 * with its line and position, leaving inputData null. A MovieTitle entry whose movie is missing is
 * dropped with a not-found line in the log, and a file with no entry left is refused.
 */
using System;
using System.IO;
using TPL2TGA.Base;
using Xunit;

namespace Tests
{
	public class InputTests
	{
		[Fact]
		public void FileBreakingTheSchemaIsRefusedWithItsLine()
		{
			string job = ProcessTests.NewJob("");
			// The third line's entry lacks text2, so the error is reported at "Line: 3".
			File.WriteAllText(job + "in.DoubleTitlesXml", "<TitleObjects2>\n<adv><text1>a</text1><text2>b</text2></adv>\n" +
				"<adv><text1>c</text1></adv>\n</TitleObjects2>\n");
			TPL2TGA.DoubleTitles.Module m = new TPL2TGA.DoubleTitles.Module();
			string log = null;
			bool loaded = true;
			ProcessTests.AsProgram(() => loaded = m.LoadData(job + "in.DoubleTitlesXml", out log));
			Assert.False(loaded);
			Assert.StartsWith("Line: 3, Position: ", log);
			Assert.Contains(", Message: ", log);
			Assert.Null(m.inputData);
		}

		[Fact]
		public void EntryWithAMissingMovieIsDroppedAndAFileWithNoEntryLeftIsRefused()
		{
			string job = ProcessTests.NewJob("");
			string dir = job.TrimEnd('\\');
			MovieEntryTests.WriteAvi(dir + "/clip.avi", 1, 25, 50);
			File.WriteAllText(job + "in.MovieTitleXml", "<MovieTitle><adv><text1>a</text1><movie1>clip.avi</movie1></adv>" +
				"<adv><text1>b</text1><movie1>gone.avi</movie1></adv></MovieTitle>");
			File.WriteAllText(job + "none.MovieTitleXml", "<MovieTitle><adv><text1>b</text1><movie1>gone.avi</movie1></adv></MovieTitle>");
			TPL2TGA.MovieTitle.Module m = new TPL2TGA.MovieTitle.Module();
			TPL2TGA.MovieTitle.Module none = new TPL2TGA.MovieTitle.Module();
			m.Config.Movies[0].basePath = dir;
			none.Config.Movies[0].basePath = dir;
			string log = null, noneLog = null;
			bool loaded = false, noneLoaded = true;
			ProcessTests.AsProgram(() =>
			{
				loaded = m.LoadData(job + "in.MovieTitleXml", out log);
				noneLoaded = none.LoadData(job + "none.MovieTitleXml", out noneLog);
			});
			// The log holds one line per dropped entry, with the movie name joined to basePath by
			// a backslash.
			string missing = string.Format(Utility.baseRes.GetString("errorFileNotFound"), dir + "\\gone.avi") + "\n";
			Assert.True(loaded);
			Assert.Equal(missing, log);
			Assert.Single(m.inputData.Records);
			// The kept entry's movie length is the written clip's 2 seconds.
			Assert.Equal(2.0, m.inputData.Records[0].Movies[0].length, 6);
			Assert.False(noneLoaded);
			// With no entry left, the refusal line follows the not-found line.
			Assert.Equal(missing + Utility.baseRes.GetString("errorValidData") + "\n", noneLog);
		}
	}
}
