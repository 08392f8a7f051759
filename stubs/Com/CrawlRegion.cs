// Stand-in for a title region component, the text crawl (a COM class with LogotypeLib's
// interfaces, created by CLSID). It draws nothing; it keeps its design values, properties, task,
// play state and transparency as the title-object library sets and reads them.
//
// Task files: a task is a text file whose lines crawl through the region one after another, one
// space apart, Speed pixels a frame, every character 16 pixels wide. The task lasts until its last
// character has left the region: (16 * characters + region width) / Speed frames, rounded up.
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using LogotypeLib;
using MELVETROTitleCommon;

namespace ComStandIns
{
	[ComVisible(true), ClassInterface(ClassInterfaceType.None)]
	public class CrawlRegion : ISLTMTitleDesign, IVelvaRo2, ISLTMTitleCommonAlpha
	{
		public static readonly Guid Clsid = new Guid("3f1d6c52-9e0a-4b7b-8d21-5c4e0a9b7f13");

		private const int CharWidth = 16;
		private const int FileNameId = 0, SpeedId = 1, VersionId = 2;
		private static readonly string[] PropertyNames = { TitleRegionBase.strTaskNode, "Speed", "Version" };

		private ISLTMTitleCallback _callback;
		private string _name = "Crawl";
		private int _zOrder, _zOrderBase;
		private tagSIZE _targetSize;
		private tagRECT _rect = new tagRECT { left = 0, top = 512, right = 720, bottom = 576 };
		private string _task = "";
		private int _speed = 4;
		private MELVETRORunTimeStatus _status = MELVETRORunTimeStatus.eNone;
		private int _frameRate, _length, _alpha = 255;
		private bool _loop;
		private readonly Stopwatch _played = new Stopwatch();

		#region ISLTMTitleDesign
		public void Init(tagSIZE gridSize, ISLTMTitleCallback callback, int designMode)
		{
			_callback = callback;
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		public string Description
		{
			get { return "Text crawl"; }
		}

		public int zOrder
		{
			get { return _zOrder; }
		}

		public int zOrderBase
		{
			get { return _zOrderBase; }
			set { _zOrderBase = value; }
		}

		public int AlignToGrid
		{
			get { return 1; }
		}

		public tagSIZE TargetSize
		{
			get { return _targetSize; }
			set { _targetSize = value; }
		}

		public tagRECT Rect
		{
			get { return _rect; }
			set { _rect = value; }
		}

		public tagPOINT Location
		{
			get { return new tagPOINT { x = _rect.left, y = _rect.top }; }
			set { _rect = new tagRECT { left = value.x, top = value.y, right = value.x + Size.cx, bottom = value.y + Size.cy }; }
		}

		public tagSIZE Size
		{
			get { return new tagSIZE { cx = _rect.right - _rect.left, cy = _rect.bottom - _rect.top }; }
			set { _rect.right = _rect.left + value.cx; _rect.bottom = _rect.top + value.cy; }
		}

		public int PropertyCount
		{
			get { return PropertyNames.Length; }
		}

		public MELVETROPropertyInfo GetPropertyInfo(int index)
		{
			MELVETROPropertyInfo info = new MELVETROPropertyInfo();
			info.id = index;
			info.name = PropertyNames[index];
			info.category = "Crawl";
			info.description = index == FileNameId ? "The task: a text file." : index == SpeedId ? "Pixels a frame." : "Component version.";
			info.readOnly = index == VersionId ? 1 : 0;
			info.fileName = index == FileNameId ? 1 : 0;
			return info;
		}

		public object GetPropertyValue(int id)
		{
			if (id == FileNameId)
				return _task;
			return id == SpeedId ? (object)_speed : "1.0";
		}

		public void SetPropertyValue(int id, object value)
		{
			if (id == FileNameId)
				_task = value as string ?? "";
			else if (id == SpeedId && Convert.ToInt32(value) > 0)
				_speed = Convert.ToInt32(value);
			else
				throw new ArgumentException(PropertyNames[id] + ": the value cannot be set.");
			_callback.OnPropertyValueChanged(id);
		}
		#endregion

		#region IVelvaRo2
		/// <summary>A zOrder of 0 keeps the one given before.</summary>
		public void Init(object target, object resHolder, int zOrder, int frameRate)
		{
			if (zOrder != 0)
				_zOrder = zOrder;
			_frameRate = frameRate;
			_status = MELVETRORunTimeStatus.eStopped;
		}

		public void Uninit()
		{
			_played.Reset();
			_status = MELVETRORunTimeStatus.eNone;
		}

		public int Status
		{
			get { return (int)_status; }
		}

		/// <summary>Reads the task, so a missing task file fails here.</summary>
		public void Start(int atShot, int tDuration)
		{
			_length = Frames(_task);
			_played.Restart();
			_status = MELVETRORunTimeStatus.eRunning;
		}

		public void Stop(int atShot, int tDuration)
		{
			_played.Reset();
			_status = MELVETRORunTimeStatus.eStopped;
		}

		public void Abort(int tDuration)
		{
			Stop(0, tDuration);
		}

		public string GetFileMask()
		{
			return "Crawl texts (*.txt)|*.txt|All files (*.*)|*.*";
		}

		public void LoadTask(string fileName)
		{
			SetPropertyValue(FileNameId, fileName);
		}

		public string TaskName
		{
			get { return _task; }
		}

		/// <summary>Set with 1 or 0, read as 2 (looped) or 0.</summary>
		public int Loopped
		{
			get { return _loop ? 2 : 0; }
			set { _loop = value != 0; }
		}

		/// <summary>
		/// In frames since Start: a crawl that does not loop gives the frames left and no duration;
		/// a looped one the frames into its current round and the time it has played.
		/// </summary>
		public void GetPlayInfo(out int currTime, out int restTime, out int allDuration, out int loopped)
		{
			currTime = (int)(_played.Elapsed.TotalSeconds * _frameRate);
			restTime = _loop ? currTime % Math.Max(_length, 1) : Math.Max(_length - currTime, 0);
			allDuration = _loop ? currTime : 0;
			loopped = Loopped;
		}

		public void GetTaskInfo(string fileName, out int loop, out int duration)
		{
			loop = 0;
			duration = Frames(fileName);
		}

		/// <summary>
		/// The task's length in frames, by the rule at the top of this file. A file that cannot be
		/// read fails with its error's HRESULT.
		/// </summary>
		private int Frames(string fileName)
		{
			string[] lines = File.ReadAllLines(fileName);
			int characters = Math.Max(lines.Length - 1, 0);
			foreach (string line in lines)
				characters += line.Length;
			return (CharWidth * characters + Size.cx + _speed - 1) / _speed;
		}
		#endregion

		#region ISLTMTitleCommonAlpha
		public int Alpha
		{
			get { return _alpha; }
			set { _alpha = value; }
		}

		public void Interpolate(int tStart, int tDuration, int toAlpha)
		{
			_alpha = toAlpha;
		}
		#endregion
	}
}
