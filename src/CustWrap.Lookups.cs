using System;
using System.Collections;
using System.IO;

namespace Autodesk.AutoCAD.Customization
{
	internal partial class CustWrap
	{
		/// <summary>The name a menu group without one gets when the section has no file name.</summary>
		internal const string DefaultMenuGroupName = "CUSTOM";

		/// <summary>The element of the section with that UID when it is of that kind; null otherwise.</summary>
		private T Find<T>(string uid) where T : class
		{
			return _cs.UIDTable[uid] as T;
		}

		/// <summary>The menu macro with that UID; null when none.</summary>
		internal MenuMacro getMenuMacro(string uid)
		{
			return Find<MenuMacro>(uid);
		}

		/// <summary>The element of the menu group with that UID; null when none.</summary>
		internal object getMenuObj(string uid)
		{
			CustomizationElement e = _cs.UIDTable[uid];
			for (ElementBase p = e; p != null; p = p.Parent)
				if (p == _cs.MenuGroup)
					return e;
			return null;
		}

		/// <summary>The pop menu with that UID; null when none.</summary>
		internal PopMenu getPopMenu(string uid)
		{
			return Find<PopMenu>(uid);
		}

		/// <summary>The pop menu item or pop menu reference with that UID; null when none.</summary>
		internal PopMenuItemBase getPopMenuItemBase(string uid)
		{
			return Find<PopMenuItemBase>(uid);
		}

		/// <summary>The toolbar with that UID; null when none (a tool panel is no toolbar here).</summary>
		internal Toolbar getToolbar(string uid)
		{
			Toolbar tb = Find<Toolbar>(uid);
			return tb != null && !tb.IsToolPanel ? tb : null;
		}

		/// <summary>The quick access toolbar with that UID; null when none.</summary>
		internal QuickAccessToolbar getQuickAccessToolbar(string uid)
		{
			return Find<QuickAccessToolbar>(uid);
		}

		/// <summary>The toolbar button with that UID; null when none.</summary>
		internal ToolbarButton getToolbarButton(string uid)
		{
			return Find<ToolbarButton>(uid);
		}

		/// <summary>The toolbar flyout with that UID; null when none.</summary>
		internal ToolbarFlyout getToolbarFlyout(string uid)
		{
			return Find<ToolbarFlyout>(uid);
		}

		/// <summary>The panel with that UID; null when none.</summary>
		internal Panel getPanel(string uid)
		{
			return Find<Panel>(uid);
		}

		/// <summary>The workspace with that UID; null when none.</summary>
		internal Workspace getWorkspace(string uid)
		{
			return Find<Workspace>(uid);
		}

		/// <summary>The macro that the button's macro reference names; null when it names none.</summary>
		internal Macro getMacroForToolbarButton(ToolbarButton tb)
		{
			MenuMacro mm = getMenuMacro(tb.RefID);
			return mm == null ? null : mm.Macro;
		}

		/// <summary>
		/// The elements that refer to the menu macro of that UID (a temporary override also by its
		/// second macro, a double-click action by its command); empty when no macro has that UID.
		/// </summary>
		internal ArrayList getListRefMacro(string uid)
		{
			ArrayList refs = new ArrayList();
			if (getMenuMacro(uid) == null)
				return refs;
			foreach (ElementBase e in _cs.Descendants())
			{
				CustomizationElement r = e as CustomizationElement;
				if (r != null && (r.RefID == uid || (r is TemporaryOverride && ((TemporaryOverride)r).Macro2ID == uid)))
					refs.Add(r);
			}
			return refs;
		}

		/// <summary>A new, empty menu macro in the menu group's default macro group.</summary>
		internal MenuMacro CreateNewMenuMacro()
		{
			EnsureMenuHasDefaults();
			MacroGroup group = null;
			foreach (MacroGroup g in _cs.MenuGroup.MacroGroups)
				if (group == null || (g.DefaultGroup && !group.DefaultGroup))
					group = g;
			return new MenuMacro(group, "", "", null);
		}

		/// <summary>A new, empty pop menu among the menu group's pop menus, with the next POP alias.</summary>
		internal PopMenu CreatePopMenu(bool isUserCreated)
		{
			return NewPopMenu(false, isUserCreated);
		}

		/// <summary>
		/// A new, empty shortcut menu among the menu group's pop menus, with the next context alias;
		/// the MNR is to be rebuilt.
		/// </summary>
		internal PopMenu CreateShortcutMenu()
		{
			_cs.SetMNRRebuildRequired();
			return NewPopMenu(true, false);
		}

		/// <summary>A new pop menu, numbered by PopMenuCollection.AddPopMenu and registered by its UID.</summary>
		private PopMenu NewPopMenu(bool isShortcutMenu, bool isUserCreated)
		{
			PopMenu pm = new PopMenu();
			pm.SerializedRevision = CustomizationSection.GetRev();
			pm.IsShortcutMenu = isShortcutMenu;
			pm.IsUserCreated = isUserCreated;
			_cs.MenuGroup.PopMenus.AddPopMenu(pm, null);
			pm.Register();
			return pm;
		}

		/// <summary>The button item keeps its place and runs the blank button macro.</summary>
		internal void BlankButtonItem(ButtonItem bi)
		{
			bi.RefID = BlankMacro("Button").ElementID;
		}

		/// <summary>The screen menu item keeps its place and runs the blank screen menu macro.</summary>
		internal void BlankScreenMenuItem(ScreenMenuItem smi)
		{
			smi.RefID = BlankMacro("ScreenMenuItem").ElementID;
		}

		/// <summary>The tablet menu item keeps its place and runs the blank tablet menu macro.</summary>
		internal void BlankTabletMenuItem(TabletMenuItem tmi)
		{
			tmi.RefID = BlankMacro("TabletMenuItem").ElementID;
		}

		/// <summary>The empty macro of that kind of item (UID ID_Blank + kind); made on first use.</summary>
		private MenuMacro BlankMacro(string kind)
		{
			MenuMacro mm = getMenuMacro("ID_Blank" + kind);
			if (mm == null)
			{
				mm = CreateNewMenuMacro();
				mm.ElementID = "ID_Blank" + kind;
			}
			return mm;
		}

		/// <summary>
		/// Gives the section what the code needs and it lacks: a menu group name (the file's name, or
		/// DefaultMenuGroupName), a default macro group of that name and the header's common items.
		/// </summary>
		internal void EnsureMenuHasDefaults()
		{
			MenuGroup mg = _cs.MenuGroup;
			if (string.IsNullOrEmpty(mg.Name))
				mg.Name = string.IsNullOrEmpty(_cs.CUIFileName) ? DefaultMenuGroupName : Path.GetFileNameWithoutExtension(_cs.CUIFileName);
			if (mg.MacroGroups.Count == 0)
				new MacroGroup(mg.Name, true, mg);
			CommonConfiguration cc = _cs.HeaderSection.CommonConfiguration;
			if (cc.CommonItems == null)
				cc.CommonItems = new CommonItems(cc);
		}
	}
}
