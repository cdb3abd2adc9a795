using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
 
namespace Common.PropertyGridClasses
{
	/// <summary>
	/// Класс для работы с выпадающим списком из перечисления
	/// </summary>
	[Serializable]
	public class EnumTypeConverter : EnumConverter
	{
		/// <summary>
		/// Enum type used for reflection over its fields.
		/// </summary>
		private readonly Type m_EnumType;
	
		public EnumTypeConverter(Type type) : base(type)
		{
			m_EnumType = type;
		}

		/// <summary>
		/// Only conversion to and from strings is offered. The strings are Description texts or
		/// member names.
		/// </summary>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
		{
			return destType == typeof(String);
		}

		/// <summary>
		/// The value must be a single named member of the enum. Otherwise there is no field name to
		/// look up.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
		{
			// Создание переменной, содержащей информация о поле перечисления
			//
			FieldInfo fi = m_EnumType.GetField(Enum.GetName(m_EnumType, value));

			// Создание переменной, содержащей информация об атрибуте Description конкретного поля перечисления
			//
			var dna = (DescriptionAttribute)Attribute.GetCustomAttribute(fi, typeof(DescriptionAttribute));

			// Если Description существует, то возвращается строка описания
			// иначе - возвращается простой текст поля перечисления
			//
			if (dna != null)
				return dna.Description;
			return value.ToString();
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type srcType)
		{
			return srcType == typeof(String);
		}

		/// <summary>
		/// Description texts are tried first with an exact, case-sensitive match. Then the member
		/// name is tried, and Enum.Parse throws if neither matches.
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// Перебор всех элементов перечисления на совпадение описания и value
			//
			foreach (FieldInfo fi in m_EnumType.GetFields())
			{
				var dna = (DescriptionAttribute)Attribute.GetCustomAttribute(fi, typeof(DescriptionAttribute));
				// If two members share a description, the first declared one wins.
				if ((dna != null) && ((string)value == dna.Description))
					return Enum.Parse(m_EnumType, fi.Name);
			}
			return Enum.Parse(m_EnumType, ((string)value));
		}
	}
}
