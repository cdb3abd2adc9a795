/*
 * Wraps an existing property descriptor so that its category, display name and description are
 * looked up through LanguageManager, while value access, type information, reset and serialization
 * pass straight to the wrapped descriptor. Lookups run on every read, so a language change is seen
 * by the next read. In each lookup the base text is the second argument, and a null result falls
 * back to that base text.
 */
using System.ComponentModel;

namespace Common.GlobalizedProperties
{
    public class GlobalizedPropertyDescriptor : PropertyDescriptor
    {
        private readonly PropertyDescriptor m_BasePropertyDescriptor;
        
        /// <summary>
        /// These fields only hold the last text each getter returned and are not read anywhere
        /// else.
        /// </summary>
        private string m_LocalizedName = "";
		private string m_LocalizedDescription = "";
		private string m_LocalizedCategory = "";

        /// <summary>
        /// The base constructor takes the wrapped descriptor's name and attributes; the wrapped
        /// instance is kept for all delegation.
        /// </summary>
        public GlobalizedPropertyDescriptor(PropertyDescriptor basePropertyDescriptor) : base(basePropertyDescriptor)
		{
            m_BasePropertyDescriptor = basePropertyDescriptor;
		}

		public override bool CanResetValue(object component)
		{
            return m_BasePropertyDescriptor.CanResetValue(component);
		}

		public override System.Type ComponentType
		{
            get { return m_BasePropertyDescriptor.ComponentType; }
		}

		public override string Category
		{
			get 
			{
                // The category text itself serves as its own lookup key.
                var category = LanguageManager.GetValue(m_BasePropertyDescriptor.Category, m_BasePropertyDescriptor.Category);
                m_LocalizedCategory = category ?? m_BasePropertyDescriptor.Category;
				return m_LocalizedCategory;
			}
		}

		public override string DisplayName
		{
			get 
			{
                // For a property named Size the key is "Size.DisplayName", and the description
                // uses "Size.Description".
                var displayName = LanguageManager.GetValue(string.Format("{0}.DisplayName", Name), m_BasePropertyDescriptor.DisplayName);
                m_LocalizedName = displayName ?? m_BasePropertyDescriptor.DisplayName;
				return m_LocalizedName;
			}
		}

		public override string Description
		{
			get 
			{
                var description = LanguageManager.GetValue(string.Format("{0}.Description", Name), m_BasePropertyDescriptor.Description);
                m_LocalizedDescription = description ?? m_BasePropertyDescriptor.Description;
				return m_LocalizedDescription;
			}
		}

		public override object GetValue(object component)
		{
            return m_BasePropertyDescriptor.GetValue(component);
		}

		public override bool IsReadOnly
		{
            get { return m_BasePropertyDescriptor.IsReadOnly; }
		}

		public override string Name
		{
            get { return m_BasePropertyDescriptor.Name; }
		}

		public override System.Type PropertyType
		{
            get { return m_BasePropertyDescriptor.PropertyType; }
		}

		public override void ResetValue(object component)
		{
            m_BasePropertyDescriptor.ResetValue(component);
		}

		public override bool ShouldSerializeValue(object component)
		{
            return m_BasePropertyDescriptor.ShouldSerializeValue(component);
		}

		public override void SetValue(object component, object value)
		{
            m_BasePropertyDescriptor.SetValue(component, value);
		}
	}
}
