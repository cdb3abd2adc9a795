/*
 * Attribute allowed once per property and inherited by overrides; it holds a name set by the
 * constructor and a description that defaults to empty.
 */
using System;

namespace Common.GlobalizedProperties
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple=false, Inherited=true)]
    public class GlobalizedPropertyAttribute : Attribute
    {
        private string m_ResourceName = "";
        private string m_ResourceDescription = "";

		public GlobalizedPropertyAttribute(string name) 
        {
            m_ResourceName = name; 
		}

        public string Name
        {
            get { return m_ResourceName; }
            set { m_ResourceName = value; }
        }

        public string Description
        {
            get { return m_ResourceDescription; }
            set { m_ResourceDescription = value; }
        }

    }

}
