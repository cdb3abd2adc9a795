/*
 * Gives a property a display position that PropertySorter reads; unmarked properties count as
 * order 0.
 */
using System;
 
namespace Common.PropertyGridClasses
{
	[AttributeUsage(AttributeTargets.Property)]
	public class PropertyOrderAttribute : Attribute
	{
		private readonly int _order;

		public PropertyOrderAttribute(int order)
		{
			_order = order;
		}

		public int Order
		{
			get
			{
				return _order;
			}
		}
	}
}
