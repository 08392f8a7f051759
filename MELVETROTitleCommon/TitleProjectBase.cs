using System;
using System.Collections;
using System.Drawing;

namespace MELVETROTitleCommon
{
	/// <summary>
	/// The project that owns title objects: it fixes the screen size and frame rate (by its TV
	/// standard), hands out automatic z-order bases and keeps object and region names unique.
	/// </summary>
	public abstract class TitleProjectBase
	{
		/// <summary>Automatic z-order bases are handed out in steps of this size.</summary>
		public const int ZOrderBaseStep = 100;

		/// <summary>The component that hosts regions lacking the design interface.</summary>
		public static readonly Guid CLSID_ExternalWrapper = new Guid("5E0B7C30-8A44-4C1F-B3D2-91E6F0A4C302");

		private const string projectExtension = "title";

		private EStandard _standard;
		private Size _gridSize = new Size(TitleRegionBase.defAlignX, TitleRegionBase.defAlignY);
		private bool _preview = false;
		private int _lastZOrderBase = 0;
		private readonly ArrayList _titleObjects = new ArrayList();
		private readonly TitleLog _titleLog = new TitleLog();

		protected TitleProjectBase(EStandard standard)
		{
			_standard = standard;
		}

		/// <summary>The title objects of the project; names and z-order bases are unique among them.</summary>
		public ArrayList TitleObjects
		{
			get { return _titleObjects; }
		}

		public EStandard Standard
		{
			get { return _standard; }
			set { _standard = value; }
		}

		public Size ScreenSize
		{
			get
			{
				switch (_standard)
				{
					case EStandard.PAL720x576:
						return new Size(720, 576);
					case EStandard.NTSC720x480:
						return new Size(720, 480);
					case EStandard.PALHALF352x576:
						return new Size(352, 576);
					case EStandard.NTSCHALF352x480:
						return new Size(352, 480);
					default:
						return Size.Empty;
				}
			}
		}

		/// <summary>Frames per second: 30 for NTSC, 25 otherwise.</summary>
		public double FrameRate
		{
			get
			{
				if (_standard == EStandard.NTSC720x480 || _standard == EStandard.NTSCHALF352x480)
					return 30;
				return 25;
			}
		}

		public Size GridSize
		{
			get { return _gridSize; }
			set { _gridSize = value; }
		}

		public bool Preview
		{
			get { return _preview; }
			set { _preview = value; }
		}

		public TitleLog TitleLog
		{
			get { return _titleLog; }
		}

		/// <summary>The last automatic z-order base handed out (0 before the first).</summary>
		public int LastZOrderBase
		{
			get { return _lastZOrderBase; }
		}

		/// <summary>
		/// The next free automatic z-order base: one step above the last one, skipping the bases
		/// that objects have set explicitly.
		/// </summary>
		public int GetZOrderBaseAuto()
		{
			do
			{
				_lastZOrderBase += ZOrderBaseStep;
			}
			while (!CheckUniqueZOrder(_lastZOrderBase));
			return _lastZOrderBase;
		}

		/// <summary>True when no object of the project has zOrderBase as its z-order base.</summary>
		public bool CheckUniqueZOrder(int zOrderBase)
		{
			foreach (TitleObjectBase titleObject in _titleObjects)
			{
				if (titleObject.ZOrderBase == zOrderBase)
					return false;
			}
			return true;
		}

		/// <summary>True when no region of the project's objects other than region is named name.</summary>
		public bool IsUniqueName(string name, TitleRegionBase region)
		{
			foreach (TitleObjectBase titleObject in _titleObjects)
			{
				foreach (TitleRegionBase region0 in titleObject.Items)
				{
					if (region0 != region && region0.Name == name)
						return false;
				}
			}
			return true;
		}

		/// <summary>True when no object of the project other than titleObject is named name.</summary>
		public bool IsUniqueObjectName(string name, TitleObjectBase titleObject)
		{
			foreach (TitleObjectBase titleObject0 in _titleObjects)
			{
				if (titleObject0 != titleObject && titleObject0.Name == name)
					return false;
			}
			return true;
		}

		/// <summary>The extension of title project files, without the dot.</summary>
		public static string GetProjectExtension()
		{
			return projectExtension;
		}
	}
}
