using System;

namespace Autodesk.AutoCAD.Customization
{
	internal partial class CustWrap
	{
		internal bool startWorkspaceConfigRoot() { throw new NotImplementedException("issue 8: The host's workspace save"); }
		internal Workspace UpdateWorkspace(string Name, string shortName, string wsMenu, string rtMRU, string ltMRU, string tpMRU, string bmMRU, string customData, string Palettes, string Note) { throw new NotImplementedException("issue 8: The host's workspace save"); }
		internal WorkspaceToolbar UpdateWSToolbar(string ws, string tb, string data, int posX, int posY, int width, int height, int barDockState, int wideDocked, int textRows) { throw new NotImplementedException("issue 8: The host's workspace save"); }
		internal WorkspacePopMenu UpdateWSPop(string ws, string pm, string shortcutMenuData, int rotation) { throw new NotImplementedException("issue 8: The host's workspace save"); }
		internal WorkspaceDockableWindow UpdateESW(string Name, string paneClsid, int ShowMode, string Note, string keep, string browser, string customData, int ShowState, string rect, int ShowKeyboard, int CtrlDock, int dockingWin, int dockLeft, int dockRight, int dockTop, int dockBottom, int Backup, string topover, string bottomover, string SceneMode, int WinState, int showStateHigh) { throw new NotImplementedException("issue 8: The host's workspace save"); }
		internal bool UpdateWorkspaceConfig(string data, bool insertAfter, bool markDirty) { throw new NotImplementedException("issue 8: The host's workspace save"); }
		internal bool UpdateWorkspaceComplete() { throw new NotImplementedException("issue 8: The host's workspace save"); }
		internal void deleteWorkspaceConfig(string name) { throw new NotImplementedException("issue 8: The host's workspace save"); }
		internal void renameWorkspaceConfig(string origName, string newName) { throw new NotImplementedException("issue 8: The host's workspace save"); }
	}
}
