using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms.PropertyGridInternal;
using System.Windows.Forms;

namespace PropTab
{
    public class CustomTab : PropertiesTab
    {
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
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(selectedObject);
			List<PropertyDescriptor> listOfPropertyDescriptors = new List<PropertyDescriptor>();
			
			for(int i = 0; i < properties.Count; i++)
			{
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
				return new System.Drawing.Bitmap(base.Bitmap, new Size(16, 16));
			}
		}

		public static Dictionary<string, string> GetEventHandlerNames(string name, string fileContent)
		{
			Dictionary<string, string> d = FillDictionary();
			Dictionary<string, string> returnDictionary = FillDictionary();

			if(name == "")//unregistered component
                return returnDictionary;

			foreach(KeyValuePair<string, string> kvp in d)
			{
				int eventIndex = fileContent.IndexOf(name + "." + kvp.Key);
				if(eventIndex == -1)
				{
					returnDictionary[kvp.Key] = "";
					continue;
				}
			
				eventIndex = eventIndex + fileContent.Substring(eventIndex).IndexOf("::");
				int bracketIndex = eventIndex + fileContent.Substring(eventIndex).IndexOf(')');

				returnDictionary[kvp.Key] = fileContent.Substring(eventIndex + 2, bracketIndex - (eventIndex + 2));
			}

			return returnDictionary;
		}

		private static Dictionary<string, string> FillDictionary()
		{
			Dictionary<string,string> arrayOfEvents = new Dictionary<string,string>();
            switch (selectedObject.GetType().ToString())
            {
                case "MuiControl.MuiButton":
                    arrayOfEvents.Add("OnClick", "");
                    break;
                case "MuiControl.MuiMemo":
                    arrayOfEvents.Add("OnChange", "");
                    break;
                case "MuiControl.MuiTreeView":
                    arrayOfEvents.Add("OnChange", "");
                    break;
                case "MuiControl.MuiTextBox":
                    arrayOfEvents.Add("OnTextChanged", "");
                    break;
                case "MuiControl.MuiTabControl":
                    arrayOfEvents.Add("OnChange", "");
                    arrayOfEvents.Add("OnChanging", "");
                    break;
                case "MuiControl.MuiDrawGrid":
                    arrayOfEvents.Add("OnCellGetProps", "");
                    arrayOfEvents.Add("OnCellGetLiveValue", "");
                    arrayOfEvents.Add("OnCellGetComboItems", "");
                    break;
                case "MuiControl.MuiDateTimePicker":
                    arrayOfEvents.Add("OnChange", "");
                    break;
                case "MuiControl.MuiSearchEdit":
                    arrayOfEvents.Add("OnChange", "");
                    break;
                case "MuiControl.MuiCheckListBox":
                    arrayOfEvents.Add("OnClick", "");
                    arrayOfEvents.Add("OnClickCheck", "");
                    break;
                case "MuiControl.MuiRadioButton":
                    arrayOfEvents.Add("OnCheckedChanged", "");
                    break;
                case "MuiControl.MuiListBox":
                    arrayOfEvents.Add("OnClick", "");
                    arrayOfEvents.Add("OnSelectedIndexChanged", "");
                    break;
                case "MuiControl.MuiComboBox":
                    arrayOfEvents.Add("OnSelectedIndexChanged", "");
                    arrayOfEvents.Add("OnChange", "");
                    break;
                case "MuiControl.MuiCheckBox":
                    arrayOfEvents.Add("OnCheckedChanged", "");
                    break;
            }
            return arrayOfEvents;
		}
    }
}
