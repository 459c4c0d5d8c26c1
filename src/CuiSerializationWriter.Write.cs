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
			var cs = (CustomizationSection)o;
			WriteStartDocument();
			WriteStartElement(rootName ?? "CustSection");
			Write_FileVersion(cs.FileVersionInternal);
			Write_Header(cs.HeaderSection);
			Write_MenuGroup(cs.MenuGroup);
			WriteEndElement();
		}

		/// <summary>Writes the ribbon root as the document element (the ribbon part of a package).</summary>
		internal void Write_RibbonRootElement(RibbonRoot o)
		{
			WriteStartDocument();
			Write_RibbonRoot(o);
		}

		/// <summary>Writes the value as an attribute; nothing for null.</summary>
		private void A(string n, object v)
		{
			if (v != null)
				WriteAttribute(n, v is bool ? XmlConvert.ToString((bool)v) : Convert.ToString(v, CultureInfo.InvariantCulture));
		}

		/// <summary>Starts the element and writes what every element has: UID, Name and the UID it refers to.</summary>
		private void Begin(string n, CustomizationElement o)
		{
			WriteStartElement(n);
			A("UID", o.ElementID);
			A("Name", o.Name);
			A("pUID", o.RefID);
		}

		/// <summary>Writes an element that holds no more than what every element has.</summary>
		private void Write_Element(string n, CustomizationElement o)
		{
			Begin(n, o);
			WriteEndElement();
		}

		/// <summary>Writes the items under a root element of that name; nothing when there are none.</summary>
		private void Root<T>(string n, IEnumerable items, Action<T> write)
		{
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
			foreach (string alias in aliases)
				WriteElementString("Alias", alias);
		}

		/// <summary>Writes the file version: the library's, with the section's user version.</summary>
		private void Write_FileVersion(FileVersion o)
		{
			WriteStartElement("FileVersion");
			A("MajorVersion", CustomizationSection.CUIFileMajorVersion);
			A("MinorVersion", CustomizationSection.CUIFileMinorVersion);
			A("IncrementalVersion", CustomizationSection.CUIFileIncrementalVersion);
			A("UserVersion", o.UserVersion);
			WriteEndElement();
		}

		/// <summary>Writes the header: workspaces, workspace configuration and partial files.</summary>
		private void Write_Header(HeaderSection o)
		{
			Begin("Header", o);
			Root<Workspace>("WorkspaceRoot", o.Workspaces, Write_Workspace);
			Root<WorkspaceConfig>("WorkspaceConfigRoot", o.Workspaces.WorkspaceConfigurations.Sections, Write_WorkspaceConfig);
			WriteStartElement("CommonConfiguration");
			Begin("CommonItems", o.CommonConfiguration.CommonItems);
			foreach (string file in o.CommonConfiguration.CommonItems.PartialCuiFiles)
				WriteElementString("PartialMenuFile", file);
			WriteEndElement();
			WriteEndElement();
			WriteEndElement();
		}

		/// <summary>Writes a section of the workspace configuration.</summary>
		private void Write_WorkspaceConfig(WorkspaceConfig o)
		{
			Begin("WorkspaceConfig", o);
			A("Data", o.Data);
			WriteEndElement();
		}

		/// <summary>Writes a workspace with the toolbars, menus, windows and ribbon tabs it shows.</summary>
		private void Write_Workspace(Workspace o)
		{
			Begin("Workspace", o);
			A("ShortName", o.ShortName);
			A("Menu", o.Menu);
			A("RightMRU", o.RightMRU);
			A("LeftMRU", o.LeftMRU);
			A("TopMRU", o.TopMRU);
			A("BottomMRU", o.BottomMRU);
			A("CustomData", o.CustomData);
			A("Palettes", o.Palettes);
			A("Note", o.Note);
			Root<WorkspaceToolbar>("WSToolbarRoot", o.WorkspaceToolbars, Write_WSToolbar);
			Root<WorkspacePopMenu>("WSPopRoot", o.WorkspacePopMenus, Write_WSPop);
			Root<WorkspaceQuickAccessToolbar>("WSQuickAccessToolbarRoot", o.WorkspaceQuickAccessToolbars, Write_WSQuickAccessToolbar);
			Root<WorkspaceDockableWindow>("WSESWRoot", o.DockableWindows, Write_WSESW);
			Write_WSRibbonRoot(o.WorkspaceRibbonRoot);
			WriteEndElement();
		}

		/// <summary>Writes a toolbar of a workspace.</summary>
		private void Write_WSToolbar(WorkspaceToolbar o)
		{
			Begin("WSToolbar", o);
			A("MenuGroup", o.MenuGroup);
			A("Data", o.Data);
			A("xval", o.XVal);
			A("yval", o.YVal);
			A("Width", o.Width);
			A("Height", o.Height);
			A("DockFloat", o.DockState);
			A("WideDocked", o.WideDocked);
			A("rows", o.TextRows);
			WriteEndElement();
		}

		/// <summary>Writes a shortcut menu of a workspace.</summary>
		private void Write_WSPop(WorkspacePopMenu o)
		{
			Begin("WSPop", o);
			A("MenuGroup", o.MenuGroup);
			A("ShortcutMenuData", o.ShortcutMenuData);
			A("Rotation", o.Rotation);
			WriteEndElement();
		}

		/// <summary>Writes a quick access toolbar of a workspace.</summary>
		private void Write_WSQuickAccessToolbar(WorkspaceQuickAccessToolbar o)
		{
			Begin("WSQuickAccessToolbarReference", o);
			A("MenuGroup", o.MenuGroup);
			A("Data", o.Data);
			WriteEndElement();
		}

		/// <summary>Writes a dockable window of a workspace.</summary>
		private void Write_WSESW(WorkspaceDockableWindow o)
		{
			Begin("WSESW", o);
			A("PaneClsid", o.PaneClsid);
			A("ShowMode", o.ShowMode);
			A("Note", o.Note);
			A("Keep", o.Keep);
			A("Browser", o.Browser);
			A("CustomData", o.CustomData);
			A("ShowState", o.ShowState);
			A("Rect", o.Rect);
			A("ShowKeyboard", o.ShowKeyboard);
			A("CtrlDock", o.CtrlDock);
			A("DockingWin", o.DockingWin);
			A("DockLeft", o.DockLeft);
			A("DockRight", o.DockRight);
			A("DockTop", o.DockTop);
			A("DockBottom", o.DockBottom);
			A("Backup", o.Backup);
			A("TopOver", o.TopOver);
			A("BottomOver", o.BottomOver);
			A("SceneMode", o.SceneMode);
			A("WinState", o.WinState);
			A("ShowStateHigh", o.ShowStateHigh);
			WriteEndElement();
		}

		/// <summary>Writes the ribbon of a workspace: its tabs with their panels.</summary>
		private void Write_WSRibbonRoot(WSRibbonRoot o)
		{
			Begin("WSRibbonRoot", o);
			foreach (WSRibbonTabSourceReference tab in o.WorkspaceRibbonTabs)
			{
				Begin("WSRibbonTabSourceReference", tab);
				A("MenuGroup", tab.MenuGroup);
				A("Show", tab.Show);
				foreach (WSRibbonPanelSourceReference panel in tab.WorkspaceRibbonPanels)
				{
					Begin("WSRibbonPanelSourceReference", panel);
					A("MenuGroup", panel.MenuGroup);
					A("Show", panel.Show);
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
			A("Name", o.Name);
			foreach (MacroGroup group in o.MacroGroups)
				Write_MacroGroup(group);
			Root<PopMenu>("PopMenuRoot", o.PopMenus.Cast<PopMenu>().Where(p => !p.IsShortcutMenu), Write_PopMenu);
			Root<PopMenu>("ContextPopMenuRoot", o.PopMenus.Cast<PopMenu>().Where(p => p.IsShortcutMenu), Write_PopMenu);
			Root<Toolbar>("ToolbarRoot", o.Toolbars, Write_Toolbar);
			Root<Toolbar>("ToolPanelRoot", o.ToolPanels, Write_Toolbar);
			Root<PanelSet>("PanelSetRoot", o.PanelSets, Write_PanelSet);
			Root<ImageMenu>("ImageMenuRoot", o.ImageMenus, Write_ImageMenu);
			Root<ScreenMenu>("ScreenMenuRoot", o.ScreenMenus, Write_ScreenMenu);
			Root<TabletMenu>("TabletMenuRoot", o.TabletMenus, Write_TabletMenu);
			Root<ButtonGroup>("MouseButtonRoot", o.MouseButtons, Write_ButtonGroup);
			Root<ButtonGroup>("DigitizerButtonRoot", o.DigitizerButtons, Write_ButtonGroup);
			Root<MenuAccelerator>("AcceleratorRoot", o.Accelerators, Write_MenuAccelerator);
			Root<TemporaryOverride>("OverrideRoot", o.TemporaryOverrides, Write_Override);
			Root<DoubleClickAction>("DoubleClickRoot", o.DoubleClickActions, Write_DoubleClickAction);
			Root<ObjectType>("QuickPropertiesRoot", o.QuickProperties, Write_QuickObjectType);
			Root<ObjectType>("RolloverTooltipRoot", o.RolloverTooltips, Write_QuickObjectType);
			Root<QuickAccessToolbar>("QuickAccessToolbarRoot", o.QuickAccessToolbars, Write_QuickAccessToolbar);
			if (WriteFullContents)
				Write_RibbonRoot(o.RibbonRoot);
			Root<string>("LSPFiles", o.LspFiles, file => WriteElementString("LSPFile", file));
			WriteEndElement();
		}

		/// <summary>Writes a macro group with its macros.</summary>
		private void Write_MacroGroup(MacroGroup o)
		{
			WriteStartElement("MacroGroup");
			A("Name", o.Name);
			A("DefaultGroup", o.DefaultGroup);
			foreach (MenuMacro macro in o.MenuMacros)
				Write_MenuMacro(macro);
			WriteEndElement();
		}

		/// <summary>Writes a menu macro with its macro.</summary>
		private void Write_MenuMacro(MenuMacro o)
		{
			Begin("MenuMacro", o);
			if (o.Macro != null)
				Write_Macro(o.Macro);
			WriteEndElement();
		}

		/// <summary>Writes the data of a macro and its tooltip.</summary>
		private void Write_Macro(Macro o)
		{
			WriteStartElement("Macro");
			A("MacroType", o.Type);
			A("Name", o.Name);
			A("Command", o.Command);
			A("Tags", o.Tags);
			A("HelpString", o.HelpString);
			A("SmallImage", o.SmallImage);
			A("LargeImage", o.LargeImage);
			if (o.ToolTip != null)
			{
				WriteStartElement("ToolTip");
				A("TTBasicContent", o.ToolTip.BasicContent);
				A("TTExtendedContent", o.ToolTip.ExtendedContent);
				WriteEndElement();
			}
			WriteEndElement();
		}

		/// <summary>Writes a pop or shortcut menu with its items.</summary>
		private void Write_PopMenu(PopMenu o)
		{
			Begin("PopMenu", o);
			A("Description", o.Description);
			A("SubName", o.SubName);
			Write_Aliases(o.Aliases);
			foreach (PopMenuItemBase item in o.PopMenuItems)
				Write_Element(item is PopMenuRef ? "PopMenuRef" : "PopMenuItem", item);
			WriteEndElement();
		}

		/// <summary>Writes a toolbar or tool panel with its items.</summary>
		private void Write_Toolbar(Toolbar o)
		{
			Begin(o is ToolPanel ? "ToolPanel" : "Toolbar", o);
			A("HelpString", o.HelpString);
			A("LoadPopup", o.LoadPopup);
			A("ToolbarVisible", o.ToolbarVisible);
			A("ToolbarOrient", o.Orientation);
			A("Width", o.Width);
			A("Height", o.Height);
			A("ShowFlyout", o.ShowFlyout);
			if (o is ToolPanel)
				A("DrawSeparator", ((ToolPanel)o).DrawSeparator);
			Write_Aliases(o.Aliases);
			foreach (ToolbarItemBase item in o.ToolbarItems)
				Write_ToolbarItem(item);
			WriteEndElement();
		}

		/// <summary>Writes a button, flyout or control of a toolbar.</summary>
		private void Write_ToolbarItem(ToolbarItemBase o)
		{
			Begin(o is ToolbarFlyout ? "ToolbarFlyout" : o is ToolbarControl ? "ToolbarControl" : "ToolbarButton", o);
			if (o is ToolbarFlyout)
				A("UseOwnIcon", ((ToolbarFlyout)o).UseOwnIcon);
			if (o is ToolbarControl)
				A("ControlType", ((ToolbarControl)o).ControlType);
			WriteEndElement();
		}

		/// <summary>Writes a panel set with its panels and their tool panel references.</summary>
		private void Write_PanelSet(PanelSet o)
		{
			Begin("PanelSet", o);
			foreach (Panel panel in o.Panels)
			{
				Begin("Panel", panel);
				A("ToolPanelRef", panel.ToolPanelRef == null ? null : panel.ToolPanelRef.ToolPanelID);
				A("SlideoutToolPanelRef", panel.SlideoutToolPanelRef == null ? null : panel.SlideoutToolPanelRef.ToolPanelID);
				Write_Aliases(panel.Aliases);
				WriteEndElement();
			}
			WriteEndElement();
		}

		/// <summary>Writes an image menu with its items.</summary>
		private void Write_ImageMenu(ImageMenu o)
		{
			Begin("ImageMenu", o);
			A("ImagePath", o.ImagePath);
			Write_Aliases(o.Aliases);
			foreach (ImageMenuItem item in o.MenuItems)
			{
				Begin("ImageMenuItem", item);
				A("SlideLibrary", item.SlideLibrary);
				A("SlideName", item.SlideName);
				A("Size", item.Size);
				WriteEndElement();
			}
			WriteEndElement();
		}

		/// <summary>Writes a screen menu with its items.</summary>
		private void Write_ScreenMenu(ScreenMenu o)
		{
			Begin("ScreenMenu", o);
			A("ScreenName", o.ScreenName);
			A("Submenus", o.Submenus);
			A("IsMenu", o.IsMenu);
			Write_Aliases(o.Aliases);
			foreach (ScreenMenuItem item in o.MenuItems)
			{
				Begin("ScreenMenuItem", item);
				A("Display", item.Style);
				WriteEndElement();
			}
			WriteEndElement();
		}

		/// <summary>Writes a tablet menu with its items.</summary>
		private void Write_TabletMenu(TabletMenu o)
		{
			Begin("TabletMenu", o);
			A("Rows", o.Rows);
			A("Columns", o.Columns);
			Write_Aliases(o.Aliases);
			foreach (TabletMenuItem item in o.MenuItems)
				Write_Element("TabletMenuItem", item);
			WriteEndElement();
		}

		/// <summary>Writes a mouse or digitizer button group with its buttons.</summary>
		private void Write_ButtonGroup(ButtonGroup o)
		{
			Begin("ButtonGroup", o);
			foreach (ButtonItem item in o.ButtonItems)
				Write_Element("ButtonItem", item);
			WriteEndElement();
		}

		/// <summary>Writes a shortcut key.</summary>
		private void Write_MenuAccelerator(MenuAccelerator o)
		{
			Begin("MenuAccelerator", o);
			A("MenuName", o.MenuName);
			A("MenuSubName", o.MenuSubName);
			A("bUseVirtual", o.VirtCode);
			A("OverrideItem", o.ItemOverride);
			WriteEndElement();
		}

		/// <summary>Writes a temporary override with its second macro.</summary>
		private void Write_Override(TemporaryOverride o)
		{
			Begin("Override", o);
			A("MacroRef", o.Macro2ID);
			WriteEndElement();
		}

		/// <summary>Writes a double-click action with its command.</summary>
		private void Write_DoubleClickAction(DoubleClickAction o)
		{
			Begin("DoubleClickAction", o);
			A("DxfName", o.DxfName);
			A("PropertyValue", o.PropertyValue);
			if (o.Command != null)
				Write_Element("Command", o.Command);
			WriteEndElement();
		}

		/// <summary>Writes an object type of the quick properties or rollover tooltips with its properties.</summary>
		private void Write_QuickObjectType(ObjectType o)
		{
			Begin("QuickObjectType", o);
			A("ShowProperties", o.ShowProperties);
			A("MaintainAspectRatio", o.MaintainAspectRatio);
			foreach (ObjectPropertyBase property in o.Properties)
				Write_Element("QuickObjectProperty", property);
			WriteEndElement();
		}

		/// <summary>Writes a quick access toolbar with its items.</summary>
		private void Write_QuickAccessToolbar(QuickAccessToolbar o)
		{
			Begin("QuickAccessToolbar", o);
			Write_Aliases(o.Aliases);
			foreach (RibbonItem item in o.QuickAccessToolbarItems)
				Write_RibbonItem(item);
			WriteEndElement();
		}

		/// <summary>Writes the ribbon root: its panels, tabs and tab selectors.</summary>
		private void Write_RibbonRoot(RibbonRoot o)
		{
			Begin("RibbonRoot", o);
			Root<RibbonItem>("RibbonPanelSourceCollection", o.PanelSources, Write_RibbonItem);
			Root<RibbonItem>("RibbonTabSourceCollection", o.TabSources, tab => Write_Ribbon("RibbonTabSource", tab));
			Root<RibbonItem>("RibbonTabSelectors", o.TabSelectors, selector => Write_Ribbon("RibbonTabSelector", selector));
			WriteEndElement();
		}

		/// <summary>
		/// Writes a ribbon element: what every element has, its text, its items (a tab's panel
		/// references, a row's controls...) and the command it holds.
		/// </summary>
		private void Write_Ribbon(string n, RibbonItem o)
		{
			Begin(n, o);
			A("Text", o.Text);
			foreach (object child in o.Children())
			{
				if (child is RibbonCommandHolder)
					Write_Ribbon(child is RibbonDialogBoxLauncher ? "DialogBoxLauncher" : "RibbonSplitButtonCommand", (RibbonItem)child);
				else
					foreach (RibbonItem item in (IEnumerable)child)
					{
						if (item is RibbonPanelSourceReference)
							Write_Ribbon("RibbonPanelSourceReference", item);
						else
							Write_RibbonItem(item);
					}
			}
			WriteEndElement();
		}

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

		private void Write_RibbonControlBase(string n, string ns, RibbonControlBase o, bool isNullable, bool needType)
		{
			Write_Ribbon(n, o);
		}
	}
}
