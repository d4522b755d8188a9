/*
 * Expandable converter that defers all conversion to its base; PropertyNode assigns it to rows
 * with child nodes.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace GAMDiskVerifier
{
	internal class SetConverter : ExpandableObjectConverter
	{
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
		{
			return base.ConvertTo(context, culture, value, destType);
		}
	}
}
