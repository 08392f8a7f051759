/*
 * Turns loaded Data into output files using the Settings templates. Process resets the shared
 * builders, appends the Begin template, and for each record fills a fresh copy of the Work
 * template, replacing movie lines and text placeholders. It then appends the End template. Outside
 * checking mode it writes one .txt per text and a .cmd file listing them, runs the program in
 * Config.FrwTitle on that file, deletes the temporary files, and writes the .air result. The
 * private helpers depend on fields that only Process sets up, so they must run inside its loop.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Resources;
using System.Globalization;

namespace TPL2TGA.Base
{
	/// <summary>
	/// Производит обработку данных перезаписью шаблонов с заменными конструкциями.
	/// </summary>
	public class Processor
	{
		public const string TXT_EXTENSION = ".txt";
		public const string AIR_EXTENSION = ".air";
		public const string TGA_EXTENSION = ".tga";
		public const string CMD_EXTENSION = ".cmd";
		private const string waitOperator = "wait operator";

		private Settings Config;
		private ArrayList txts;
		private StringBuilder cmd;
		private StringBuilder air;
		private String basePath;
		/// <summary>
		/// Index of the record being processed. ProcessTextEntry also uses it to number output
		/// files.
		/// </summary>
		private int count;
		private StringBuilder airEntry;
		private Template _templateWork;
		private ResourceManager res;
		public ArrayList logRecords;
		public bool Worked;

		public Processor(Settings s)
		{
			Config = s;
			res = Utility.GetBaseResources();
		}

		private bool ProcessTextEntry(Data.TextEntry te, int textIndex, bool checking)
		{
			Settings.TextInfo ti = Config.Texts[textIndex];
			string filePath;
			string txtName = Config.PictureFileName(textIndex, 
				count * Config.Texts.Length + textIndex);
			filePath = basePath + txtName;

			StreamWriter fw;
			if (!checking)
			{
				fw = new StreamWriter(filePath + TXT_EXTENSION, false, Encoding.Default);
				fw.Write(te.Text);
				fw.Close();
			}
			txts.Add(filePath + TXT_EXTENSION);
			char[] types = { '-', '^', '#' };
			// ti.type indexes this three-element array, so it must be 0, 1 or 2. For example, type
			// 0 yields "region" "-path.txt" "path.tga".
			string cmdLine = "\"" + ti.region + "\" \"" + types[ti.type] + filePath + TXT_EXTENSION + "\" \"" + filePath + TGA_EXTENSION + "\"";
			if (ti.style != "")
			{
				cmdLine += " \"" + ti.style + "\" " + te.Style.ToString();
			}
			cmd.Append(cmdLine + "\n");
			// Replace in AIR entry
			Template.ReplaceText(airEntry, ti.template, 
				Utility.GetRelativePath(basePath, basePath + txtName + TGA_EXTENSION));
			return (true);
		}

		private bool ProcessMovieEntry(Data.MovieEntry me, int movieIndex)
		{
			Settings.MovieInfo mi = Config.Movies[movieIndex];
			double movieLength = me.length;
			// Splits seconds into parts, e.g. 3725.5 becomes 1 hour, 2 minutes, 5 seconds and 50
			// hundredths, written as 01:02:05.50.
			int hundredths = (int) movieLength;
			hundredths = (int)((movieLength - hundredths) * 100);
			movieLength = (int)movieLength;
			int hours = (int)movieLength / 3600;
			movieLength = movieLength % 3600;
			int minutes = (int)movieLength / 60;
			movieLength = movieLength % 60;
			int seconds = (int)movieLength;
			StringBuilder entry = new StringBuilder("movie ");
			if (mi.noWait == 1)
			{
				entry.Append(string.Format("({0:00}:{1:00}:{2:00}.{3:00}) ", hours, minutes, seconds, hundredths));
			}
			else
			{
				entry.Append(string.Format("{0:00}:{1:00}:{2:00}.{3:00} ", hours, minutes, seconds, hundredths));
			}
			if (mi.crossfade != "")
			{
				entry.Append(mi.crossfade + " ");
			}
			entry.Append(Utility.GetRelativePath(basePath, me.path));

			// Заменяем реплики
			Regex r = new Regex("movie.*" + Regex.Escape(mi.template));
			airEntry = new StringBuilder(r.Replace(airEntry.ToString(), entry.ToString()));
			return (true);
		}

		/// <summary>
		/// Со строки удаляет первую инструкцию wait.
		/// </summary>
		public string RemoveWaitOperator(string text)
		{
			// Without RegexOptions.Multiline, "^" anchors at the start of the whole string, so a
			// "wait operator" line is removed only if the text begins with it.
			Regex r = new Regex(@"^wait operator.*\n");
			return (r.Replace(text, ""));
		}

		/// <summary>
		/// Процесс обработки данных.
		/// </summary>
		/// <param name="dt">Обрабатываемый набор реплик.</param>
		/// <param name="checking">Если true, то файлы не подготавливаются.</param>
		public void Process(Data dt, bool checking, out ArrayList badEntries)
		{
			string errorCaption = res.GetString("captionProcess");
			badEntries = new ArrayList();
			Worked = false;
			cmd = new StringBuilder(10000);
			air = new StringBuilder(10000);
			txts = new ArrayList();
			count = 0;
			airEntry = new StringBuilder();
			logRecords = new ArrayList();

			// Получить путь к входному файлу
			FileInfo inputFile = new FileInfo(dt.GetFileName());
			// The trailing backslash lets file names be appended directly to build paths.
			basePath = inputFile.DirectoryName + "\\";
			string entryName;
			if (inputFile.Extension.Length > 0)
			{
				// Strips the extension, e.g. "show.dat" gives "show", which names the .cmd and
				// .air outputs.
				entryName = inputFile.Name.Substring(0,
					inputFile.Name.Length - inputFile.Extension.Length);
			}
			else
			{
				entryName = inputFile.Name;
			}

			// Формирует начальную строку AIR.
			Template _templateBegin = new Template();
			if (Config.Begin.Length > 0)
			{
				_templateBegin.FileName = Config.Begin;
				air.Append(RemoveWaitOperator(_templateBegin.GetText()));
			}
			// Формирует рабочую строку AIR.
			_templateWork = new Template();
			_templateWork.FileName = Config.Work;
			// Начинается цикл по записям, в каждой записи есть несколько текстов.
			count = 0;
			// Цикл по репликам
			while (count < dt.Records.Length)
			{
				// Reuses one builder for every record, reset to a fresh copy of the Work template
				// each time.
				airEntry.Remove(0, airEntry.Length); // loose contents
				airEntry.Append(_templateWork.GetText());
				int i;
				for (i = 0; i < dt.Records[count].Movies.Length; i++)
				{
					if (!ProcessMovieEntry(dt.Records[count].Movies[i], i))
					{
						break;
					}
				}
				// Stopping before the end means a helper returned false. The record is then listed
				// as bad and its text is not added to the AIR output.
				if (i < dt.Records[count].Movies.Length)
				{
					badEntries.Add(count);
				}
				else
				{
					// Цикл по текстам
					for (i = 0; i < dt.Records[count].Texts.Length; i++)
					{
						if (!ProcessTextEntry(dt.Records[count].Texts[i], i, checking))
						{
							break;
						}
					}
					if (i < dt.Records[count].Texts.Length)
					{
						badEntries.Add(count);
					}
					else
					{
						Worked = true;
						air.Append(RemoveWaitOperator(airEntry.ToString()));
					}
				}
				count++;
			}
			if (Config.End.Length > 0)
			{
				// Reuses the Begin template object to read the End file.
				_templateBegin.FileName = Config.End;
				air.Append(RemoveWaitOperator(_templateBegin.GetText()));
			}

			// После цикла производится запуск FrW Title и запись результата
			StreamWriter fw;
			string cmdFile = basePath + entryName + CMD_EXTENSION;
			if (!checking)
			{
				fw = new StreamWriter(cmdFile, false, Encoding.Default);
				fw.Write(cmd);
				fw.Close();
				// Running FrWTitle
				try
				{
					System.Diagnostics.Process proc = new System.Diagnostics.Process();
					proc.StartInfo.FileName = Config.FrwTitle;
					// Passes the command file path quoted and prefixed with "@".
					proc.StartInfo.Arguments = "@\"" + cmdFile + "\"";
					proc.Start();
					// Waiting keeps the deletion below from removing files the program still
					// needs.
					proc.WaitForExit();
				}
				catch (Exception e)
				{
					// A failed start is only reported, so cleanup and the .air write still happen.
					Utility.ShowError(e.Message, errorCaption);
				}
				// Удаление ненужных файлов
				txts.Add(cmdFile);
				foreach (string fn in txts)
				{
					try
					{
						File.Delete(fn);
					}
					catch (Exception e)
					{
						Utility.ShowError(e.Message, errorCaption);
					}
				}

				// Записывает результат
				fw = new StreamWriter(basePath + entryName + AIR_EXTENSION, 
					false, Encoding.Default);
				fw.Write(air);
				fw.Close();
			}
		}
	}
}
