/*
 * Tests for the object model. Constructing an element attaches it to its parent collection and to
 * the section's ElementID table. Edits set the modified flags, and a BeginUpdate/EndUpdate pair
 * batches them. Clone, Replace and Remove handle IDs and clear references, pop numbers are
 * allocated in order, change events fire, and the comparers ignore case.
 * CustomizationSection.IsParsing is a static flag shared by every section. Tests that set it reset
 * it in a finally block; otherwise sections built later in the same process would keep their flags
 * clear.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Xunit;
using Autodesk.AutoCAD.Customization;

namespace Customization.Tests
{
	public class ObjectModelTests
	{
		/// <summary>
		/// Builds a fresh section with one macro group holding a macro named Line, and hands that
		/// macro back through the out parameter.
		/// </summary>
		private static CustomizationSection NewSection(out MenuMacro macro)
		{
			var cs = new CustomizationSection();
			macro = new MenuMacro(new MacroGroup("Group", cs.MenuGroup), "Line", "^C^C_line", "tag");
			return cs;
		}

		[Fact]
		public void NewElementsJoinTheirParentsAndTheUidTable()
		{
			MenuMacro macro;
			var cs = NewSection(out macro);
			Assert.NotNull(cs.Workspaces);
			Assert.NotNull(cs.CuiFileVersion);
			var mg = cs.MenuGroup;
			var tb = new Toolbar("Draw", mg);
			var pop = new PopMenu("File", null, "F", mg);
			var image = new ImageMenu(mg, "Images");
			var screen = new ScreenMenu(mg, "Screen");
			var tablet = new TabletMenu(mg);
			var buttons = new ButtonGroup("Mouse", false, mg);
			var panel = new ToolPanel("Panel", mg);
			var qat = new QuickAccessToolbar("Quick", mg);
			var ribbonPanel = new RibbonPanelSource("Home", mg.RibbonRoot);
			var tab = new RibbonTabSource("HomeTab", mg.RibbonRoot);
			var objectType = new ObjectType(mg, null, "LINE", true, false);
			// One element of each kind, each built with its parent. The loop checks that each is
			// found by ID and sits in its OwningCollection. Index 19 is the DoubleClickAction, and
			// the last entry is the PanelSet used just below.
			var elements = new CustomizationElement[] { macro, tb, new ToolbarButton(tb, macro, -1), new ToolbarFlyout(tb, tb, true, -1),
				new ToolbarControl(tb, "Layer", -1), pop, new PopMenuItem(macro, "Line", pop, -1), image, new ImageMenuItem(image, macro),
				screen, new ScreenMenuItem(screen, macro), tablet, new TabletMenuItem(tablet, macro), buttons, new ButtonItem(buttons, macro),
				panel, qat, new MenuAccelerator(macro, mg), new TemporaryOverride(mg, macro), new DoubleClickAction(mg, "ID_Dbl", "LINE", "p", macro),
				objectType, new ObjectProperty(objectType, "Color"), ribbonPanel, tab, new RibbonPanelSourceReference(tab),
				new RibbonRow(ribbonPanel), new PanelSet("Set", mg) };
			var panel2 = new Panel("P", (PanelSet)elements[^1]);
			Assert.Same(panel2, cs.LookupElement(panel2.ElementID));
			Assert.Same(panel2, ((PanelSet)elements[^1]).Panels[0]);
			foreach (CustomizationElement e in elements)
			{
				Assert.Same(e, cs.LookupElement(e.ElementID));
				Assert.True(e.OwningCollection.Contains(e));
			}
			// The HashSet keeps only distinct IDs, so equal counts show that no two new elements
			// share an ID.
			Assert.Equal(elements.Length, new HashSet<string>(System.Linq.Enumerable.Select(elements, e => e.ElementID)).Count);
			Assert.Same(elements[^1], mg.PanelSets[0]);
			// Constructing a DoubleClickCmd with an action installs it as that action's Command.
			var command = new DoubleClickCmd((DoubleClickAction)elements[19]);
			Assert.Same(command, ((DoubleClickAction)elements[19]).Command);
			Assert.Equal("Line", macro.Macro.Name);
			// A button stores the macro's ElementID as its RefID; lookups and reference clearing
			// go through that link.
			Assert.Equal(macro.ElementID, ((ToolbarButton)elements[2]).RefID);
			// The image menu already holds one item, so this one is appended at index 1, and the
			// third argument becomes its Size.
			var sized = new ImageMenuItem(image, macro, 0);
			Assert.Same(sized, image.MenuItems[1]);
			Assert.Equal(0, sized.Size);
		}

		[Fact]
		public void ChangesReachTheModifiedFlagsOutsideParsingOnly()
		{
			MenuMacro macro;
			var cs = NewSection(out macro);
			var ws = new Workspace(cs) { Name = "Drafting" };
			var tb = new Toolbar("Draw", cs.MenuGroup);
			var wsTb = new WorkspaceToolbar(ws, tb.ElementID, "MAIN");
			// Outside parsing, creating the workspace marks the header section modified, and
			// adding the toolbar marks the menu group.
			Assert.True(cs.HeaderSectionIsModified);
			Assert.True(cs.MenuGroup.IsModified);
			// While IsParsing is true, new elements and edits leave every flag clear; the finally
			// block restores the static flag whatever happens.
			CustomizationSection.IsParsing = true;
			try
			{
				cs = NewSection(out macro);
				ws = new Workspace(cs) { Name = "Drafting" };
				macro.Macro.Command = "^C^C_circle";
				new Toolbar("Parsed", cs.MenuGroup);
			}
			finally
			{
				CustomizationSection.IsParsing = false;
			}
			Assert.False(cs.HeaderSectionIsModified);
			Assert.False(cs.WorkspacesAreModified);
			Assert.False(cs.MenuGroup.IsModified);
			// After parsing ends, edits mark the owners again: a workspace note marks the
			// workspaces, and a macro command marks the menu group.
			ws.Note = "changed";
			Assert.True(cs.WorkspacesAreModified);
			macro.Macro.Command = "^C^C_arc";
			Assert.True(cs.MenuGroup.IsModified);
			int fired = 0;
			cs.Modified += (o, e) => fired++;
			// SetIsModified raises the Modified event exactly once per call.
			cs.SetIsModified();
			Assert.Equal(1, fired);
			// A successful SaveAs returns true and clears both the workspace and menu group flags.
			Assert.True(cs.SaveAs(System.IO.Path.Combine(FileTests.NewFolder(), "saved.cui")));
			Assert.False(cs.WorkspacesAreModified || cs.MenuGroup.IsModified);
		}

		[Fact]
		public void CollectionUpdatesMarkTheOwnerOnceAtEndUpdate()
		{
			var cs = new CustomizationSection();
			Workspace ws;
			CustomizationSection.IsParsing = true;
			try
			{
				// The workspace is created while parsing, so all flags start clear.
				ws = new Workspace(cs) { Name = "Drafting" };
			}
			finally
			{
				CustomizationSection.IsParsing = false;
			}
			ws.WorkspaceToolbars.BeginUpdate();
			// Inside an update bracket the Add leaves the owner unmarked, and EndUpdate marks it
			// once.
			ws.WorkspaceToolbars.Add(new WorkspaceToolbar());
			Assert.False(cs.WorkspacesAreModified);
			ws.WorkspaceToolbars.EndUpdate();
			Assert.True(cs.WorkspacesAreModified);
			// Without a bracket, the change marks the menu group at once.
			cs.MenuGroup.Toolbars.Clear();
			Assert.True(cs.MenuGroup.IsModified);
		}

		[Fact]
		public void InsertCopyReplaceAndRemoveKeepUidsAndReferences()
		{
			MenuMacro macro;
			var cs = NewSection(out macro);
			var mg = cs.MenuGroup;
			var tb = new Toolbar("Draw", mg);
			// Position -1 appends the item, and 0 inserts it at the front.
			var last = new ToolbarButton(tb, macro, -1);
			var first = new ToolbarButton(tb, macro, 0);
			Assert.Same(first, tb.ToolbarItems[0]);
			// Cloning last with first as the target puts the copy at index 0, in front of first.
			// The copy gets a new ID but keeps last's RefID, and it is registered for lookup.
			var copy = (ToolbarButton)tb.ToolbarItems.Clone(last, first);
			Assert.Same(copy, tb.ToolbarItems[0]);
			Assert.NotEqual(last.ElementID, copy.ElementID);
			Assert.Equal(macro.ElementID, copy.RefID);
			Assert.Same(copy, cs.LookupElement(copy.ElementID));

			var action = ContainerCloneAction.None;
			var tbCopy = (Toolbar)mg.Toolbars.Clone(tb, null, ref action);
			Assert.Equal(ContainerCloneAction.Copied, action);
			// The clone has three items: the copied button, first, and last.
			Assert.Equal(3, tbCopy.ToolbarItems.Count);
			// A copy made within the same menu group gets no aliases, and a lookup by DRAW still
			// returns the original.
			Assert.Empty(tbCopy.Aliases);
			Assert.Same(tb, mg.Toolbars.FindToolbarWithAlias("DRAW"));
			// A toolbar from another section keeps its VALVES alias when cloned here.
			var foreign = (Toolbar)mg.Toolbars.Clone(new Toolbar("VALVES", new CustomizationSection().MenuGroup), null, ref action);
			Assert.Equal("VALVES", Assert.Single(foreign.Aliases));

			var toolPanel = new ToolPanel("Tools", mg) { Width = 7 };
			var set = new PanelSet("Set", mg);
			new Panel("P", set, new ToolPanelRef { ToolPanelID = toolPanel.ElementID }, null).Aliases.Add("P1");
			var setCopy = (PanelSet)mg.PanelSets.Clone(set, null, ref action);
			var panelCopy = (Panel)setCopy.Panels[0];
			// Cloning a PanelSet copies each panel's name, aliases and ToolPanelRef.
			Assert.Equal(new object[] { "P", "P1", toolPanel.ElementID }, new object[] { panelCopy.Name, panelCopy.Aliases[0], panelCopy.ToolPanelRef.ToolPanelID });
			Assert.Equal(7, mg.ToolPanels.Clone(toolPanel, null, ref action).Width);
			toolPanel.Aliases.Add("T");
			// Cloning through the base collection returns a Toolbar with no aliases, even though
			// the source now has T.
			Assert.Empty(((Toolbar)((MenuGroupItemsCollection)mg.ToolPanels).Clone(toolPanel, null, ref action)).Aliases);
			mg.ToolPanels.Remove(toolPanel);
			// Removing a tool panel clears the ToolPanelID of the panels that refer to it,
			// including the copy.
			Assert.Null(panelCopy.ToolPanelRef.ToolPanelID);
			var mouse = new ButtonGroup("Mouse", false, mg);
			new ButtonItem(mouse, macro);
			var mouseCopy = (ButtonGroup)mg.MouseButtons.Clone(mouse, null, ref action);
			// A cloned button group is appended after the source, and its items keep their macro
			// RefIDs.
			Assert.Same(mouseCopy, mg.MouseButtons[1]);
			Assert.Equal(macro.ElementID, mouseCopy.ButtonItems[0].RefID);
			var ribbonPanel = new RibbonPanelSource("Home", mg.RibbonRoot);
			new RibbonButton(new RibbonRow(ribbonPanel), macro);
			new RibbonDialogBoxLauncher(ribbonPanel);
			var ribbonCopy = (RibbonPanelSource)mg.RibbonRoot.PanelSources.Clone(ribbonPanel, null, ref action);
			var rowCopy = (RibbonRow)ribbonCopy.Items[0];
			// The cloned ribbon panel and the items in its nested rows are all registered, and the
			// dialog box launcher is carried over.
			Assert.Same(ribbonCopy, cs.LookupElement(ribbonCopy.ElementID));
			Assert.Same(rowCopy.Items[0], cs.LookupElement(rowCopy.Items[0].ElementID));
			Assert.NotNull(ribbonCopy.DialogBoxLauncher);

			var tablet = new TabletMenu(mg) { Name = "Tablet1" };
			Assert.Equal("Tablet1", mg.TabletMenus.Clone(tablet, null, ref action).Name);
			var type = new ObjectType(mg, null, "LINE", true, false);
			new ObjectProperty(type, "Color");
			// Passing the source as the target puts the copy at index 0, in front of it. Name,
			// ShowProperties and the properties are copied.
			var typeCopy = (ObjectType)mg.QuickProperties.Clone(type, type, ref action);
			Assert.Equal(new object[] { typeCopy, "LINE", true, "Color" }, new object[] { mg.QuickProperties[0], typeCopy.Name, typeCopy.ShowProperties, typeCopy.Properties[0].Name });
			TabletMenuItem t1 = new TabletMenuItem(tablet, macro), t2 = new TabletMenuItem(tablet, macro);
			tablet.MenuItems.Clear();
			// InsertRange skips the string that is not an item and keeps the order of the rest.
			tablet.MenuItems.InsertRange(0, new ArrayList { t2, "not an item", t1 });
			Assert.Equal(new object[] { t2, t1 }, tablet.MenuItems.Cast<object>());

			var replacement = new ToolbarButton();
			tb.ToolbarItems.Replace(last, replacement);
			Assert.Same(replacement, tb.ToolbarItems[2]);
			// Replace puts the replacement at the old index 2, and lookups by the old ID now
			// return it.
			Assert.Same(replacement, cs.LookupElement(last.ElementID));

			var ws = new Workspace(cs) { Name = "Drafting" };
			new WorkspaceToolbar(ws, tb.ElementID, "MAIN");
			// Removing the toolbar unregisters it and its items, and drops workspace toolbars that
			// point at it.
			mg.Toolbars.Remove(tb);
			Assert.Null(cs.LookupElement(tb.ElementID));
			Assert.Null(cs.LookupElement(first.ElementID));
			Assert.Empty(ws.WorkspaceToolbars);
			var click = new DoubleClickAction(mg, null, "LINE", null, macro, -1);
			var over = new TemporaryOverride(mg, null, macro);
			// Removing a macro clears every reference to it: the button copied from last, the
			// double-click Command, and the override's second macro ID.
			macro.Parent.MenuMacros.Remove(macro);
			Assert.Null(tbCopy.ToolbarItems[0].RefID);
			Assert.Null(click.Command.RefID);
			Assert.Null(over.Macro2ID);
			Assert.Null(cs.LookupElement(macro.ElementID));
			var arc = new MenuMacro(new MacroGroup("Other", mg), "Arc", "^C^C_arc", "tag");
			var arcButton = new ToolbarButton(tbCopy, arc, -1);
			// Removing a whole macro group clears references to the macros it holds.
			mg.MacroGroups.Remove(arc.Parent);
			Assert.Null(arcButton.RefID);
			Assert.Null(cs.LookupElement(arc.ElementID));

			// A replacement made in the same menu group moves into the place; the UIDs below both follow.
			var other = new Toolbar("Other", mg);
			var button = new ToolbarButton(other, null, -1);
			mg.Toolbars.Replace(tbCopy, other);
			// other was appended at the end but takes tbCopy's place, which gives the order other,
			// foreign.
			Assert.Equal(new[] { other, foreign }, mg.Toolbars.Cast<Toolbar>());
			Assert.Null(cs.LookupElement(tbCopy.ToolbarItems[0].ElementID));
			Assert.Same(button, cs.LookupElement(button.ElementID));
			var added = new WorkspaceToolbar();
			ws.WorkspaceToolbars.Add(added);
			var put = new WorkspaceToolbar();
			ws.WorkspaceToolbars.Replace(added, put);
			Assert.Same(put, ws.WorkspaceToolbars[0]);
		}

		[Fact]
		public void PopMenusTakeTheNextFreePopNumber()
		{
			var cs = new CustomizationSection();
			var pops = cs.MenuGroup.PopMenus;
			// POP1 is already held as an alias, so the next plain menu gets POP2 and the shortcut
			// menu gets POP500.
			var taken = new PopMenu("Taken", new StringCollection { "POP1" }, null, cs.MenuGroup);
			var menu = new PopMenu();
			var shortcut = new PopMenu();
			shortcut.IsShortcutMenu = true;
			Assert.True(pops.AddPopMenu(menu));
			Assert.True(pops.AddPopMenu(shortcut));
			// Adding a menu that is already in the collection returns false.
			Assert.False(pops.AddPopMenu(menu));
			Assert.Equal("POP2", menu.Aliases[0]);
			Assert.Equal("POP500", shortcut.Aliases[0]);
			Assert.Same(cs.MenuGroup, menu.Parent);
		}

		[Fact]
		public void CollectionsAndElementsRaiseTheirChangeEvents()
		{
			var cs = new CustomizationSection();
			var events = new List<string>();
			cs.MenuGroup.QuickProperties.CollectionChanged += (o, e) => events.Add("types " + e.Action);
			var type = new ObjectType(cs.MenuGroup, null, "LINE", false, false);
			type.Properties.CollectionChanged += (o, e) => events.Add("properties " + e.Action);
			type.PropertyChanged += (o, e) => events.Add(e.PropertyName);
			var property = new ObjectProperty(type, "Color");
			property.PropertyChanged += (o, e) => events.Add(e.PropertyName);
			property.PropertyName = "Layer";
			type.ClassName = "CIRCLE";
			type.Properties.Remove(property);
			// Adding to these collections raises Reset rather than Add, and so does removing a
			// property. Property edits raise PropertyChanged with the property name.
			Assert.Equal(new[] { "types Reset", "properties Reset", "PropertyName", "ClassName", "properties Reset" }, events);
			Assert.Empty(type.Properties);
			new ObjectType(cs.MenuGroup, null, "ARC", false, false);
			// With CIRCLE as the second argument, the new type lands at index 1 instead of the end
			// (index 2).
			new ObjectType(cs.MenuGroup, "CIRCLE", "POINT", false, false);
			Assert.Equal("POINT", ((ObjectType)cs.MenuGroup.QuickProperties[1]).Name);
			Assert.Same(type, type.Properties.ObjectTypeInfo);
			var counts = new List<int>();
			cs.MenuGroup.QuickProperties.CollectionChanged += (o, e) => counts.Add(cs.MenuGroup.QuickProperties.Count);
			type.Properties.CollectionChanged += (o, e) => counts.Add(type.Properties.Count);
			cs.MenuGroup.QuickProperties.Replace(cs.MenuGroup.QuickProperties[2], new ObjectType());
			cs.MenuGroup.QuickProperties.Remove(type);
			cs.MenuGroup.QuickProperties.Clear();
			new ObjectProperty(type, "Color");
			type.Properties.Replace(type.Properties[0], new ObjectProperty());
			type.Properties.Clear();
			// Each handler reads the count after the change has been applied: Replace 3, Remove 2,
			// Clear 0, new property 1, Replace 1, Clear 0.
			Assert.Equal(new[] { 3, 2, 0, 1, 1, 0 }, counts);
		}

		[Fact]
		public void ComparersIgnoreCase()
		{
			var comparer = new Util.CaseInsensitiveComparer();
			Assert.Equal(0, comparer.Compare("abc", "ABC"));
			Assert.True(comparer.Equals("abc", "ABC"));
			// Equal strings that differ only in case must also hash the same, or hashed lookups
			// would miss them.
			Assert.Equal(comparer.GetHashCode("abc"), comparer.GetHashCode("ABC"));
			var cs = new CustomizationSection();
			var list = new ArrayList { new Toolbar("beta", cs.MenuGroup), new MacroGroup("Alpha", cs.MenuGroup) };
			// The sorter orders by name without regard to case or element kind, so Alpha comes
			// before beta.
			list.Sort(new AscendingNameSorter());
			Assert.IsType<MacroGroup>(list[0]);
			var configs = new List<WorkspaceConfig> { new WorkspaceConfig("b", null), new WorkspaceConfig("A", null) };
			// WorkspaceConfig.Compare also orders by name regardless of case, so A comes before b.
			configs.Sort((x, y) => x.Compare(x, y));
			Assert.Equal("A", configs[0].Name);
		}
	}
}
