/*
 * Lets a property grid expand an object and lists its properties by PropertyOrderAttribute value,
 * then by name. Unmarked properties count as 0, so negative orders come before them and positive
 * orders after.
 */
using System;
using System.Collections;
using System.ComponentModel;
 
namespace Common.PropertyGridClasses
{
	public class PropertySorter : ExpandableObjectConverter
	{
		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
		{
			var coll = TypeDescriptor.GetProperties(value, attributes);

			var list = new ArrayList();
			foreach (PropertyDescriptor prop in coll)
			{
				var attribute = prop.Attributes[typeof(PropertyOrderAttribute)];
				if (attribute != null)
				{
					var poa = (PropertyOrderAttribute)attribute;
					list.Add(new PropertyOrderPair(prop.Name, poa.Order));
				}
				else
				{
					list.Add(new PropertyOrderPair(prop.Name, 0));
				}
			}

			list.Sort();

			var orderedNames = new ArrayList();
			foreach (PropertyOrderPair pair in list)
				orderedNames.Add(pair.Name);

			// Sorting by the name array puts the descriptors in exactly that sequence.
			return coll.Sort((string[])orderedNames.ToArray(typeof(string)));
		}
	}
}
