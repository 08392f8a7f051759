// Stand-in for FrwTitle.exe, the outside title renderer that TPL2TGA.Base.Processor runs as
// "FrwTitle.exe @<file>.cmd". It renders no text: for each command line
// "region" "<type char><text file>" "<picture>.tga" ["style" <number>] it writes a blank,
// uncompressed 32-bit TGA picture whose width is 8 pixels per character of the text file.
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace FrwTitle
{
	public class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length < 1 || !args[0].StartsWith("@"))
			{
				Console.Error.WriteLine("usage: FrwTitle @<command file>");
				return 1;
			}
			string[] lines = File.ReadAllLines(args[0].Substring(1), Encoding.Default);
			Regex quoted = new Regex("\"([^\"]*)\"");
			foreach (string line in lines)
			{
				MatchCollection mc = quoted.Matches(line);
				if (mc.Count < 3)
				{
					continue;
				}
				// The text file name follows its one-character type prefix ('-', '^' or '#').
				string text = File.ReadAllText(mc[1].Groups[1].Value.Substring(1), Encoding.Default);
				WriteTga(mc[2].Groups[1].Value, Math.Max(1, text.Length) * 8, 8);
			}
			return 0;
		}

		private static void WriteTga(string fn, int width, int height)
		{
			using (BinaryWriter w = new BinaryWriter(File.Create(fn)))
			{
				// 18-byte header: no id, no colour map, type 2 (uncompressed true colour).
				w.Write((byte)0); w.Write((byte)0); w.Write((byte)2);
				w.Write(new byte[5]);
				w.Write((short)0); w.Write((short)0);
				w.Write((short)width); w.Write((short)height);
				w.Write((byte)32); w.Write((byte)0x28);
				w.Write(new byte[width * height * 4]);
			}
		}
	}
}
