/*
 * Loads templates from temporary files through Template.FileName. It checks the title words, the
 * movie words with their wait and crossfade, and NoTitles and NoMovies.
 */
using System;
using System.IO;
using TPL2TGA.Base;
using Xunit;

namespace Tests
{
	public class TemplateTests
	{
		static Template Load(string text)
		{
			string fn = Path.GetTempFileName();
			File.WriteAllText(fn, text);
			Template t = new Template();
			t.FileName = fn;
			// The file is deleted right after FileName is set, so the words must already have been
			// read.
			File.Delete(fn);
			return t;
		}

		[Fact]
		public void TitleWordsAreTheRestOfEachTitleLine()
		{
			Template t = Load(
				"titleObjLoad obj1 Plain\n" +
				"titleObjLoad obj2 0 Zero\n" +
				"titleObjLoad obj3 00:00:01.00 Timed\n" +
				"titleObjLoad obj4 (00:00:02.00) [opt x] Two words\r\n" +
				"movie 00:00:05.00 Movie1\n" +
				"titleObjLoad obj5 Plain");
			// Title words are what follows the object name and an optional time. A trailing "\r"
			// is dropped, and Plain appears once though it is on two lines.
			string[] words = t.GetTextWords();
			// The test does not rely on the order of the returned words, so they are sorted.
			Array.Sort(words, StringComparer.Ordinal);
			Assert.Equal(new string[] { "Plain", "Timed", "Two words", "Zero" }, words);
			Assert.False(t.NoTitles());

			// A missing file changes the name only; the words of the last file stay.
			string missing = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			t.FileName = missing;
			Assert.Equal(missing, t.FileName);
			Assert.Equal(4, t.GetTextWords().Length);

			t = Load("movie 00:00:05.00 Movie1\n");
			Assert.True(t.NoTitles());
			Assert.Empty(t.GetTextWords());
		}

		[Fact]
		public void MovieWordsKeepOrderWaitAndCrossfade()
		{
			Template t = Load(
				"movie (00:00:01.00) [1.50] Movie1\n" +
				"titleObjLoad obj1 0 Title1\n" +
				"movie 00:00:02.00 Movie2\n" +
				"movie 00:00:03.00 Movie1\n");
			// Movie words keep their order and their duplicates.
			Assert.Equal(new string[] { "Movie1", "Movie2", "Movie1" }, t.GetMovieWords());
			Settings.MovieInfo a = t.GetMovieWordByIndex(0), b = t.GetMovieWordByIndex(1);
			// A parenthesized wait gives noWait 1, and the bracketed part is the crossfade.
			Assert.Equal(new object[] { "Movie1", 1, "[1.50]" }, new object[] { a.template, a.noWait, a.crossfade });
			Assert.Equal(new object[] { "Movie2", 0, "" }, new object[] { b.template, b.noWait, b.crossfade });
			// An index out of range gives null instead of throwing.
			Assert.Null(t.GetMovieWordByIndex(-1));
			Assert.Null(t.GetMovieWordByIndex(3));
			Assert.False(t.NoMovies());
			Assert.True(Load("titleObjLoad obj1 0 Title1\n").NoMovies());
		}
	}
}
