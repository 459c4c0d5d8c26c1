using System;
using System.Collections;

namespace Autodesk.AutoCAD.Customization
{
	internal partial class CustWrap
	{
		/// <summary>The name of the section's menu group, which workspace references name.</summary>
		private string MenuGroupName
		{
			get { return _cs.MenuGroup.Name; }
		}

		/// <summary>The workspace of that name, compared without case; null when none.</summary>
		private Workspace WorkspaceNamed(string name)
		{
			foreach (Workspace ws in _cs.Workspaces)
				if (string.Equals(ws.Name, name, StringComparison.OrdinalIgnoreCase))
					return ws;
			return null;
		}

		/// <summary>Renames the workspace of the old name; nothing when there is none.</summary>
		internal void renameWorkspace(string oldName, string newName)
		{
			Workspace ws = WorkspaceNamed(oldName);
			if (ws != null)
				ws.Name = newName;
		}

		/// <summary>Removes the workspace of that name; nothing when there is none.</summary>
		internal void deleteWorkspace(string name)
		{
			Workspace ws = WorkspaceNamed(name);
			if (ws == null)
				return;
			_cs.Workspaces.Remove(ws);
			_cs.SetWorkspacesAreModified();
		}

		/// <summary>
		/// The reference among the workspace's references to the element, whose data (read by
		/// dataOf) is data; null data matches any. Null when there is none.
		/// </summary>
		private static T FindReference<T>(IEnumerable references, CustomizationElement element, Func<T, string> dataOf, string data) where T : CustomizationElement
		{
			foreach (T r in references)
				if (r.RefID == element.ElementID && (data == null || dataOf(r) == data))
					return r;
			return null;
		}

		/// <summary>Runs add for each workspace of the section that find finds nothing in.</summary>
		private void AddToAllWorkspaces(Func<Workspace, object> find, Action<Workspace> add)
		{
			foreach (Workspace ws in _cs.Workspaces)
				if (find(ws) == null)
					add(ws);
		}

		/// <summary>Removes from each workspace of the section every reference that find finds.</summary>
		private void RemoveFromAllWorkspaces(Func<Workspace, CustomizationElement> find)
		{
			foreach (Workspace ws in _cs.Workspaces)
			{
				CustomizationElement r;
				while ((r = find(ws)) != null)
					r.OwningCollection.Remove(r);
			}
		}

		/// <summary>A reference of the workspace to the toolbar of the source section.</summary>
		internal WorkspaceToolbar CreateWSToolbar(Workspace workspace, Toolbar tb, CustWrap sourceCui)
		{
			return new WorkspaceToolbar(workspace, tb.ElementID, sourceCui.MenuGroupName);
		}

		/// <summary>The workspace's reference to the toolbar with that data; null when none.</summary>
		internal WorkspaceToolbar FindWSToolbar(Workspace ws, Toolbar tb, string data)
		{
			return FindReference<WorkspaceToolbar>(ws.WorkspaceToolbars, tb, r => r.Data, data);
		}

		/// <summary>Adds a reference to the toolbar to each workspace that has none.</summary>
		internal void AddWSToolbarToAllWorkspaces(Toolbar tb, CustWrap sourceCui)
		{
			AddToAllWorkspaces(ws => FindWSToolbar(ws, tb, null), ws => CreateWSToolbar(ws, tb, sourceCui));
		}

		/// <summary>Removes the references to the toolbar from all workspaces.</summary>
		internal void RemoveWSToolbarFromAllWorkspaces(Toolbar tb, CustWrap cui)
		{
			RemoveFromAllWorkspaces(ws => FindWSToolbar(ws, tb, null));
		}

		/// <summary>A reference of the workspace to the pop menu of its section, with that shortcut menu data.</summary>
		internal WorkspacePopMenu CreateWSPop(Workspace workspace, PopMenu pm, string shortcutMenuData)
		{
			WorkspacePopMenu wp = new WorkspacePopMenu(workspace, pm.ElementID, pm.CustomizationSection.MenuGroup.Name);
			wp.ShortcutMenuData = shortcutMenuData;
			return wp;
		}

		/// <summary>The workspace's reference to the pop menu with that shortcut menu data; null when none.</summary>
		internal WorkspacePopMenu FindWSPop(Workspace ws, PopMenu pm, string shortcutMenuData)
		{
			return FindReference<WorkspacePopMenu>(ws.WorkspacePopMenus, pm, r => r.ShortcutMenuData, shortcutMenuData);
		}

		/// <summary>Adds a reference to the pop menu of the source section to each workspace that has none.</summary>
		internal void AddWSPopToAllWorkspaces(PopMenu pm, CustWrap sourceCui)
		{
			AddToAllWorkspaces(ws => FindWSPop(ws, pm, null), ws => new WorkspacePopMenu(ws, pm.ElementID, sourceCui.MenuGroupName));
		}

		/// <summary>Removes the references to the pop menu from all workspaces.</summary>
		internal void RemoveWSPopFromAllWorkspaces(PopMenu pm, CustWrap cui)
		{
			RemoveFromAllWorkspaces(ws => FindWSPop(ws, pm, null));
		}

		/// <summary>A reference of the workspace to the quick access toolbar of the source section.</summary>
		internal WorkspaceQuickAccessToolbar CreateWSQuickAccessToolbar(Workspace workspace, QuickAccessToolbar qatb, CustWrap sourceCui)
		{
			return new WorkspaceQuickAccessToolbar(workspace, qatb.ElementID, sourceCui.MenuGroupName);
		}

		/// <summary>The workspace's reference to the quick access toolbar with that data; null when none.</summary>
		internal WorkspaceQuickAccessToolbar FindWSQuickAccessToolbar(Workspace ws, QuickAccessToolbar qatbar, string data)
		{
			return FindReference<WorkspaceQuickAccessToolbar>(ws.WorkspaceQuickAccessToolbars, qatbar, r => r.Data, data);
		}

		/// <summary>Adds a reference to the quick access toolbar to each workspace that has none.</summary>
		internal void AddWSQuickAccessToolbarToAllWorkspaces(QuickAccessToolbar qatb, CustWrap qatbCui)
		{
			AddToAllWorkspaces(ws => FindWSQuickAccessToolbar(ws, qatb, null), ws => CreateWSQuickAccessToolbar(ws, qatb, qatbCui));
		}

		/// <summary>
		/// A reference of the workspace to the tab, naming the menu group of the tab's section; given
		/// refToMimic, it takes that reference's Show and copies of its panel references.
		/// </summary>
		internal WSRibbonTabSourceReference CreateWSTab(Workspace workspace, RibbonTabSource tabSource, string sourceCuiName, WSRibbonTabSourceReference refToMimic)
		{
			WSRibbonTabSourceReference r = new WSRibbonTabSourceReference(workspace.WorkspaceRibbonRoot, tabSource.ElementID, tabSource.CustomizationSection.MenuGroup.Name);
			if (refToMimic == null)
				return r;
			r.Show = refToMimic.Show;
			foreach (WSRibbonPanelSourceReference p in refToMimic.WorkspaceRibbonPanels)
				new WSRibbonPanelSourceReference(r, p.RefID, p.MenuGroup).Show = p.Show;
			return r;
		}

		/// <summary>The workspace's reference to the tab; null when none. A tab reference holds no client data to match.</summary>
		internal WSRibbonTabSourceReference FindWSTab(Workspace workspace, RibbonTabSource tabSource, string data)
		{
			return FindReference<WSRibbonTabSourceReference>(workspace.WorkspaceRibbonRoot.WorkspaceRibbonTabs, tabSource, null, null);
		}

		/// <summary>
		/// Adds to the workspace's reference to the tab a reference to each panel of the tab that it
		/// lacks; the added panel references, or null when the workspace has no reference to the tab.
		/// </summary>
		internal ICollection MergeWSTab(Workspace workspace, RibbonTabSource tabSource)
		{
			WSRibbonTabSourceReference wsTab = FindWSTab(workspace, tabSource, null);
			if (wsTab == null)
				return null;
			ArrayList merged = new ArrayList();
			foreach (RibbonPanelSourceReference panel in tabSource.Items)
			{
				bool present = false;
				foreach (WSRibbonPanelSourceReference p in wsTab.WorkspaceRibbonPanels)
					present |= p.RefID == panel.RefID;
				if (!present)
					merged.Add(new WSRibbonPanelSourceReference(wsTab, panel.RefID, wsTab.MenuGroup));
			}
			return merged;
		}

		/// <summary>Merges the tab into the workspace's reference to it, adding one first when there is none.</summary>
		internal ICollection MergeOrAddTabToWorkspace(Workspace workspace, RibbonTabSource tabSource)
		{
			if (FindWSTab(workspace, tabSource, null) == null)
				CreateWSTab(workspace, tabSource, null, null);
			return MergeWSTab(workspace, tabSource);
		}

		/// <summary>Removes the workspace's reference to the tab; false when it has none.</summary>
		internal bool RemoveTabFromWorkspace(Workspace workspace, RibbonTabSource tabSource)
		{
			WSRibbonTabSourceReference r = FindWSTab(workspace, tabSource, null);
			if (r != null)
				RemoveWSTab(workspace, r);
			return r != null;
		}

		/// <summary>Removes the tab reference from the workspace; nothing when the workspace lacks it.</summary>
		internal void RemoveWSTab(Workspace ws, WSRibbonTabSourceReference wsTsr)
		{
			WorkspaceRibbonTabCollection tabs = ws.WorkspaceRibbonRoot.WorkspaceRibbonTabs;
			if (tabs.Contains(wsTsr))
				tabs.Remove(wsTsr);
		}

		/// <summary>
		/// References the other section's toolbars, menus (not shortcut menus) and ribbon tabs with
		/// their panels in each workspace of this section that lacks them.
		/// </summary>
		internal void addToolbarsMenusAndPanelsToWorkspace(CustWrap fromCui)
		{
			MenuGroup mg = fromCui._cs.MenuGroup;
			foreach (Toolbar tb in mg.Toolbars)
				AddWSToolbarToAllWorkspaces(tb, fromCui);
			foreach (PopMenu pm in mg.PopMenus)
				if (!pm.IsShortcutMenu)
					AddWSPopToAllWorkspaces(pm, fromCui);
			foreach (RibbonTabSource tab in mg.RibbonRoot.TabSources)
				foreach (Workspace ws in _cs.Workspaces)
					MergeOrAddTabToWorkspace(ws, tab);
		}
	}
}
