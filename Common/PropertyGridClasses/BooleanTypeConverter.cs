/*
 * Shows booleans in a property grid as "Да" or "Нет". Converting back gives true only for exactly
 * "Да", and false for any other string.
 */
using System;
using System.ComponentModel;
using System.Globalization;
 
namespace Common.PropertyGridClasses
{
	public class BooleanTypeConverter : BooleanConverter
	{
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
		{
			return (bool)value ? "Да" : "Нет";
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			return (string)value == "Да";
		}
	}

}
