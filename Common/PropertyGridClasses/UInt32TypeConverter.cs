/*
 * Property-grid converter for uint, built like UInt16TypeConverter. Display uses ToString, and
 * text input must parse and be non-zero or an exception is thrown. Input that is not a string is
 * passed to the base UInt32Converter, although CanConvertFrom reports every source type as
 * convertible.
 */
using System;
using System.ComponentModel;
using System.Globalization;
 
namespace Common.PropertyGridClasses
{
	/// <summary>
	/// Input is parsed as uint, so the accepted range is 1 to 4294967295.
	/// </summary>
	public class UInt32TypeConverter : UInt32Converter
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
				uint result;
				if (!uint.TryParse(value.ToString(), out result) || result == 0)
					throw new Exception("Значение должно быть целым числом больше нуля.");
				return result;
			}
			return base.ConvertFrom(context, culture, value);
		}
	}
}
