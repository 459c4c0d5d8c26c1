using System;
using System.Collections;

namespace Autodesk.AutoCAD.Customization
{
	internal partial class CustWrap
	{
		internal MenuMacro getMenuMacro(string uid) { throw new NotImplementedException("issue 5: Look-ups, creation through the section, defaults"); }
		internal object getMenuObj(string uid) { throw new NotImplementedException("issue 5: Look-ups, creation through the section, defaults"); }
		internal PopMenu getPopMenu(string uid) { throw new NotImplementedException("issue 5: Look-ups, creation through the section, defaults"); }
		internal PopMenuItemBase getPopMenuItemBase(string uid) { throw new NotImplementedException("issue 5: Look-ups, creation through the section, defaults"); }
		internal Toolbar getToolbar(string uid) { throw new NotImplementedException("issue 5: Look-ups, creation through the section, defaults"); }
		internal QuickAccessToolbar getQuickAccessToolbar(string uid) { throw new NotImplementedException("issue 5: Look-ups, creation through the section, defaults"); }
		internal ToolbarButton getToolbarButton(string uid) { throw new NotImplementedException("issue 5: Look-ups, creation through the section, defaults"); }
		internal ToolbarFlyout getToolbarFlyout(string uid) { throw new NotImplementedException("issue 5: Look-ups, creation through the section, defaults"); }
		internal Panel getPanel(string uid) { throw new NotImplementedException("issue 5: Look-ups, creation through the section, defaults"); }
		internal Macro getMacroForToolbarButton(ToolbarButton tb) { throw new NotImplementedException("issue 5: Look-ups, creation through the section, defaults"); }
		internal ArrayList getListRefMacro(string uid) { throw new NotImplementedException("issue 5: Look-ups, creation through the section, defaults"); }
		internal MenuMacro CreateNewMenuMacro() { throw new NotImplementedException("issue 5: Look-ups, creation through the section, defaults"); }
		internal PopMenu CreatePopMenu(bool isUserCreated) { throw new NotImplementedException("issue 5: Look-ups, creation through the section, defaults"); }
		internal PopMenu CreateShortcutMenu() { throw new NotImplementedException("issue 5: Look-ups, creation through the section, defaults"); }
		internal void BlankButtonItem(ButtonItem bi) { throw new NotImplementedException("issue 5: Look-ups, creation through the section, defaults"); }
		internal void BlankScreenMenuItem(ScreenMenuItem smi) { throw new NotImplementedException("issue 5: Look-ups, creation through the section, defaults"); }
		internal void BlankTabletMenuItem(TabletMenuItem tmi) { throw new NotImplementedException("issue 5: Look-ups, creation through the section, defaults"); }
		internal void EnsureMenuHasDefaults() { throw new NotImplementedException("issue 5: Look-ups, creation through the section, defaults"); }
	}
}
