/*
 * Writes a CustomizationSection as XML, using the same element and attribute names the reader
 * looks for. Write_GenericRootElement writes FileVersion, Header and MenuGroup under the document
 * element, and each collection goes under its root element through Write_ItemsRoot. Ribbon
 * elements are written recursively by Write_Ribbon. Most elements start with Write_ElementStart
 * for UID, Name and pUID; MenuGroup, MacroGroup and Macro do not. The menu group holds the ribbon
 * root only when WriteFullContents is set; otherwise Write_RibbonRootElement can write the ribbon
 * as a document of its own.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace Autodesk.AutoCAD.Customization
{
	internal partial class CuiSerializationWriter
	{
		/// <summary>Writes the section, under rootName when one is given.</summary>
		internal void Write_GenericRootElement(object o, string rootName)
		{
			// The cast throws InvalidCastException for any object that is not a
			// CustomizationSection.
			var cs = (CustomizationSection)o;
			WriteStartDocument();
			// Read_GenericRootElementHandler only accepts CustSection as the document element, so
			// a file written under another rootName would fail to read there.
			WriteStartElement(rootName ?? "CustSection");
			Write_FileVersion(cs.FileVersionInternal);
			Write_Header(cs.HeaderSection);
			Write_MenuGroup(cs.MenuGroup);
			WriteEndElement();
		}

		/// <summary>Writes the ribbon root as the document element (the ribbon part of a package).</summary>
		internal void Write_RibbonRootElement(RibbonRoot o)
		{
			// No closing call here: Write_RibbonRoot closes the element it opens.
			WriteStartDocument();
			Write_RibbonRoot(o);
		}

		/// <summary>Writes the value as an attribute; nothing for null.</summary>
		private void Write_Attribute(string n, object v)
		{
			if (v != null)
				WriteAttribute(n, v is bool ? XmlConvert.ToString((bool)v) : Convert.ToString(v, CultureInfo.InvariantCulture));
		}

		/// <summary>Starts the element and writes what every element has: UID, Name and the UID it refers to.</summary>
		private void Write_ElementStart(string n, CustomizationElement o)
		{
			WriteStartElement(n);
			// A null ElementID writes no UID, and the reader then leaves the element's own ID in
			// place.
			Write_Attribute("UID", o.ElementID);
			Write_Attribute("Name", o.Name);
			Write_Attribute("pUID", o.RefID);
		}

		/// <summary>Writes an element that holds no more than what every element has.</summary>
		private void Write_Element(string n, CustomizationElement o)
		{
			Write_ElementStart(n, o);
			WriteEndElement();
		}

		/// <summary>Writes the items under a root element of that name; nothing when there are none.</summary>
		private void Write_ItemsRoot<T>(string n, IEnumerable items, Action<T> write)
		{
			// The root start tag is opened only at the first item, so an empty collection leaves
			// no element; the reader treats absent and empty roots alike. An item that is not a T
			// throws InvalidCastException in the foreach.
			bool open = false;
			foreach (T item in items)
			{
				if (!open)
					WriteStartElement(n);
				open = true;
				write(item);
			}
			if (open)
				WriteEndElement();
		}

		/// <summary>Writes the aliases of an element.</summary>
		private void Write_Aliases(AliasCollection aliases)
		{
			// Aliases come before the items of their element, and the reader adds them to the
			// first AliasCollection of that element.
			foreach (string alias in aliases)
				WriteElementString("Alias", alias);
		}

		/// <summary>Writes the file version: the library's, with the section's user version.</summary>
		private void Write_FileVersion(FileVersion o)
		{
			WriteStartElement("FileVersion");
			// The library's own version is written, not the one read in; only UserVersion is
			// carried over from the section.
			Write_Attribute("MajorVersion", CustomizationSection.CUIFileMajorVersion);
			Write_Attribute("MinorVersion", CustomizationSection.CUIFileMinorVersion);
			Write_Attribute("IncrementalVersion", CustomizationSection.CUIFileIncrementalVersion);
			Write_Attribute("UserVersion", o.UserVersion);
			WriteEndElement();
		}

		/// <summary>Writes the header: workspaces, workspace configuration and partial files.</summary>
		private void Write_Header(HeaderSection o)
		{
			Write_ElementStart("Header", o);
			Write_ItemsRoot<Workspace>("WorkspaceRoot", o.Workspaces, Write_Workspace);
			Write_ItemsRoot<WorkspaceConfig>("WorkspaceConfigRoot", o.Workspaces.WorkspaceConfigurations.Sections, Write_WorkspaceConfig);
			// CommonConfiguration and CommonItems are always written, even with no partial files.
			WriteStartElement("CommonConfiguration");
			Write_ElementStart("CommonItems", o.CommonConfiguration.CommonItems);
			foreach (string file in o.CommonConfiguration.CommonItems.PartialCuiFiles)
				WriteElementString("PartialMenuFile", file);
			// The three closings end CommonItems, CommonConfiguration and Header, in that order.
			WriteEndElement();
			WriteEndElement();
			WriteEndElement();
		}

		/// <summary>Writes a section of the workspace configuration.</summary>
		private void Write_WorkspaceConfig(WorkspaceConfig o)
		{
			Write_ElementStart("WorkspaceConfig", o);
			Write_Attribute("Data", o.Data);
			WriteEndElement();
		}

		/// <summary>Writes a workspace with the toolbars, menus, windows and ribbon tabs it shows.</summary>
		private void Write_Workspace(Workspace o)
		{
			Write_ElementStart("Workspace", o);
			Write_Attribute("ShortName", o.ShortName);
			Write_Attribute("Menu", o.Menu);
			Write_Attribute("RightMRU", o.RightMRU);
			Write_Attribute("LeftMRU", o.LeftMRU);
			Write_Attribute("TopMRU", o.TopMRU);
			Write_Attribute("BottomMRU", o.BottomMRU);
			Write_Attribute("CustomData", o.CustomData);
			Write_Attribute("Palettes", o.Palettes);
			Write_Attribute("Note", o.Note);
			// The four collections are written only when non-empty. The ribbon root after them is
			// always written, so a workspace's WorkspaceRibbonRoot must be set.
			Write_ItemsRoot<WorkspaceToolbar>("WSToolbarRoot", o.WorkspaceToolbars, Write_WSToolbar);
			Write_ItemsRoot<WorkspacePopMenu>("WSPopRoot", o.WorkspacePopMenus, Write_WSPop);
			Write_ItemsRoot<WorkspaceQuickAccessToolbar>("WSQuickAccessToolbarRoot", o.WorkspaceQuickAccessToolbars, Write_WSQuickAccessToolbar);
			Write_ItemsRoot<WorkspaceDockableWindow>("WSESWRoot", o.DockableWindows, Write_WSESW);
			Write_WSRibbonRoot(o.WorkspaceRibbonRoot);
			WriteEndElement();
		}

		/// <summary>Writes a toolbar of a workspace.</summary>
		private void Write_WSToolbar(WorkspaceToolbar o)
		{
			Write_ElementStart("WSToolbar", o);
			Write_Attribute("MenuGroup", o.MenuGroup);
			Write_Attribute("Data", o.Data);
			// The numbers are ints and always written, even when 0, which also matches the
			// reader's default for absent ones.
			Write_Attribute("xval", o.XVal);
			Write_Attribute("yval", o.YVal);
			Write_Attribute("Width", o.Width);
			Write_Attribute("Height", o.Height);
			Write_Attribute("DockFloat", o.DockState);
			Write_Attribute("WideDocked", o.WideDocked);
			Write_Attribute("rows", o.TextRows);
			WriteEndElement();
		}

		/// <summary>Writes a shortcut menu of a workspace.</summary>
		private void Write_WSPop(WorkspacePopMenu o)
		{
			Write_ElementStart("WSPop", o);
			Write_Attribute("MenuGroup", o.MenuGroup);
			Write_Attribute("ShortcutMenuData", o.ShortcutMenuData);
			Write_Attribute("Rotation", o.Rotation);
			WriteEndElement();
		}

		/// <summary>Writes a quick access toolbar of a workspace.</summary>
		private void Write_WSQuickAccessToolbar(WorkspaceQuickAccessToolbar o)
		{
			Write_ElementStart("WSQuickAccessToolbarReference", o);
			Write_Attribute("MenuGroup", o.MenuGroup);
			Write_Attribute("Data", o.Data);
			WriteEndElement();
		}

		/// <summary>Writes a dockable window of a workspace.</summary>
		private void Write_WSESW(WorkspaceDockableWindow o)
		{
			Write_ElementStart("WSESW", o);
			Write_Attribute("PaneClsid", o.PaneClsid);
			Write_Attribute("ShowMode", o.ShowMode);
			Write_Attribute("Note", o.Note);
			Write_Attribute("Keep", o.Keep);
			Write_Attribute("Browser", o.Browser);
			Write_Attribute("CustomData", o.CustomData);
			Write_Attribute("ShowState", o.ShowState);
			Write_Attribute("Rect", o.Rect);
			Write_Attribute("ShowKeyboard", o.ShowKeyboard);
			Write_Attribute("CtrlDock", o.CtrlDock);
			Write_Attribute("DockingWin", o.DockingWin);
			Write_Attribute("DockLeft", o.DockLeft);
			Write_Attribute("DockRight", o.DockRight);
			Write_Attribute("DockTop", o.DockTop);
			Write_Attribute("DockBottom", o.DockBottom);
			Write_Attribute("Backup", o.Backup);
			Write_Attribute("TopOver", o.TopOver);
			Write_Attribute("BottomOver", o.BottomOver);
			Write_Attribute("SceneMode", o.SceneMode);
			Write_Attribute("WinState", o.WinState);
			Write_Attribute("ShowStateHigh", o.ShowStateHigh);
			WriteEndElement();
		}

		/// <summary>Writes the ribbon of a workspace: its tabs with their panels.</summary>
		private void Write_WSRibbonRoot(WSRibbonRoot o)
		{
			Write_ElementStart("WSRibbonRoot", o);
			// Tabs and their panels are written inline rather than through Write_ItemsRoot; the
			// reader creates them from these element names.
			foreach (WSRibbonTabSourceReference tab in o.WorkspaceRibbonTabs)
			{
				Write_ElementStart("WSRibbonTabSourceReference", tab);
				Write_Attribute("MenuGroup", tab.MenuGroup);
				Write_Attribute("Show", tab.Show);
				foreach (WSRibbonPanelSourceReference panel in tab.WorkspaceRibbonPanels)
				{
					Write_ElementStart("WSRibbonPanelSourceReference", panel);
					Write_Attribute("MenuGroup", panel.MenuGroup);
					Write_Attribute("Show", panel.Show);
					WriteEndElement();
				}
				WriteEndElement();
			}
			WriteEndElement();
		}

		/// <summary>Writes the menu group with all it holds; the ribbon root only when WriteFullContents.</summary>
		private void Write_MenuGroup(MenuGroup o)
		{
			WriteStartElement("MenuGroup");
			Write_Attribute("Name", o.Name);
			// Macro groups go straight under MenuGroup, with no root element around them.
			foreach (MacroGroup group in o.MacroGroups)
				Write_MacroGroup(group);
			// One PopMenus collection is split by IsShortcutMenu into two roots. The reader
			// rebuilds the flag from which root a menu came from, so the split must stay.
			Write_ItemsRoot<PopMenu>("PopMenuRoot", o.PopMenus.Cast<PopMenu>().Where(p => !p.IsShortcutMenu), Write_PopMenu);
			Write_ItemsRoot<PopMenu>("ContextPopMenuRoot", o.PopMenus.Cast<PopMenu>().Where(p => p.IsShortcutMenu), Write_PopMenu);
			Write_ItemsRoot<Toolbar>("ToolbarRoot", o.Toolbars, Write_Toolbar);
			// Tool panels share Write_Toolbar, which names the element ToolPanel from the object's
			// type.
			Write_ItemsRoot<Toolbar>("ToolPanelRoot", o.ToolPanels, Write_Toolbar);
			Write_ItemsRoot<PanelSet>("PanelSetRoot", o.PanelSets, Write_PanelSet);
			Write_ItemsRoot<ImageMenu>("ImageMenuRoot", o.ImageMenus, Write_ImageMenu);
			Write_ItemsRoot<ScreenMenu>("ScreenMenuRoot", o.ScreenMenus, Write_ScreenMenu);
			Write_ItemsRoot<TabletMenu>("TabletMenuRoot", o.TabletMenus, Write_TabletMenu);
			// Mouse and digitizer groups share one element shape, and only the root tells them
			// apart when the file is read.
			Write_ItemsRoot<ButtonGroup>("MouseButtonRoot", o.MouseButtons, Write_ButtonGroup);
			Write_ItemsRoot<ButtonGroup>("DigitizerButtonRoot", o.DigitizerButtons, Write_ButtonGroup);
			Write_ItemsRoot<MenuAccelerator>("AcceleratorRoot", o.Accelerators, Write_MenuAccelerator);
			Write_ItemsRoot<TemporaryOverride>("OverrideRoot", o.TemporaryOverrides, Write_Override);
			Write_ItemsRoot<DoubleClickAction>("DoubleClickRoot", o.DoubleClickActions, Write_DoubleClickAction);
			// Quick properties and rollover tooltips are likewise told apart only by their root
			// element.
			Write_ItemsRoot<ObjectType>("QuickPropertiesRoot", o.QuickProperties, Write_QuickObjectType);
			Write_ItemsRoot<ObjectType>("RolloverTooltipRoot", o.RolloverTooltips, Write_QuickObjectType);
			Write_ItemsRoot<QuickAccessToolbar>("QuickAccessToolbarRoot", o.QuickAccessToolbars, Write_QuickAccessToolbar);
			// Without WriteFullContents the ribbon is left out here, to be written through
			// Write_RibbonRootElement.
			if (WriteFullContents)
				Write_RibbonRoot(o.RibbonRoot);
			Write_ItemsRoot<string>("LSPFiles", o.LspFiles, file => WriteElementString("LSPFile", file));
			WriteEndElement();
		}

		/// <summary>Writes a macro group with its macros.</summary>
		private void Write_MacroGroup(MacroGroup o)
		{
			WriteStartElement("MacroGroup");
			Write_Attribute("Name", o.Name);
			Write_Attribute("DefaultGroup", o.DefaultGroup);
			foreach (MenuMacro macro in o.MenuMacros)
				Write_MenuMacro(macro);
			WriteEndElement();
		}

		/// <summary>Writes a menu macro with its macro.</summary>
		private void Write_MenuMacro(MenuMacro o)
		{
			Write_ElementStart("MenuMacro", o);
			// A menu macro with no Macro is written without a Macro child, and reads back with
			// none set.
			if (o.Macro != null)
				Write_Macro(o.Macro);
			WriteEndElement();
		}

		/// <summary>Writes the data of a macro and its tooltip.</summary>
		private void Write_Macro(Macro o)
		{
			WriteStartElement("Macro");
			// MacroType is written as the enum member's name, which Read_Enum parses back.
			Write_Attribute("MacroType", o.Type);
			Write_Attribute("Name", o.Name);
			Write_Attribute("Command", o.Command);
			Write_Attribute("Tags", o.Tags);
			Write_Attribute("HelpString", o.HelpString);
			Write_Attribute("SmallImage", o.SmallImage);
			Write_Attribute("LargeImage", o.LargeImage);
			// A ToolTip child is written only when the macro has one, and it carries only the two
			// content attributes.
			if (o.ToolTip != null)
			{
				WriteStartElement("ToolTip");
				Write_Attribute("TTBasicContent", o.ToolTip.BasicContent);
				Write_Attribute("TTExtendedContent", o.ToolTip.ExtendedContent);
				WriteEndElement();
			}
			WriteEndElement();
		}

		/// <summary>Writes a pop or shortcut menu with its items.</summary>
		private void Write_PopMenu(PopMenu o)
		{
			Write_ElementStart("PopMenu", o);
			Write_Attribute("Description", o.Description);
			Write_Attribute("SubName", o.SubName);
			Write_Aliases(o.Aliases);
			foreach (PopMenuItemBase item in o.PopMenuItems)
				Write_Element(item is PopMenuRef ? "PopMenuRef" : "PopMenuItem", item);
			WriteEndElement();
		}

		/// <summary>Writes a toolbar or tool panel with its items.</summary>
		private void Write_Toolbar(Toolbar o)
		{
			Write_ElementStart(o is ToolPanel ? "ToolPanel" : "Toolbar", o);
			Write_Attribute("HelpString", o.HelpString);
			Write_Attribute("LoadPopup", o.LoadPopup);
			Write_Attribute("ToolbarVisible", o.ToolbarVisible);
			Write_Attribute("ToolbarOrient", o.Orientation);
			Write_Attribute("Width", o.Width);
			Write_Attribute("Height", o.Height);
			Write_Attribute("ShowFlyout", o.ShowFlyout);
			if (o is ToolPanel)
				Write_Attribute("DrawSeparator", ((ToolPanel)o).DrawSeparator);
			Write_Aliases(o.Aliases);
			foreach (ToolbarItemBase item in o.ToolbarItems)
				Write_ToolbarItem(item);
			WriteEndElement();
		}

		/// <summary>Writes a button, flyout or control of a toolbar.</summary>
		private void Write_ToolbarItem(ToolbarItemBase o)
		{
			// A flyout is checked first, then a control; any other item is written as
			// ToolbarButton.
			Write_ElementStart(o is ToolbarFlyout ? "ToolbarFlyout" : o is ToolbarControl ? "ToolbarControl" : "ToolbarButton", o);
			if (o is ToolbarFlyout)
				Write_Attribute("UseOwnIcon", ((ToolbarFlyout)o).UseOwnIcon);
			if (o is ToolbarControl)
				Write_Attribute("ControlType", ((ToolbarControl)o).ControlType);
			WriteEndElement();
		}

		/// <summary>Writes a panel set with its panels and their tool panel references.</summary>
		private void Write_PanelSet(PanelSet o)
		{
			Write_ElementStart("PanelSet", o);
			foreach (Panel panel in o.Panels)
			{
				Write_ElementStart("Panel", panel);
				// A missing reference writes no attribute, which Ref in the reader turns back into
				// null.
				Write_Attribute("ToolPanelRef", panel.ToolPanelRef == null ? null : panel.ToolPanelRef.ToolPanelID);
				Write_Attribute("SlideoutToolPanelRef", panel.SlideoutToolPanelRef == null ? null : panel.SlideoutToolPanelRef.ToolPanelID);
				Write_Aliases(panel.Aliases);
				WriteEndElement();
			}
			WriteEndElement();
		}

		/// <summary>Writes an image menu with its items.</summary>
		private void Write_ImageMenu(ImageMenu o)
		{
			Write_ElementStart("ImageMenu", o);
			Write_Attribute("ImagePath", o.ImagePath);
			Write_Aliases(o.Aliases);
			foreach (ImageMenuItem item in o.MenuItems)
			{
				Write_ElementStart("ImageMenuItem", item);
				Write_Attribute("SlideLibrary", item.SlideLibrary);
				Write_Attribute("SlideName", item.SlideName);
				Write_Attribute("Size", item.Size);
				WriteEndElement();
			}
			WriteEndElement();
		}

		/// <summary>Writes a screen menu with its items.</summary>
		private void Write_ScreenMenu(ScreenMenu o)
		{
			Write_ElementStart("ScreenMenu", o);
			Write_Attribute("ScreenName", o.ScreenName);
			Write_Attribute("Submenus", o.Submenus);
			Write_Attribute("IsMenu", o.IsMenu);
			Write_Aliases(o.Aliases);
			foreach (ScreenMenuItem item in o.MenuItems)
			{
				Write_ElementStart("ScreenMenuItem", item);
				// Style is written under the name Display, the attribute the reader maps back to
				// Style.
				Write_Attribute("Display", item.Style);
				WriteEndElement();
			}
			WriteEndElement();
		}

		/// <summary>Writes a tablet menu with its items.</summary>
		private void Write_TabletMenu(TabletMenu o)
		{
			Write_ElementStart("TabletMenu", o);
			Write_Attribute("Rows", o.Rows);
			Write_Attribute("Columns", o.Columns);
			Write_Aliases(o.Aliases);
			foreach (TabletMenuItem item in o.MenuItems)
				Write_Element("TabletMenuItem", item);
			WriteEndElement();
		}

		/// <summary>Writes a mouse or digitizer button group with its buttons.</summary>
		private void Write_ButtonGroup(ButtonGroup o)
		{
			Write_ElementStart("ButtonGroup", o);
			foreach (ButtonItem item in o.ButtonItems)
				Write_Element("ButtonItem", item);
			WriteEndElement();
		}

		/// <summary>Writes a shortcut key.</summary>
		private void Write_MenuAccelerator(MenuAccelerator o)
		{
			Write_ElementStart("MenuAccelerator", o);
			Write_Attribute("MenuName", o.MenuName);
			Write_Attribute("MenuSubName", o.MenuSubName);
			Write_Attribute("bUseVirtual", o.VirtCode);
			Write_Attribute("OverrideItem", o.ItemOverride);
			WriteEndElement();
		}

		/// <summary>Writes a temporary override with its second macro.</summary>
		private void Write_Override(TemporaryOverride o)
		{
			Write_ElementStart("Override", o);
			Write_Attribute("MacroRef", o.Macro2ID);
			WriteEndElement();
		}

		/// <summary>Writes a double-click action with its command.</summary>
		private void Write_DoubleClickAction(DoubleClickAction o)
		{
			Write_ElementStart("DoubleClickAction", o);
			Write_Attribute("DxfName", o.DxfName);
			Write_Attribute("PropertyValue", o.PropertyValue);
			// The command is written as an element named Command with only the common attributes.
			if (o.Command != null)
				Write_Element("Command", o.Command);
			WriteEndElement();
		}

		/// <summary>Writes an object type of the quick properties or rollover tooltips with its properties.</summary>
		private void Write_QuickObjectType(ObjectType o)
		{
			Write_ElementStart("QuickObjectType", o);
			Write_Attribute("ShowProperties", o.ShowProperties);
			Write_Attribute("MaintainAspectRatio", o.MaintainAspectRatio);
			// Every property, whatever its type, is written as QuickObjectProperty with the common
			// attributes.
			foreach (ObjectPropertyBase property in o.Properties)
				Write_Element("QuickObjectProperty", property);
			WriteEndElement();
		}

		/// <summary>Writes a quick access toolbar with its items.</summary>
		private void Write_QuickAccessToolbar(QuickAccessToolbar o)
		{
			Write_ElementStart("QuickAccessToolbar", o);
			Write_Aliases(o.Aliases);
			foreach (RibbonItem item in o.QuickAccessToolbarItems)
				Write_RibbonItem(item);
			WriteEndElement();
		}

		/// <summary>Writes the ribbon root: its panels, tabs and tab selectors.</summary>
		private void Write_RibbonRoot(RibbonRoot o)
		{
			Write_ElementStart("RibbonRoot", o);
			// Panel sources are written through Write_RibbonItem, while tabs and selectors are
			// named directly here.
			Write_ItemsRoot<RibbonItem>("RibbonPanelSourceCollection", o.PanelSources, Write_RibbonItem);
			Write_ItemsRoot<RibbonItem>("RibbonTabSourceCollection", o.TabSources, tab => Write_Ribbon("RibbonTabSource", tab));
			Write_ItemsRoot<RibbonItem>("RibbonTabSelectors", o.TabSelectors, selector => Write_Ribbon("RibbonTabSelector", selector));
			WriteEndElement();
		}

		/// <summary>
		/// Writes a ribbon element: what every element has, its text, its items (a tab's panel
		/// references, a row's controls...) and the command it holds.
		/// </summary>
		private void Write_Ribbon(string n, RibbonItem o)
		{
			Write_ElementStart(n, o);
			Write_Attribute("Text", o.Text);
			// Each child is either a command holder, written as one nested element, or a
			// collection of ribbon items; a child of any other kind fails the cast to IEnumerable.
			foreach (object child in o.Children())
			{
				if (child is RibbonCommandHolder)
					Write_Ribbon(child is RibbonDialogBoxLauncher ? "DialogBoxLauncher" : "RibbonSplitButtonCommand", (RibbonItem)child);
				else
					foreach (RibbonItem item in (IEnumerable)child)
					{
						// Panel references are named here; every other item goes through
						// Write_RibbonItem.
						if (item is RibbonPanelSourceReference)
							Write_Ribbon("RibbonPanelSourceReference", item);
						else
							Write_RibbonItem(item);
					}
			}
			WriteEndElement();
		}

		/// <summary>
		/// Each typed writer here ignores ns, isNullable and needType and passes n and the item to
		/// Write_Ribbon. Every ribbon kind therefore gets the same shape: common attributes, Text,
		/// then children.
		/// </summary>
		private void Write_RibbonPanelSource(string n, string ns, RibbonPanelSource o, bool isNullable, bool needType)
		{
			Write_Ribbon(n, o);
		}

		private void Write_RibbonButton(string n, string ns, RibbonButton o, bool isNullable, bool needType)
		{
			Write_Ribbon(n, o);
		}

		private void Write_RibbonToggleButton(string n, string ns, RibbonToggleButton o, bool isNullable, bool needType)
		{
			Write_Ribbon(n, o);
		}

		private void Write_RibbonCommandButton(string n, string ns, RibbonCommandButton o, bool isNullable, bool needType)
		{
			Write_Ribbon(n, o);
		}

		private void Write_RibbonSeparator(string n, string ns, RibbonSeparator o, bool isNullable, bool needType)
		{
			Write_Ribbon(n, o);
		}

		private void Write_RibbonGalleryControl(string n, string ns, RibbonGalleryControl o, bool isNullable, bool needType)
		{
			Write_Ribbon(n, o);
		}

		private void Write_RibbonControl(string n, string ns, RibbonControl o, bool isNullable, bool needType)
		{
			Write_Ribbon(n, o);
		}

		private void Write_RibbonRow(string n, string ns, RibbonRow o, bool isNullable, bool needType)
		{
			Write_Ribbon(n, o);
		}

		private void Write_RibbonFoldPanel(string n, string ns, RibbonFoldPanel o, bool isNullable, bool needType)
		{
			Write_Ribbon(n, o);
		}

		private void Write_RibbonRowPanel(string n, string ns, RibbonRowPanel o, bool isNullable, bool needType)
		{
			Write_Ribbon(n, o);
		}

		private void Write_RibbonDataBoundDropDown(string n, string ns, RibbonDataBoundDropDown o, bool isNullable, bool needType)
		{
			Write_Ribbon(n, o);
		}

		private void Write_RibbonSplitButton(string n, string ns, RibbonSplitButton o, bool isNullable, bool needType)
		{
			Write_Ribbon(n, o);
		}

		private void Write_RibbonPanelBreak(string n, string ns, RibbonPanelBreak o, bool isNullable, bool needType)
		{
			Write_Ribbon(n, o);
		}

		private void Write_QuickAccessToolbarStandardItem(string n, string ns, QuickAccessToolbarStandardItem o, bool isNullable, bool needType)
		{
			Write_Ribbon(n, o);
		}

		/// <summary>
		/// Like the writers above, this one takes its element name entirely from the caller.
		/// </summary>
		private void Write_RibbonControlBase(string n, string ns, RibbonControlBase o, bool isNullable, bool needType)
		{
			Write_Ribbon(n, o);
		}
	}
}
