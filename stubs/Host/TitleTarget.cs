// Stand-in for the playout host's titling target (its ISLTitleTarget object): a video frame of a
// given size that titles are drawn on.
using SLTOOLKITLib;

namespace HostStandIns
{
	public class TitleTarget : ISLTitleTarget
	{
		private CTargetParams _params;

		public TitleTarget(int width, int height)
		{
			_params.m_DX = width;
			_params.m_DY = height;
		}

		public CTargetParams GetTargetParams()
		{
			return _params;
		}
	}
}
