using System;
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Customization
{
	public partial class Workspace
	{
		internal string ShortName { get; set { Set(ref field, value); } }
		internal string Menu { get; set { Set(ref field, value); } }
		internal string RightMRU { get; set { Set(ref field, value); } }
		internal string LeftMRU { get; set { Set(ref field, value); } }
		internal string TopMRU { get; set { Set(ref field, value); } }
		internal string BottomMRU { get; set { Set(ref field, value); } }
		internal string CustomData { get; set { Set(ref field, value); } }
		internal string Palettes { get; set { Set(ref field, value); } }
		internal string Note { get; set { Set(ref field, value); } }
		public WorkspaceToolbarCollection WorkspaceToolbars { get { return field ??= new WorkspaceToolbarCollection(this); } }
		internal WorkspacePopMenuCollection WorkspacePopMenus { get { return field ??= new WorkspacePopMenuCollection(this); } }
		internal WorkspaceQuickAccessToolbarCollection WorkspaceQuickAccessToolbars { get { return field ??= new WorkspaceQuickAccessToolbarCollection(this); } }
		internal WorkspaceDockableWindowCollection DockableWindows { get { return field ??= new WorkspaceDockableWindowCollection(this); } }
		internal WSRibbonRoot WorkspaceRibbonRoot { get { return field ??= new WSRibbonRoot(this); } set { field = value; } }

		internal Workspace()
			: base((ElementBase)null)
		{
		}

		private void ConstructorGuts(CustomizationSection parent)
		{
			AddToParent(-1);
		}

		/// <summary>A workspace's parent is the section, also when it is post-processed from the header.</summary>
		internal override void PostProcess(ElementBase parent)
		{
			base.PostProcess(parent is HeaderSection ? parent.Parent : parent);
		}

		internal override IEnumerable Children()
		{
			return new object[] { WorkspaceToolbars, WorkspacePopMenus, WorkspaceQuickAccessToolbars, DockableWindows, WorkspaceRibbonRoot };
		}

		internal override IList CollectionFor(ElementBase child)
		{
			if (child is WorkspaceToolbar) return WorkspaceToolbars;
			if (child is WorkspacePopMenu) return WorkspacePopMenus;
			if (child is WorkspaceQuickAccessToolbar) return WorkspaceQuickAccessToolbars;
			if (child is WorkspaceDockableWindow) return DockableWindows;
			return null;
		}
	}

	/// <summary>The quick access toolbars of a workspace.</summary>
	internal class WorkspaceQuickAccessToolbarCollection : CustomizationCollection
	{
		internal WorkspaceQuickAccessToolbarCollection(Workspace owner)
			: base(owner)
		{
		}
	}

	public partial class WorkspaceToolbar
	{
		/// <summary>The name of the menu group that holds the toolbar.</summary>
		public string MenuGroup { get; internal set { Set(ref field, value); } }
		internal string Data { get; set { Set(ref field, value); } }
		internal int XVal { get; set { Set(ref field, value); } }
		internal int YVal { get; set { Set(ref field, value); } }
		internal int Width { get; set { Set(ref field, value); } }
		internal int Height { get; set { Set(ref field, value); } }
		internal int DockState { get; set { Set(ref field, value); } }
		internal int WideDocked { get; set { Set(ref field, value); } }
		internal int TextRows { get; set { Set(ref field, value); } }

		/// <summary>A reference of the workspace to the toolbar of that UID in that menu group.</summary>
		internal WorkspaceToolbar(Workspace parent, string toolbarID, string menuGroup)
			: base(parent)
		{
			RefID = toolbarID;
			MenuGroup = menuGroup;
			AddToParent(-1);
		}

		internal override bool RemovedWithTarget
		{
			get { return true; }
		}
	}

	public partial class WorkspacePopMenu
	{
		internal string ShortcutMenuData { get; set { Set(ref field, value); } }
		internal int Rotation { get; set { Set(ref field, value); } }

		/// <summary>A reference of the workspace to the pop menu of that UID in that menu group.</summary>
		internal WorkspacePopMenu(Workspace parent, string popMenuID, string menuGroup)
			: base(parent)
		{
			RefID = popMenuID;
			MenuGroup = menuGroup;
			AddToParent(-1);
		}

		internal override bool RemovedWithTarget
		{
			get { return true; }
		}
	}

	public partial class WorkspaceQuickAccessToolbar
	{
		internal string MenuGroup { get; set { Set(ref field, value); } }
		internal string Data { get; set { Set(ref field, value); } }

		/// <summary>A reference of the workspace to the quick access toolbar of that UID in that menu group.</summary>
		internal WorkspaceQuickAccessToolbar(Workspace parent, string toolbarID, string menuGroup)
			: base(parent)
		{
			RefID = toolbarID;
			MenuGroup = menuGroup;
			AddToParent(-1);
		}

		internal override bool RemovedWithTarget
		{
			get { return true; }
		}
	}

	public partial class WorkspaceDockableWindow
	{
		internal string PaneClsid { get; set { Set(ref field, value); } }
		internal int ShowMode { get; set { Set(ref field, value); } }
		internal string Note { get; set { Set(ref field, value); } }
		internal string Keep { get; set { Set(ref field, value); } }
		internal string Browser { get; set { Set(ref field, value); } }
		internal string CustomData { get; set { Set(ref field, value); } }
		internal int ShowState { get; set { Set(ref field, value); } }
		internal string Rect { get; set { Set(ref field, value); } }
		internal int ShowKeyboard { get; set { Set(ref field, value); } }
		internal int CtrlDock { get; set { Set(ref field, value); } }
		internal int DockingWin { get; set { Set(ref field, value); } }
		internal int DockLeft { get; set { Set(ref field, value); } }
		internal int DockRight { get; set { Set(ref field, value); } }
		internal int DockTop { get; set { Set(ref field, value); } }
		internal int DockBottom { get; set { Set(ref field, value); } }
		internal int Backup { get; set { Set(ref field, value); } }
		internal string TopOver { get; set { Set(ref field, value); } }
		internal string BottomOver { get; set { Set(ref field, value); } }
		internal string SceneMode { get; set { Set(ref field, value); } }
		internal int WinState { get; set { Set(ref field, value); } }
		/// <summary>The thousands of the host's ShowState, which UpdateESW splits off.</summary>
		internal int ShowStateHigh { get; set { Set(ref field, value); } }

		/// <summary>A dockable window of that name, put among the workspace's dockable windows.</summary>
		internal WorkspaceDockableWindow(Workspace parent, string name)
			: base(parent)
		{
			Name = name;
			AddToParent(-1);
		}
	}

	/// <summary>The ribbon of a workspace: its tabs.</summary>
	public class WSRibbonRoot : CustomizationElement
	{
		internal WorkspaceRibbonTabCollection WorkspaceRibbonTabs { get { return field ??= new WorkspaceRibbonTabCollection(this); } }

		internal WSRibbonRoot()
			: base((ElementBase)null)
		{
		}

		internal WSRibbonRoot(Workspace parent)
			: base(parent)
		{
		}

		internal override IEnumerable Children()
		{
			yield return WorkspaceRibbonTabs;
		}

		internal override IList CollectionFor(ElementBase child)
		{
			return child is WSRibbonTabSourceReference ? WorkspaceRibbonTabs : null;
		}
	}

	/// <summary>A reference of a workspace to a ribbon tab, with the panels it shows.</summary>
	public class WSRibbonTabSourceReference : CustomizationElement
	{
		internal string MenuGroup { get; set { Set(ref field, value); } }
		internal string Show { get; set { Set(ref field, value); } }
		internal WorkspaceRibbonPanelCollection WorkspaceRibbonPanels { get { return field ??= new WorkspaceRibbonPanelCollection(this); } }

		internal WSRibbonTabSourceReference()
			: base((ElementBase)null)
		{
		}

		/// <summary>A reference of the workspace ribbon to the tab of that UID in that menu group.</summary>
		internal WSRibbonTabSourceReference(WSRibbonRoot parent, string tabID, string menuGroup)
			: base(parent)
		{
			RefID = tabID;
			MenuGroup = menuGroup;
			AddToParent(-1);
		}

		internal override bool RemovedWithTarget
		{
			get { return true; }
		}

		internal override IEnumerable Children()
		{
			yield return WorkspaceRibbonPanels;
		}

		internal override IList CollectionFor(ElementBase child)
		{
			return child is WSRibbonPanelSourceReference ? WorkspaceRibbonPanels : null;
		}
	}

	/// <summary>A reference of a workspace tab to a ribbon panel.</summary>
	public class WSRibbonPanelSourceReference : CustomizationElement
	{
		internal string MenuGroup { get; set { Set(ref field, value); } }
		internal string Show { get; set { Set(ref field, value); } }

		internal WSRibbonPanelSourceReference()
			: base((ElementBase)null)
		{
		}

		/// <summary>A reference of the workspace tab to the panel of that UID in that menu group.</summary>
		internal WSRibbonPanelSourceReference(WSRibbonTabSourceReference parent, string panelID, string menuGroup)
			: base(parent)
		{
			RefID = panelID;
			MenuGroup = menuGroup;
			AddToParent(-1);
		}

		internal override bool RemovedWithTarget
		{
			get { return true; }
		}
	}

	internal partial class WorkspaceConfig
	{
		/// <summary>The data of the configuration section.</summary>
		internal string Data { get; set { Set(ref field, value); } }

		/// <summary>A configuration section of that name and data.</summary>
		internal WorkspaceConfig(string name, string data)
			: base((ElementBase)null)
		{
			Name = name;
			Data = data;
		}

		/// <summary>Orders configuration sections by name, ignoring case.</summary>
		public int Compare(object x, object y)
		{
			return string.Compare(((WorkspaceConfig)x).Name, ((WorkspaceConfig)y).Name, StringComparison.OrdinalIgnoreCase);
		}
	}

	internal partial class WorkspaceConfigurationCollection
	{
		/// <summary>The configuration sections, in their order.</summary>
		internal List<WorkspaceConfig> Sections = new List<WorkspaceConfig>();

		internal WorkspaceConfigurationCollection(HeaderSection parent)
			: base(parent)
		{
		}

		internal override IEnumerable Children()
		{
			return Sections;
		}
	}
}
