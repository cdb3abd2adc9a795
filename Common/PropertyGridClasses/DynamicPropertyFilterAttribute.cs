using System;
 
namespace Common.PropertyGridClasses
{
	/// <summary>
	/// Атрибут, определяющий на каком условии следует показывать это свойство
	/// </summary>
	[Serializable, AttributeUsage(AttributeTargets.Property, Inherited= true)]
	public class DynamicPropertyFilterAttribute : Attribute
	{
		#region ==== Fields ====

		/// <summary>
		/// PropertyName names a sibling property, and ShowOn is the value that sibling must have
		/// for this property to show.
		/// </summary>
		private readonly string m_PropertyName;
		private readonly string m_ShowOn;

		#endregion ==== Fields ====

		#region ==== Properties ====

		public string PropertyName
		{
			get { return m_PropertyName; }
		}

		/// <summary>
		/// The value is kept as a string, so it is compared as text and not as the sibling's own
		/// type.
		/// </summary>
		public string ShowOn
		{
			get { return m_ShowOn; }
		}

		#endregion ==== Properties ====

		#region ==== Constructor ====

		/// <summary>
		/// Устанавливает значения для атрибута DynamicPropertyFilterAttribute
		/// </summary>
		/// <param name="propertyName">Имя свойства, от значения которого зависит видимость этого свойства</param>
		/// <param name="value">Значение, при котором это свойство необходимо отображать</param>
		public DynamicPropertyFilterAttribute(string propertyName, string value)
		{
			// Only one filter per property, since AllowMultiple keeps its default of false.
			m_PropertyName = propertyName;
			m_ShowOn = value;
		}

		#endregion ==== Constructor ====
	}
}
