/*
 * Supplies a property-grid tab that lists only the Events-category properties of a control, and
 * reads from source text which handler each of that control's events is bound to. The static
 * selectedObject is shared state. GetProperties and FillDictionary read it instead of their
 * arguments, so it must be set to the control being edited before either runs.
 * GetEventHandlerNames gets its event names from FillDictionary, which picks them by the control's
 * runtime type, and then searches the text for each one's binding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms.PropertyGridInternal;
using System.Windows.Forms;

namespace PropTab
{
    public class CustomTab : PropertiesTab
    {
		/// <summary>
		/// Must be set before the tab is queried; if it is null, FillDictionary throws when it
		/// calls GetType.
		/// </summary>
		public static object selectedObject;
		public static string objectName;
		public static Dictionary<string, string> arrayOfEvents;

        public CustomTab()
        {
        }
		
		public override bool CanExtend(object extendee)
		{
			// the property window's MuiControl.* objects, told by name as FillDictionary does
			return extendee is TestControl || extendee.GetType().ToString().StartsWith("MuiControl.");
		}
		
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object component, Attribute[] attrs)
		{
			// The component argument is ignored, so properties always come from selectedObject,
			// and attrs is not applied as a filter.
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(selectedObject);
			List<PropertyDescriptor> listOfPropertyDescriptors = new List<PropertyDescriptor>();
			
			for(int i = 0; i < properties.Count; i++)
			{
				// Only the category string decides whether a property is kept.
				if(properties[i].Category == "Events")
				{
					listOfPropertyDescriptors.Add(properties[i]);
				}
			}
			
			return new PropertyDescriptorCollection(listOfPropertyDescriptors.ToArray());
		}
		
		public override string TabName
		{
			get
			{
				return "MUI Events";
			}
		}

		public override System.Drawing.Bitmap Bitmap
		{
			get
			{
				// Rescales the base tab image to 16 by 16 pixels and creates a new Bitmap on every
				// read.
				return new System.Drawing.Bitmap(base.Bitmap, new Size(16, 16));
			}
		}

		/// <summary>
		/// Returns one entry for each event that FillDictionary lists for selectedObject, mapped to
		/// the handler name found in fileContent, or to an empty string when no binding is found.
		/// </summary>
		public static Dictionary<string, string> GetEventHandlerNames(string name, string fileContent)
		{
			Dictionary<string, string> events = FillDictionary();
			Dictionary<string, string> returnDictionary = FillDictionary();

			if(name == "")//unregistered component
                return returnDictionary;

			foreach(KeyValuePair<string, string> kvp in events)
			{
				// Word boundaries on both sides stop btn.OnClick from matching inside
				// mybtn.OnClick or btn.OnClickCheck; only the first match is used.
				Match binding = Regex.Match(fileContent, @"\b" + Regex.Escape(name + "." + kvp.Key) + @"\b");
				int eventIndex = binding.Success ? binding.Index : -1;
				if(eventIndex == -1)
				{
					returnDictionary[kvp.Key] = "";
					continue;
				}
			
				// Moves from the match to the first :: after it, then finds the first ) after
				// that. In btn.OnClick += gcnew EventHandler(this, &Form1::Button_Click); the text
				// between them is Button_Click.
				eventIndex = eventIndex + fileContent.Substring(eventIndex).IndexOf("::");
				int bracketIndex = eventIndex + fileContent.Substring(eventIndex).IndexOf(')');

				returnDictionary[kvp.Key] = fileContent.Substring(eventIndex + 2, bracketIndex - (eventIndex + 2));
			}

			return returnDictionary;
		}

		/// <summary>
		/// Maps the full runtime type name of selectedObject to the event names that type exposes,
		/// each with an empty value; a type not listed yields an empty dictionary, so
		/// GetEventHandlerNames then returns no entries.
		/// </summary>
		private static Dictionary<string, string> FillDictionary()
		{
			Dictionary<string,string> events = new Dictionary<string,string>();
            switch (selectedObject.GetType().ToString())
            {
                case "MuiControl.MuiButton":
                    events.Add("OnClick", "");
                    break;
                case "MuiControl.MuiMemo":
                    events.Add("OnChange", "");
                    break;
                case "MuiControl.MuiTreeView":
                    events.Add("OnChange", "");
                    break;
                case "MuiControl.MuiTextBox":
                    events.Add("OnTextChanged", "");
                    break;
                case "MuiControl.MuiTabControl":
                    events.Add("OnChange", "");
                    events.Add("OnChanging", "");
                    break;
                case "MuiControl.MuiDrawGrid":
                    events.Add("OnCellGetProps", "");
                    events.Add("OnCellGetLiveValue", "");
                    events.Add("OnCellGetComboItems", "");
                    break;
                case "MuiControl.MuiDateTimePicker":
                    events.Add("OnChange", "");
                    break;
                case "MuiControl.MuiSearchEdit":
                    events.Add("OnChange", "");
                    break;
                case "MuiControl.MuiCheckListBox":
                    events.Add("OnClick", "");
                    events.Add("OnClickCheck", "");
                    break;
                case "MuiControl.MuiRadioButton":
                    events.Add("OnCheckedChanged", "");
                    break;
                case "MuiControl.MuiListBox":
                    events.Add("OnClick", "");
                    events.Add("OnSelectedIndexChanged", "");
                    break;
                case "MuiControl.MuiComboBox":
                    events.Add("OnSelectedIndexChanged", "");
                    events.Add("OnChange", "");
                    break;
                case "MuiControl.MuiCheckBox":
                    events.Add("OnCheckedChanged", "");
                    break;
            }
            return events;
		}
    }
}
