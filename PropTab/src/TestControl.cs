/*
 * Defines a sample component whose PropertyTab attribute adds CustomTab to the grid while it is
 * selected. It has one event-style string property and one integer property.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PropTab
{
	[PropertyTab(typeof(CustomTab), PropertyTabScope.Component)]
	public class TestControl 
	{
		int yolo;

		public TestControl()
		{
			yolo = 50;
		}
		
		string onClick;
		
		[Browsable(false)]
		[Category("Events")]
		public string OnClick
		{
			get
			{
				return onClick;
			}
			set
			{
                // Only valid C# identifiers such as Button_Click are accepted; a value like 1click
                // throws NotSupportedException and keeps the old value.
                if (System.CodeDom.Compiler.CodeDomProvider.CreateProvider("C#").IsValidIdentifier(value))
                {
				    onClick = value;
                }
                else throw new NotSupportedException();
			}
		}
		
		[CustomTabDisplay(false)]
		public int Yolo
		{
			get
			{
				return yolo;
			}
			set
			{
				yolo = value;
			}
		}
	}
}
