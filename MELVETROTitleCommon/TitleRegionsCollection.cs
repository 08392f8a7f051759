using System;
using System.Collections;

namespace MELVETROTitleCommon
{
	/// <summary>
	/// The regions of a title object, in the order they were added.
	/// </summary>
	public class TitleRegionsCollection : IEnumerable
	{
		private readonly ArrayList _regions = new ArrayList();

		public int Count
		{
			get { return _regions.Count; }
		}

		public TitleRegionBase this[int index]
		{
			get { return (TitleRegionBase)_regions[index]; }
		}

		public int Add(TitleRegionBase region)
		{
			return _regions.Add(region);
		}

		public virtual void Clear()
		{
			_regions.Clear();
		}

		public IEnumerator GetEnumerator()
		{
			return _regions.GetEnumerator();
		}
	}
}
