using System.Collections.Specialized;
using Xunit;

namespace Autodesk.AutoCAD.Customization.Tests
{
	public class ObjectModelTests
	{
		[Fact]
		public void NewElementsJoinTheirParentsAndTheUidTable()
		{
			var cs = new CustomizationSection();
			Assert.NotNull(cs.MenuGroup);
			Assert.NotNull(cs.Workspaces);
			Assert.NotNull(cs.CuiFileVersion);
			var mg = new MacroGroup("Group", cs.MenuGroup);
			var macro = new MenuMacro(mg, "Line", "^C^C_line", "tag");
			var tb = new Toolbar("Draw", cs.MenuGroup);
			var button = new ToolbarButton(tb, macro, -1);
			var pop = new PopMenu("File", null, "F", cs.MenuGroup);
			var item = new PopMenuItem(macro, "Line", pop, -1);
			Assert.Same(mg, cs.MenuGroup.MacroGroups[0]);
			Assert.Same(macro, mg.MenuMacros[0]);
			Assert.Same(button, tb.ToolbarItems[0]);
			Assert.Same(item, pop.PopMenuItems[0]);
			foreach (CustomizationElement e in new CustomizationElement[] { macro, tb, button, pop, item })
				Assert.Same(e, cs.LookupElement(e.ElementID));
			Assert.Equal("Line", macro.Macro.Name);
			Assert.Equal(macro.ElementID, button.RefID);
		}
	}
}
