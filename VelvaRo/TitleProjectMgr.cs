using System;
using System.Runtime.InteropServices;
using MELVETROTitleCommon;

namespace VelvaRo
{
	/// <summary>
	/// Титровой проект времени исполнения: владеет титровыми объектами, которые воспроизводит
	/// хост. Его стандарт задает размер кадра и частоту кадров.
	/// </summary>
	[ComVisible(false)]
	public class TitleProjectMgr : TitleProjectBase
	{
		/// <summary>A PAL (720x576, 25 frames per second) project.</summary>
		public TitleProjectMgr() : this(EStandard.PAL720x576)
		{
		}

		public TitleProjectMgr(EStandard standard) : base(standard)
		{
		}
	}
}
