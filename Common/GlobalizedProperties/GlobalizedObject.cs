using System;
using System.ComponentModel;

namespace Common.GlobalizedProperties
{
    /// <summary>
    /// Exposes its properties through GlobalizedPropertyDescriptor wrappers so property grids show
    /// localized names.
    /// </summary>
    public class GlobalizedObject : ICustomTypeDescriptor
    {
        private PropertyDescriptorCollection m_GlobalizedProps;

		public string GetClassName()
		{
			return TypeDescriptor.GetClassName(this, true);
		}

		public AttributeCollection GetAttributes()
		{
			return TypeDescriptor.GetAttributes(this, true);
		}

		public string GetComponentName()
		{
			return TypeDescriptor.GetComponentName(this, true);
		}

		public TypeConverter GetConverter()
		{
			return TypeDescriptor.GetConverter(this, true);
		}

		public EventDescriptor GetDefaultEvent()
		{
			return TypeDescriptor.GetDefaultEvent(this, true);
		}

		public PropertyDescriptor GetDefaultProperty()
		{
			return TypeDescriptor.GetDefaultProperty(this, true);
		}

		public object GetEditor(Type editorBaseType)
		{
			return TypeDescriptor.GetEditor(this, editorBaseType, true);
		}

		public EventDescriptorCollection GetEvents(Attribute[] attributes)
		{
			return TypeDescriptor.GetEvents(this, attributes, true);
		}

		public EventDescriptorCollection GetEvents()
		{
			return TypeDescriptor.GetEvents(this, true);
		}

		public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			// Each filter gets its own list; only the no-argument overload caches its list.
			// Passing true skips this custom descriptor, which prevents infinite recursion
			// back into GetProperties.
			PropertyDescriptorCollection baseProps = TypeDescriptor.GetProperties(this, attributes, true);
			var globalizedProps = new PropertyDescriptorCollection(null);
			foreach (PropertyDescriptor oProp in baseProps)
			{
				// wrap each property descriptor found
				globalizedProps.Add(new GlobalizedPropertyDescriptor(oProp));
			}
			return globalizedProps;
		}

		public PropertyDescriptorCollection GetProperties()
		{
			if (m_GlobalizedProps == null)
			{
				PropertyDescriptorCollection baseProps = TypeDescriptor.GetProperties(this, true);
				m_GlobalizedProps = new PropertyDescriptorCollection(null);
				foreach (PropertyDescriptor oProp in baseProps)
				{
					// wrap each property descriptor found
					m_GlobalizedProps.Add(new GlobalizedPropertyDescriptor(oProp));
				}
			}
			return m_GlobalizedProps;
		}

		/// <summary>
		/// Every property belongs to this object itself.
		/// </summary>
		public object GetPropertyOwner(PropertyDescriptor pd)
		{
			// this is the object that contains our property
			return this;
		}
	}
}
