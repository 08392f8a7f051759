using System;
using System.IO;
using LogotypeLib;

namespace MELVETROTitleCommon.TitleProperties
{
	/// <summary>
	/// A property holding a file name. In a file it is stored relative to the folder of
	/// DestinationFileName when it lies in that folder, and read back against that folder.
	/// </summary>
	public class TitlePropertySpecFileName : TitlePropertySpec
	{
		private static string _destinationFileName = string.Empty;

		/// <summary>
		/// The file being written or read; empty when none (relative names then stay as they are).
		/// </summary>
		public static string DestinationFileName
		{
			get { return _destinationFileName; }
			set { _destinationFileName = value != null ? value : string.Empty; }
		}

		internal TitlePropertySpecFileName(TitleRegionBase region, MELVETROPropertyInfo info)
			: base(region, info, typeof(string))
		{
		}

		private static string DestinationFolder()
		{
			return Path.GetDirectoryName(_destinationFileName) + Path.DirectorySeparatorChar;
		}

		protected override string ValueToText(object value)
		{
			string fileName = value as string;
			if (fileName == null)
				return string.Empty;
			if (_destinationFileName != string.Empty)
			{
				string folder = DestinationFolder();
				if (fileName.StartsWith(folder, StringComparison.OrdinalIgnoreCase))
					return fileName.Substring(folder.Length);
			}
			return fileName;
		}

		protected override object TextToValue(string text)
		{
			if (text == null)
				text = string.Empty;
			if (text != string.Empty && _destinationFileName != string.Empty)
			{
				string root = Path.GetPathRoot(text);
				if (root == null || root == string.Empty)
					text = DestinationFolder() + text;
			}
			return text;
		}
	}
}
