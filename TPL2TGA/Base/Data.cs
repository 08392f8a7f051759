/*
 * Validates an input XML file against the module's schema, then turns each "adv" element into a
 * DataEntry of numbered texts and movies. Load runs in two stages. First, schema validation fails
 * fast with a logged message. Then each "adv" element is scanned twice: once to count its text and
 * movie children and size the arrays, and once to fill them. Movies are resolved on disk and timed
 * from their AVI headers, and any adv element with a movie that fails is dropped. Records and
 * GetFileName only hold meaningful values after a successful Load.
 */
using System;
using System.Resources;
using System.Reflection;
using System.Text;
using System.Collections;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace TPL2TGA.Base
{
	public class Data
	{

		private string fileName;
		private string moduleName;
		public DataEntry[] Records;

		public string GetFileName()
		{
			return fileName;
		}

		public Data()
		{
		}

		public string getModuleName()
		{
			return (moduleName);
		}

		public bool Load(string fn, Module mdl, out ArrayList validationLog)
		{
			validationLog = new ArrayList();
			FileInfo targetDirectory = new FileInfo(fn);
			string validationEntry;
			moduleName = mdl.GetName();
			FileStream fs = new FileStream(fn, FileMode.Open);
			// Without a ValidationEventHandler, the first schema violation is thrown as an
			// XmlSchemaException, so this stage logs at most one message. Other exceptions, such
			// as malformed XML, are not caught here.
			XmlValidatingReader validatingReader = new XmlValidatingReader(fs, XmlNodeType.Element, null);
			try
			{
				// The schema is looked up next to the executable, named after the module, for
				// example "<exe dir>\\Name.xsd".
				targetDirectory = new FileInfo(System.Windows.Forms.Application.ExecutablePath);
				validatingReader.Schemas.Add(null, targetDirectory.DirectoryName + "\\" + moduleName + ".xsd");
				validatingReader.ValidationType = ValidationType.Schema;
				while (validatingReader.Read());
				fs.Close();
			}
			catch (System.Xml.Schema.XmlSchemaException se)
			{
				validationEntry = "Line: " + se.LineNumber.ToString() + ", Position: " + se.LinePosition +
					", Message: " + se.Message;
				validationLog.Add(validationEntry);
			}
			finally
			{
				fs.Close();
			}
			if (validationLog.Count > 0)
			{
				return (false);
			}

			fileName = fn;
			XmlDocument input = new XmlDocument();
			// With the resolver cleared, no external DTDs or entities are fetched while loading.
			input.XmlResolver = null;
			input.Load(fn);
			XmlNodeList adv = input.GetElementsByTagName("adv");
			int entries = 0;
			// Splits a child name into a non-digit prefix and a trailing number, e.g. "text2"
			// gives "text" and "2". Names without digits do not match and are ignored.
			Regex numRegexp = new Regex(@"([^0-9]+)([0-9]+)");
			ArrayList validEntries = new ArrayList();
			string tagName;
			Match match;
			int entryNum, textCount, movieCount;
			foreach (XmlNode advr in adv)
			{
				// Both counts restart for each adv element. The arrays are sized by these counts,
				// so the numbers must run from 1 to the count for the second pass to index them.
				textCount = 0;
				movieCount = 0;
				foreach (XmlNode chld in advr.ChildNodes)
				{
					match = numRegexp.Match(chld.Name);
					if (match.Success)
					{
						tagName = match.Groups[1].Value;
						entryNum = Convert.ToInt32(match.Groups[2].Value);
						// не нулевой: начальной точкой отсчёта считается единица
						if (entryNum > 0)
						{
							entryNum--;
						}
						if (tagName == "text")
						{
							textCount++;
						}
						else if (tagName == "movie")
						{
							movieCount++;
						}
					}
				}
				DataEntry entry = new DataEntry(textCount, movieCount);
				bool allright = true;
				foreach (XmlNode chld in advr.ChildNodes)
				{
					match = numRegexp.Match(chld.Name);
					if (match.Success)
					{
						tagName = match.Groups[1].Value;
						entryNum = Convert.ToInt32(match.Groups[2].Value);
						// не нулевой: начальной точкой отсчёта считается единица
						if (entryNum > 0)
						{
							entryNum--;
						}
						if (tagName == "text")
						{
							// A text with no style attribute gets style 0.
							if (chld.Attributes.GetNamedItem("style") != null)
							{
								entry.Texts[entryNum].Style = Convert.ToInt32(chld.Attributes["style"].Value);
							}
							else
							{
								entry.Texts[entryNum].Style = 0;
							}
							entry.Texts[entryNum].Text = chld.InnerText;
						}
						else if (tagName == "movie")
						{
							// Movie settings are matched by position, so movieN uses
							// Config.Movies[N-1], and the module needs at least that many movie
							// settings.
							Settings.MovieInfo movieSettings = mdl.Config.Movies[entryNum];
							if (!entry.Movies[entryNum].Load(chld.InnerText, 
								movieSettings.basePath, out validationEntry))
							{
								allright = false;
								validationLog.Add(validationEntry);
								// One unreadable movie ends this adv element. Its entry is not
								// kept, but its message stays in the log.
								break;
							}
						}
					}
				}
				if (allright)
				{
					validEntries.Add(entry);
				}
			}
			// Even when this fails, the log can already hold per-movie messages from the loop
			// above.
			if (validEntries.Count == 0)
			{
				validationLog.Add(Utility.baseRes.GetString("errorValidData"));
				return (false);
			}

			// Copies the kept entries into a typed array in file order. Dropped elements leave no
			// gaps.
			Records = new DataEntry[validEntries.Count];
			for (entries = 0; entries < Records.Length; entries++)
			{
				Records[entries] = (DataEntry)validEntries[entries];
			}
			return (true);
		}

		/// <summary>
		/// One record: its texts and movies sit at index number minus one, and every slot is
		/// pre-created by the constructor so Load can assign fields directly.
		/// </summary>
		public class DataEntry
		{

			public TextEntry[] Texts;
			public MovieEntry[] Movies;

			public DataEntry(int txts, int mvs)
			{
				Texts = new TextEntry[txts];
				for (int i = 0; i < txts; i++)
				{
					Texts[i] = new TextEntry();
				}
				Movies = new MovieEntry[mvs];
				for (int i = 0; i < mvs; i++)
				{
					Movies[i] = new MovieEntry();
				}
			}
		}

		public class TextEntry
		{

			public string Text = "";
			public int Style = 0;

		}

		public class MovieEntry
		{

			/// <summary>
			/// Mirrors the start of an AVI stream header field by field in sequential order. With 8
			/// single bytes, 10 Int32s and 4 more Int32s it marshals to 64 bytes.
			/// </summary>
			[StructLayout(LayoutKind.Sequential)]
			public struct AVIHeader
			{
				public byte fccType1;
				public byte fccType2;
				public byte fccType3;
				public byte fccType4;
				public byte fccHandler1;
				public byte fccHandler2;
				public byte fccHandler3;
				public byte fccHandler4;
				public Int32 dwFlags;
				public Int32 dwPriority;
				public Int32 dwInitialFrames;
				public Int32 dwScale;
				public Int32 dwRate;
				public Int32 dwStart;
				public Int32 dwLength;
				public Int32 dwSuggestedBufferSize;
				public Int32 dwQuality;
				public Int32 dwSampleSize;
				// rectangle structure
				public Int32 rcFrame1;
				public Int32 rcFrame2;
				public Int32 rcFrame3;
				public Int32 rcFrame4;
			};

			public double length = 0;
			public string path = "";

			/// <summary>
			/// Resolves the movie file (a relative name against basePath) and reads its length from
			/// the video stream header ("strh" of type "vids"); false with a message when the file
			/// is missing or has no readable video stream.
			/// </summary>
			public bool Load(string text, string basePath, out string validationEntry)
			{
				validationEntry = "";
				path = text.Trim();
				// A rooted path, or an empty basePath, is used as written.
				if (basePath != "" && !Path.IsPathRooted(path))
				{
					path = Utility.GetAbsolutePath(basePath, path);
				}
				if (!File.Exists(path))
				{
					validationEntry = string.Format(Utility.baseRes.GetString("errorFileNotFound"), path);
					return (false);
				}
				try
				{
					using (BinaryReader br = new BinaryReader(File.OpenRead(path), Encoding.ASCII))
					{
						if (new string(br.ReadChars(4)) == "RIFF")
						{
							// Skips the RIFF size and form type to reach the first top-level
							// chunk.
							br.ReadInt32();
							br.ReadChars(4);
							// Loops while a full 8-byte chunk header (id and size) remains.
							while (br.BaseStream.Position + 8 <= br.BaseStream.Length)
							{
								string id = new string(br.ReadChars(4));
								int size = br.ReadInt32();
								if (id == "LIST")
								{
									// Lists are entered by reading only their type; "movi" holds
									// the frames and is skipped whole.
									if (new string(br.ReadChars(4)) == "movi")
									{
										// Four bytes of the list were already read as its type,
										// and odd sizes carry one pad byte. For example, size 1001
										// seeks 1001-4+1 = 998 bytes.
										br.BaseStream.Seek(size - 4 + (size & 1), SeekOrigin.Current);
									}
									continue;
								}
								// Reads the chunk plus its pad byte, e.g. size 55 reads 56 bytes.
								byte[] chunk = br.ReadBytes(size + (size & 1));
								if (id == "strh" && Encoding.ASCII.GetString(chunk, 0, 4) == "vids")
								{
									byte[] raw = new byte[Marshal.SizeOf(typeof(AVIHeader))];
									// A chunk shorter than the struct leaves the remaining header
									// bytes zero.
									Array.Copy(chunk, raw, Math.Min(chunk.Length, raw.Length));
									GCHandle handle = GCHandle.Alloc(raw, GCHandleType.Pinned);
									AVIHeader header = (AVIHeader)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(AVIHeader));
									handle.Free();
									// A zero or negative rate would make the division meaningless,
									// so such a header counts as unreadable. For example, dwLength
									// 250, dwScale 1 and dwRate 25 give 10.0 seconds.
									if (header.dwRate > 0)
									{
										length = (double)header.dwLength * header.dwScale / header.dwRate;
										return (true);
									}
									// Only the first video stream header is considered.
									break;
								}
							}
						}
					}
				}
				catch (Exception)
				{
				}
				// Reached when the file is not RIFF, has no video stream header, has a
				// non-positive rate, or throws while reading.
				validationEntry = string.Format(Utility.baseRes.GetString("errorReadMovie"), path);
				return (false);
			}
		}
	}
}
