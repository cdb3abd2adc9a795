/*
 * Property-grid converter for ushort that displays values with ToString. It accepts text only if
 * it parses to 1 through 65535; zero, negatives, overflow or non-numbers throw an exception. Input
 * that is not a string goes to the base UInt16Converter, even though CanConvertFrom accepts every
 * source type.
 */
using System;
using System.ComponentModel;
using System.Globalization;
 
namespace Common.PropertyGridClasses
{
	public class UInt16TypeConverter : UInt16Converter
	{
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
		{
			return value.ToString();
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return true;
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value is string)
			{
				ushort result;
				if (!ushort.TryParse(value.ToString(), out result) || result == 0)
					throw new Exception(string.Format("Значение должно быть целым числом больше нуля и меньше {0}.", ushort.MaxValue));
				return result;
			}
			return base.ConvertFrom(context, culture, value);
		}
	}
}
