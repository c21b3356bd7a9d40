/*
 * Marks a property with a boolean display flag, which stays readable and settable after
 * construction.
 */
using System;

namespace PropTab
{
	[AttributeUsageAttribute(AttributeTargets.Property)]
	public class CustomTabDisplayAttribute : Attribute
	{
		private bool display;
		
		public CustomTabDisplayAttribute(bool display)
		{
			this.display = display;
		}
		public bool Display
		{
			get
			{
				return display;
			}
			set
			{
				display = value;
			}
		}
	}
}
