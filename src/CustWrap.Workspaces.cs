using System;
using System.Collections;

namespace Autodesk.AutoCAD.Customization
{
	internal partial class CustWrap
	{
		internal void renameWorkspace(string oldName, string newName) { throw new NotImplementedException("issue 7: Workspaces"); }
		internal void deleteWorkspace(string name) { throw new NotImplementedException("issue 7: Workspaces"); }
		internal WorkspaceToolbar CreateWSToolbar(Workspace workspace, Toolbar tb, CustWrap sourceCui) { throw new NotImplementedException("issue 7: Workspaces"); }
		internal WorkspaceToolbar FindWSToolbar(Workspace ws, Toolbar tb, string data) { throw new NotImplementedException("issue 7: Workspaces"); }
		internal void AddWSToolbarToAllWorkspaces(Toolbar tb, CustWrap sourceCui) { throw new NotImplementedException("issue 7: Workspaces"); }
		internal void RemoveWSToolbarFromAllWorkspaces(Toolbar tb, CustWrap cui) { throw new NotImplementedException("issue 7: Workspaces"); }
		internal WorkspacePopMenu CreateWSPop(Workspace workspace, PopMenu pm, string shortcutMenuData) { throw new NotImplementedException("issue 7: Workspaces"); }
		internal WorkspacePopMenu FindWSPop(Workspace ws, PopMenu pm, string shortcutMenuData) { throw new NotImplementedException("issue 7: Workspaces"); }
		internal void AddWSPopToAllWorkspaces(PopMenu pm, CustWrap sourceCui) { throw new NotImplementedException("issue 7: Workspaces"); }
		internal void RemoveWSPopFromAllWorkspaces(PopMenu pm, CustWrap cui) { throw new NotImplementedException("issue 7: Workspaces"); }
		internal WorkspaceQuickAccessToolbar CreateWSQuickAccessToolbar(Workspace workspace, QuickAccessToolbar qatb, CustWrap sourceCui) { throw new NotImplementedException("issue 7: Workspaces"); }
		internal WorkspaceQuickAccessToolbar FindWSQuickAccessToolbar(Workspace ws, QuickAccessToolbar qatbar, string data) { throw new NotImplementedException("issue 7: Workspaces"); }
		internal void AddWSQuickAccessToolbarToAllWorkspaces(QuickAccessToolbar qatb, CustWrap qatbCui) { throw new NotImplementedException("issue 7: Workspaces"); }
		internal WSRibbonTabSourceReference CreateWSTab(Workspace workspace, RibbonTabSource tabSource, string sourceCuiName, WSRibbonTabSourceReference refToMimic) { throw new NotImplementedException("issue 7: Workspaces"); }
		internal WSRibbonTabSourceReference FindWSTab(Workspace workspace, RibbonTabSource tabSource, string data) { throw new NotImplementedException("issue 7: Workspaces"); }
		internal ICollection MergeWSTab(Workspace workspace, RibbonTabSource tabSource) { throw new NotImplementedException("issue 7: Workspaces"); }
		internal ICollection MergeOrAddTabToWorkspace(Workspace workspace, RibbonTabSource tabSource) { throw new NotImplementedException("issue 7: Workspaces"); }
		internal bool RemoveTabFromWorkspace(Workspace workspace, RibbonTabSource tabSource) { throw new NotImplementedException("issue 7: Workspaces"); }
		internal void RemoveWSTab(Workspace ws, WSRibbonTabSourceReference wsTsr) { throw new NotImplementedException("issue 7: Workspaces"); }
		internal void addToolbarsMenusAndPanelsToWorkspace(CustWrap fromCui) { throw new NotImplementedException("issue 7: Workspaces"); }
	}
}
