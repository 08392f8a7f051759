using System;
using ExtendedInterface.Windows.Forms;

namespace MELVETROTitleCommon.TitleProperties
{
	/// <summary>
	/// The properties of a region as a PropertyGrid shows them: values are read from and written
	/// to the region's component through its TitlePropertySpecs.
	/// </summary>
	public class TitlePropertyBag : PropertyBag
	{
		protected override void OnGetValue(PropertySpecEventArgs e)
		{
			e.Value = ((TitlePropertySpec)e.Property).Value;
			base.OnGetValue(e);
		}

		protected override void OnSetValue(PropertySpecEventArgs e)
		{
			((TitlePropertySpec)e.Property).Value = e.Value;
			base.OnSetValue(e);
		}
	}
}
