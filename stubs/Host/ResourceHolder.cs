// Stand-in for the playout host's resource holder (its ISLResourceHolder object): holds no
// resources.
using SLTOOLKITLib;

namespace HostStandIns
{
	public class ResourceHolder : ISLResourceHolder
	{
	}
}
