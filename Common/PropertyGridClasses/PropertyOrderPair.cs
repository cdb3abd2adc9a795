/*
 * Pairs a property name with its order so that PropertySorter can sort them.
 */
using System;
 
namespace Common.PropertyGridClasses
{
	public class PropertyOrderPair : IComparable
	{
		private readonly int _order;
		private readonly string _name;

		public string Name
		{
			get
			{
				return _name;
			}
		}

		public PropertyOrderPair(string name, int order)
		{
			_order = order;
			_name = name;
		}

		/// <summary>
		/// Lower order sorts first, and equal orders fall back to a culture-sensitive name
		/// comparison: (B,1) comes before (A,2), and (A,0) before (B,0).
		/// </summary>
		public int CompareTo(object obj)
		{
			int order = ((PropertyOrderPair)obj)._order;
			if (order == _order)
			{
				string paramName = ((PropertyOrderPair)obj)._name;
				return string.Compare(_name, paramName);
			}
			return order > _order ? -1 : 1;
		}
	}
}
