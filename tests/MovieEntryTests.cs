/*
 * Tests MovieEntry.Load against a hand-built AVI whose audio stream header comes before the video
 * one, so a right length proves it came from the video stream's scale, rate and length. It also
 * checks that a relative name is joined to the base path, and that a missing file and a non-AVI
 * file are refused with a message.
 */
using System;
using System.IO;
using System.Text;
using TPL2TGA.Base;
using Xunit;

namespace Tests
{
	public class MovieEntryTests
	{
		/// <summary>
		/// Writes a minimal AVI: header list with an audio stream first, then the video stream.
		/// </summary>
		internal static void WriteAvi(string fn, int scale, int rate, int length)
		{
			using (BinaryWriter w = new BinaryWriter(File.Create(fn), Encoding.ASCII))
			{
				w.Write("RIFF".ToCharArray()); w.Write(0); w.Write("AVI ".ToCharArray());
				// The hdrl size covers its "hdrl" tag (4), the avih chunk (8 + 56) and two strl
				// lists, each being LIST, size and "strl" (12) plus a strh chunk (8 + 56).
				w.Write("LIST".ToCharArray()); w.Write(4 + 8 + 56 + 2 * (4 + 4 + 4 + 8 + 56)); w.Write("hdrl".ToCharArray());
				w.Write("avih".ToCharArray()); w.Write(56); w.Write(new byte[56]);
				foreach (string type in new string[] { "auds", "vids" })
				{
					w.Write("LIST".ToCharArray()); w.Write(4 + 8 + 56); w.Write("strl".ToCharArray());
					w.Write("strh".ToCharArray()); w.Write(56);
					w.Write(type.ToCharArray()); w.Write(new byte[16]);
					// After fccType and 16 bytes come scale, rate, start and length; the audio
					// values give about 22.7 s (999999 / 44100), so reading the wrong stream would
					// fail the test.
					w.Write(type == "vids" ? scale : 1); w.Write(type == "vids" ? rate : 44100);
					w.Write(0); w.Write(type == "vids" ? length : 999999); w.Write(new byte[20]);
				}
				// The movi list holds one 1-byte "00dc" chunk plus a pad byte: 4 + 8 + 1 + 1 = 14.
				w.Write("LIST".ToCharArray()); w.Write(4 + 9 + 1); w.Write("movi".ToCharArray());
				w.Write("00dc".ToCharArray()); w.Write(1); w.Write((byte)7); w.Write((byte)0);
			}
		}

		[Fact]
		public void LengthIsReadFromTheVideoStreamAndRelativeNamesUseBasePath()
		{
			string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(dir);
			WriteAvi(Path.Combine(dir, "clip.avi"), 1001, 30000, 300);
			Data.MovieEntry me = new Data.MovieEntry();
			string message;
			Assert.True(me.Load("clip.avi", dir, out message), message);
			// 300 frames × 1001 / 30000 = 10.01 seconds.
			Assert.Equal(10.01, me.length, 6);
			Assert.Equal(Path.Combine(dir, "clip.avi"), me.path.Replace('\\', '/'));
		}

		[Fact]
		public void MissingOrUnreadableMovieIsRefusedWithAMessage()
		{
			string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(dir);
			Data.MovieEntry me = new Data.MovieEntry();
			string message;
			Assert.False(me.Load("none.avi", dir, out message));
			Assert.Contains("none.avi", message);
			string bad = Path.Combine(dir, "bad.avi");
			File.WriteAllText(bad, "not a movie");
			// With an empty base path the absolute name is used as given, and the read error names
			// that path.
			Assert.False(me.Load(bad, "", out message));
			Assert.Equal(string.Format(Utility.baseRes.GetString("errorReadMovie"), bad), message);
		}
	}
}
