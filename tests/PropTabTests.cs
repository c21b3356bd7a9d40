/*
 * Tests CustomTab, the property-grid tab listing MUI events, with its static selectedObject set to
 * a TestControl.
 */
using System.ComponentModel;
using System.Linq;
using PropTab;
using Xunit;

namespace Tests
{
    public class PropTabTests
    {
        [Fact]
        public void CustomTabListsOnlyTheEventsOfTheSelectedObject()
        {
            CustomTab.selectedObject = new TestControl();
            var tab = new CustomTab();
            // The listed events come from the static selectedObject, not from the plain object
            // passed as the component.
            var names = tab.GetProperties(null, new object(), null).Cast<PropertyDescriptor>().Select(p => p.Name);
            Assert.Equal(new[] { "OnClick" }, names);
            Assert.Equal("MUI Events", tab.TabName);
            Assert.Equal(16, tab.Bitmap.Width);
        }

        [Fact]
        public void CanExtendAcceptsTestControlAndRejectsOthers()
        {
            var tab = new CustomTab();
            Assert.True(tab.CanExtend(new TestControl()));
            Assert.False(tab.CanExtend(new object()));
            // A string naming a MUI control type is still rejected.
            Assert.False(tab.CanExtend("MuiControl.MuiButton"));
        }
    }
}
