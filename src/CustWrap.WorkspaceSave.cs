using System;
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Customization
{
	internal partial class CustWrap
	{
		/// <summary>The workspace being saved, between UpdateWorkspace and UpdateWorkspaceComplete.</summary>
		private Workspace _savingWorkspace;

		/// <summary>The temp configuration section of the save, from startWorkspaceConfigRoot on.</summary>
		private WorkspaceConfig _savingConfig;

		/// <summary>The configuration sections of the header.</summary>
		private List<WorkspaceConfig> WorkspaceConfigs
		{
			get { return _cs.Workspaces.WorkspaceConfigurations.Sections; }
		}

		/// <summary>True when the names are equal, ignoring case.</summary>
		private static bool SameName(string a, string b)
		{
			return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>The first item of the kind that matches; null when none does.</summary>
		private static T FindItem<T>(IEnumerable items, Func<T, bool> match) where T : class
		{
			foreach (object item in items)
				if (item is T && match((T)item))
					return (T)item;
			return null;
		}

		/// <summary>
		/// The first item of the kind that matches among the items of this section's menu group or,
		/// next, a loaded partial's, with the name of the menu group that holds it; null when none does.
		/// </summary>
		private T FindLoadedItem<T>(Func<MenuGroup, IEnumerable> items, Func<T, bool> match, out string group) where T : class
		{
			T found = null;
			CustWrap holder = FindLoaded(c => (found = FindItem(items(c._cs.MenuGroup), match)) != null);
			group = holder == null ? null : holder.MenuGroupName;
			return found;
		}

		/// <summary>The workspace of that name: the one being saved or one of the section's.</summary>
		private Workspace FindSavedWorkspace(string name)
		{
			if (_savingWorkspace != null && SameName(_savingWorkspace.Name, name))
				return _savingWorkspace;
			return WorkspaceNamed(name);
		}

		/// <summary>Starts a save: a new temp configuration section, no workspace yet.</summary>
		internal bool startWorkspaceConfigRoot()
		{
			_savingWorkspace = null;
			_savingConfig = new WorkspaceConfig(null, null);
			return true;
		}

		/// <summary>
		/// Makes the workspace of that name (the section's, or a new one that UpdateWorkspaceComplete
		/// adds) the one being saved and gives it the host's values.
		/// </summary>
		internal Workspace UpdateWorkspace(string Name, string shortName, string wsMenu, string rtMRU, string ltMRU, string tpMRU, string bmMRU, string customData, string Palettes, string Note)
		{
			Workspace ws = WorkspaceNamed(Name) ?? new Workspace();
			ws.Name = Name;
			ws.ShortName = shortName;
			ws.Menu = wsMenu;
			ws.RightMRU = rtMRU;
			ws.LeftMRU = ltMRU;
			ws.TopMRU = tpMRU;
			ws.BottomMRU = bmMRU;
			ws.CustomData = customData;
			ws.Palettes = Palettes;
			ws.Note = Note;
			return _savingWorkspace = ws;
		}

		/// <summary>
		/// Gives the workspace's entry for the toolbar (found by name or alias in this section or a loaded
		/// partial; made when missing) the host's position, size and dock state, and the menu group that
		/// holds the toolbar; null when the workspace or the toolbar is unknown.
		/// </summary>
		internal WorkspaceToolbar UpdateWSToolbar(string ws, string tb, string data, int posX, int posY, int width, int height, int barDockState, int wideDocked, int textRows)
		{
			Workspace workspace = FindSavedWorkspace(ws);
			string group;
			Toolbar toolbar = FindLoadedItem<Toolbar>(mg => mg.Toolbars, t => SameName(t.Name, tb) || t.Aliases.Contains(tb), out group);
			if (workspace == null || toolbar == null)
				return null;
			WorkspaceToolbar wst = FindItem<WorkspaceToolbar>(workspace.WorkspaceToolbars, w => w.RefID == toolbar.ElementID)
				?? new WorkspaceToolbar(workspace, toolbar.ElementID, group);
			wst.MenuGroup = group;
			wst.Data = data;
			wst.XVal = posX;
			wst.YVal = posY;
			wst.Width = width;
			wst.Height = height;
			wst.DockState = barDockState;
			wst.WideDocked = wideDocked;
			wst.TextRows = textRows;
			return wst;
		}

		/// <summary>
		/// Gives the workspace's entry for the pop menu (found by name or alias in this section or a
		/// loaded partial; made when missing) the host's data and the menu group that holds the menu;
		/// null when the workspace or the menu is unknown.
		/// </summary>
		internal WorkspacePopMenu UpdateWSPop(string ws, string pm, string shortcutMenuData, int rotation)
		{
			Workspace workspace = FindSavedWorkspace(ws);
			string group;
			PopMenu menu = FindLoadedItem<PopMenu>(mg => mg.PopMenus, p => SameName(p.Name, pm) || p.Aliases.Contains(pm), out group);
			if (workspace == null || menu == null)
				return null;
			WorkspacePopMenu wsp = FindItem<WorkspacePopMenu>(workspace.WorkspacePopMenus, w => w.RefID == menu.ElementID)
				?? new WorkspacePopMenu(workspace, menu.ElementID, group);
			wsp.MenuGroup = group;
			wsp.ShortcutMenuData = shortcutMenuData;
			wsp.Rotation = rotation;
			return wsp;
		}

		/// <summary>
		/// Gives the dockable window of that name in the workspace being saved (made when missing) the
		/// host's values; null when no workspace is being saved.
		/// </summary>
		internal WorkspaceDockableWindow UpdateESW(string Name, string paneClsid, int ShowMode, string Note, string keep, string browser, string customData, int ShowState, string rect, int ShowKeyboard, int CtrlDock, int dockingWin, int dockLeft, int dockRight, int dockTop, int dockBottom, int Backup, string topover, string bottomover, string SceneMode, int WinState, int showStateHigh)
		{
			if (_savingWorkspace == null)
				return null;
			WorkspaceDockableWindow dw = FindItem<WorkspaceDockableWindow>(_savingWorkspace.DockableWindows, d => SameName(d.Name, Name))
				?? new WorkspaceDockableWindow(_savingWorkspace, Name);
			dw.PaneClsid = paneClsid;
			dw.ShowMode = ShowMode;
			dw.Note = Note;
			dw.Keep = keep;
			dw.Browser = browser;
			dw.CustomData = customData;
			dw.ShowState = ShowState;
			dw.Rect = rect;
			dw.ShowKeyboard = ShowKeyboard;
			dw.CtrlDock = CtrlDock;
			dw.DockingWin = dockingWin;
			dw.DockLeft = dockLeft;
			dw.DockRight = dockRight;
			dw.DockTop = dockTop;
			dw.DockBottom = dockBottom;
			dw.Backup = Backup;
			dw.TopOver = topover;
			dw.BottomOver = bottomover;
			dw.SceneMode = SceneMode;
			dw.WinState = WinState;
			dw.ShowStateHigh = showStateHigh;
			return dw;
		}

		/// <summary>
		/// Puts the data of a configuration section into the temp section: after what it holds, or before
		/// it; false when no save was started. markDirty is not used.
		/// </summary>
		internal bool UpdateWorkspaceConfig(string data, bool insertAfter, bool markDirty)
		{
			if (_savingConfig == null)
				return false;
			_savingConfig.Data = insertAfter ? _savingConfig.Data + data : data + _savingConfig.Data;
			return true;
		}

		/// <summary>
		/// Ends the save: a new workspace joins the header's workspaces, and the temp section, named after
		/// the workspace, takes the place of the configuration section of that name (or is appended);
		/// false when no workspace is being saved.
		/// </summary>
		internal bool UpdateWorkspaceComplete()
		{
			Workspace ws = _savingWorkspace;
			if (ws == null)
				return false;
			if (ws.Parent == null)
			{
				_cs.Workspaces.Add(ws);
				ws.PostProcessTree(_cs);
			}
			ws.SetIsModified();
			if (_savingConfig != null)
			{
				_savingConfig.Name = ws.Name;
				_savingConfig.PostProcessTree(_cs.HeaderSection);
				int index = ConfigIndex(ws.Name);
				if (index < 0)
					WorkspaceConfigs.Add(_savingConfig);
				else
				{
					ElementBase.DropReferences(WorkspaceConfigs[index]);
					WorkspaceConfigs[index] = _savingConfig;
				}
				_cs.SetHeaderSectionIsModified();
			}
			_savingWorkspace = null;
			_savingConfig = null;
			return true;
		}

		/// <summary>The index of the configuration section of that name; -1 when none has it.</summary>
		private int ConfigIndex(string name)
		{
			return WorkspaceConfigs.FindIndex(c => SameName(c.Name, name));
		}

		/// <summary>Removes the configuration section of that name, if any.</summary>
		internal void deleteWorkspaceConfig(string name)
		{
			int index = ConfigIndex(name);
			if (index < 0)
				return;
			ElementBase.DropReferences(WorkspaceConfigs[index]);
			WorkspaceConfigs.RemoveAt(index);
			_cs.SetHeaderSectionIsModified();
		}

		/// <summary>Gives the configuration section of the original name the new name, if there is one.</summary>
		internal void renameWorkspaceConfig(string origName, string newName)
		{
			int index = ConfigIndex(origName);
			if (index < 0)
				return;
			WorkspaceConfigs[index].Name = newName;
			_cs.SetHeaderSectionIsModified();
		}
	}
}
