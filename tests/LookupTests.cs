/*
 * Tests for the CustomizationSection lookups: getters by element ID return only elements of their
 * own kind, and the factory methods register the elements they create. The factory methods also
 * pick parents and pop numbers, and EnsureMenuHasDefaults fills in only what is missing. Each test
 * builds a fresh section and attaches elements through constructors that take a parent from that
 * section, then queries them. Round trips save into a new folder from FileTests.NewFolder and
 * reload through the file-name constructor, which checks what survives the file.
 */
using System;
using System.Linq;
using Xunit;
using Autodesk.AutoCAD.Customization;

namespace Customization.Tests
{
	public class LookupTests
	{
		[Fact]
		public void GettersFindTheElementOfTheirKindOnly()
		{
			var cs = new CustomizationSection();
			var mg = cs.MenuGroup;
			var macro = new MenuMacro(new MacroGroup("G", mg), "Line", "^C^C_line", null);
			var tb = new Toolbar("Draw", mg);
			var toolPanel = new ToolPanel("Panel", mg);
			var button = new ToolbarButton(tb, macro, -1);
			var flyout = new ToolbarFlyout(tb, tb, false, -1);
			var pop = new PopMenu("File", null, "F", mg);
			var item = new PopMenuItem(macro, "Line", pop, -1);
			var qat = new QuickAccessToolbar("Q", mg);
			var panel = new Panel("P", new PanelSet("S", mg));
			var ws = new Workspace(cs) { Name = "W" };
			// Each tuple holds a getter, an element it must find, and an element of another kind
			// that it must reject; for example, getMenuObj returns the pop menu but null for the
			// workspace.
			var getters = new (Func<string, object>, CustomizationElement, CustomizationElement)[] {
				(cs.getMenuMacro, macro, tb), (cs.getMenuObj, pop, ws), (cs.getPopMenu, pop, item),
				(cs.getPopMenuItemBase, item, pop), (cs.getToolbar, tb, toolPanel), (cs.getQuickAccessToolbar, qat, tb),
				(cs.getToolbarButton, button, flyout), (cs.getToolbarFlyout, flyout, button), (cs.getPanel, panel, tb),
				(cs.getWorkspace, ws, pop) };
			foreach (var (get, element, other) in getters)
			{
				Assert.Same(element, get(element.ElementID));
				Assert.Null(get("ID_UNKNOWN"));
				// The other element is registered in the same section, so a null result here shows
				// the getter filters by kind and not just by whether the ID exists.
				Assert.Null(get(other.ElementID));
			}

			// The getter returns the inner Macro of the MenuMacro that the button refers to, and
			// null for a button built with a null macro.
			Assert.Same(macro.Macro, cs.getMacroForToolbarButton(button));
			Assert.Null(cs.getMacroForToolbarButton(new ToolbarButton(tb, null, -1)));
			var over = new TemporaryOverride(mg, (MenuMacro)null, macro);
			var click = new DoubleClickAction(mg, null, "LINE", null, macro, -1);
			// Referrers come back in this order: pop menu item, toolbar button, temporary override
			// (which holds the macro as its second macro), then the Command of the double-click
			// action rather than the action itself.
			Assert.Equal(new object[] { item, button, over, click.Command }, cs.getListRefMacro(macro.ElementID).ToArray());
			// An ID that names no macro gives an empty sequence, not null.
			Assert.Empty(cs.getListRefMacro(tb.ElementID));
			Assert.Empty(cs.getListRefMacro("ID_UNKNOWN"));
		}

		[Fact]
		public void CreatedElementsAreFoundByUid()
		{
			var cs = new CustomizationSection();
			var mm = cs.CreateNewMenuMacro();
			Assert.Same(mm, cs.getMenuMacro(mm.ElementID));
			// A fresh section has one macro group, and new macros go into it.
			Assert.Same(cs.MenuGroup.MacroGroups[0], mm.Parent);
			Assert.NotNull(mm.Macro);
			((MacroGroup)mm.Parent).DefaultGroup = false;
			// Once the first group's DefaultGroup flag is cleared, the next created macro goes to
			// this new default group, so the flag and not the position picks the parent.
			var def = new MacroGroup("Default", true, cs.MenuGroup);
			Assert.Same(def, cs.CreateNewMenuMacro().Parent);

			// The first two pop menus take POP1 and POP2, while the shortcut menu is numbered from
			// POP500.
			PopMenu pop = cs.CreatePopMenu(true), pop2 = cs.CreatePopMenu(false), shortcut = cs.CreateShortcutMenu();
			foreach (var (pm, alias) in new[] { (pop, "POP1"), (pop2, "POP2"), (shortcut, "POP500") })
			{
				Assert.Same(pm, cs.getPopMenu(pm.ElementID));
				Assert.Equal(alias, pm.Aliases[0]);
			}
			Assert.Equal(new[] { pop, pop2, shortcut }, cs.MenuGroup.PopMenus.Cast<PopMenu>());
			Assert.True(pop.IsUserCreated && !pop2.IsUserCreated && shortcut.IsShortcutMenu);

			var group = new ButtonGroup("B", false, cs.MenuGroup);
			ButtonItem b0 = new ButtonItem(group, mm), b1 = new ButtonItem(group, mm);
			// Blanking keeps the item in its slot at index 1 and points its RefID at a macro whose
			// command is empty.
			cs.BlankButtonItem(b1);
			Assert.Same(b1, group.ButtonItems[1]);
			var blank = cs.getMenuMacro(b1.RefID);
			Assert.Equal("", blank.Macro.Command);
			cs.BlankButtonItem(b0);
			// Blanking a second button item reuses the same blank macro.
			Assert.Equal(b1.RefID, b0.RefID);
			var screen = new ScreenMenuItem(new ScreenMenu(cs.MenuGroup, "S"), mm);
			var tablet = new TabletMenuItem(new TabletMenu(cs.MenuGroup), mm);
			cs.BlankScreenMenuItem(screen);
			cs.BlankTabletMenuItem(tablet);
			// Four distinct macros result, so blanking a screen item and a tablet item each give a
			// blank macro separate from the button one.
			Assert.Equal(4, new[] { mm, blank, cs.getMenuMacro(screen.RefID), cs.getMenuMacro(tablet.RefID) }.Distinct().Count(m => m != null));

			cs.SaveAs(System.IO.Path.Combine(FileTests.NewFolder(), "created.cui"));
			var back = new CustomizationSection(cs.CUIFileName);
			Assert.Equal(shortcut.Aliases[0], back.getPopMenu(shortcut.ElementID).Aliases[0]);
			Assert.Equal(blank.ElementID, ((ButtonItem)back.LookupElement(b0.ElementID)).RefID);
			// A section just read from file needs no MNR rebuild; adding a shortcut menu or
			// removing a pop menu sets the flag.
			Assert.False(back.MNRRebuildRequired);
			back.CreateShortcutMenu();
			Assert.True(back.MNRRebuildRequired);
			var again = new CustomizationSection(cs.CUIFileName);
			again.MenuGroup.PopMenus.Remove(again.getPopMenu(shortcut.ElementID));
			Assert.True(again.MNRRebuildRequired);
		}

		[Fact]
		public void EnsureMenuHasDefaultsFillsOnlyWhatIsMissing()
		{
			var cs = new CustomizationSection();
			var config = cs.HeaderSection.CommonConfiguration;
			// CommonItems is set to null to check that EnsureMenuHasDefaults creates it again.
			config.CommonItems = null;
			cs.EnsureMenuHasDefaults();
			Assert.Equal(CustWrap.DefaultMenuGroupName, cs.MenuGroup.Name);
			var group = (MacroGroup)Assert.Single(cs.MenuGroup.MacroGroups);
			Assert.True(group.DefaultGroup);
			Assert.Equal(CustWrap.DefaultMenuGroupName, group.Name);
			Assert.NotNull(config.CommonItems);

			// This section already has a named menu group and its own macro group. After a save
			// and reload, EnsureMenuHasDefaults must leave every part untouched and must not mark
			// the group modified.
			var full = new CustomizationSection();
			full.MenuGroup.Name = "MINE";
			new MacroGroup("Mine", full.MenuGroup);
			full.SaveAs(System.IO.Path.Combine(FileTests.NewFolder(), "full.cui"));
			full = new CustomizationSection(full.CUIFileName);
			var items = full.HeaderSection.CommonConfiguration.CommonItems;
			full.EnsureMenuHasDefaults();
			Assert.Equal("MINE", full.MenuGroup.Name);
			Assert.Equal("Mine", ((MacroGroup)Assert.Single(full.MenuGroup.MacroGroups)).Name);
			Assert.Same(items, full.HeaderSection.CommonConfiguration.CommonItems);
			Assert.False(full.MenuGroup.IsModified);
		}
	}
}
