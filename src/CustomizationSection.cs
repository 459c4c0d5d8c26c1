using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Xml.Schema;

namespace Autodesk.AutoCAD.Customization
{
	/// <summary>
	/// Represents the top-level element in the AutoCAD Customization.  This is the
	/// container for the entire CUI file. This element must appear as the root
	/// element of a CUI file document.
	/// </summary>
	public partial class CustomizationSection : ElementBase
	{
		#region Protected/Internal Apis

		/// <summary>
		/// ctor used only to create file version and header section
		/// </summary>
		public CustomizationSection()
			: base(null)
		{
			SetVersion();
			mImpl = new CustWrap(this);
			_header = new HeaderSection(this);
			_menuGroup = new MenuGroup(this);
			_fileVersion = new FileVersion(CUIFileMajorVersion, CUIFileMinorVersion, CUIFileIncrementalVersion, IsBldEnv() ? 0 : 1);
		}

		#endregion

		#region Public Reference-Broker & API
		/// <summary>
		/// Reference-Broker API
		/// </summary>
		public CustomizationSection(string fileName)
			: this(fileName, false, false)
		{
		}

		/// <summary>
		/// Reference-Broker API
		/// </summary>
		public CustomizationSection(string fileName, bool asTemplate)
			: this(fileName, asTemplate, false)
		{
		}

		/// <summary>
		/// Reference-Broker API
		/// </summary>
		public CustomizationSection(string fileName, bool asTemplate, bool readOnly)
			: base(null)
		{
			ConstructorGuts(fileName, null, null, null, asTemplate, readOnly, false);
		}

		/// <summary>
		/// Public Constructor, *ONLY* used by REAL, C#-based applications
		/// </summary>
		/// <param name="fileName">The file to open (verify exists before calling!)</param>
		/// <param name="searchPaths">Hierarchial list-of-Directories to search for the File\Images</param>
		public CustomizationSection(string fileName, string[] searchPaths)
			: this(fileName, (string)null, false, false, searchPaths)
		{
		}

		/// <summary>
		/// Public Constructor
		/// </summary>
		/// <param name="fileName">The file to open (verify exists before calling!)</param>
		public CustomizationSection(string fileName, string searchPath)
			: this(fileName, searchPath, false, false, (string[])null)
		{
		}

		/// <summary>
		/// Public Constructor
		/// </summary>
		/// <param name="fileName">The file to open (verify exists before calling!)</param>
		/// <param name="asTemplate">Treat file as a template(options-only, no menus)</param>
		/// <param name="readOnly">If true, do not permit changes!</param>
		/// <param name="searchPath">Directory to search for the File\Images</param>
		public CustomizationSection(string fileName, string searchPath, bool asTemplate, bool readOnly, string[] searchPaths)
			: base(null)
		{
			ConstructorGuts(fileName, searchPath, searchPaths, null, asTemplate, readOnly, true);
		}

		/// <summary>
		/// Public Constructor
		/// </summary>
		/// <param name="fileName">The file to open (verify exists before calling!)</param>
		/// <param name="asTemplate">Treat file as a template(options-only, no menus)</param>
		/// <param name="readOnly">If true, do not permit changes!</param>
		/// <param name="searchPath">Directory to search for the File\Images</param>
		/// <param name="itemsToSkip">names of items to not load (only work if not using quickParse)</param>
		public CustomizationSection(string fileName, string searchPath, bool asTemplate, bool readOnly, string[] searchPaths, string[] itemsToSkip)
			: base(null)
		{
			ConstructorGuts(fileName, searchPath, searchPaths, itemsToSkip, asTemplate, readOnly, true);
		}

		/// <summary>
		/// Sets the Host service for customization DLL
		/// </summary>
		public static IHostServices HostServices
		{
			set
			{
				_hostServices = value;
			}
		}

		/// <summary>
		/// Returns the workspace collection from the header section.
		/// </summary>
		public WorkspaceCollection Workspaces
		{
			get
			{
				if (HeaderSection != null && HeaderSection.Workspaces != null)
					return (HeaderSection.Workspaces);
				return null;
			}
		}

		/// <summary>
		/// Accesses the CustomizationSection MenuGroup
		/// </summary>
		public MenuGroup MenuGroup
		{
			get
			{
				return (_menuGroup);
			}
		}

		/// <summary>
		/// Accesses the FileVersion
		/// </summary>
		internal FileVersion FileVersionInternal
		{
			get
			{
				return (_fileVersion);
			}
		}

		/// <summary>
		/// Accesses the FileVersion
		/// </summary>
		public FileVersion CuiFileVersion
		{
			get
			{
				return (_fileVersion);
			}
		}

		/// <summary>
		/// Accesses the Header Section
		/// </summary>
		internal HeaderSection HeaderSection
		{
			get
			{
				return (_header);
			}
		}

		/// <summary>
		/// returns the current Major File version of this DLL
		/// </summary>
		public static int CurrMajorVer
		{
			get { return (_currentMajorVersion); }
		}

		/// <summary>
		/// returns the current Minor File version of DLL
		/// </summary>
		public static int CurrMinorVer
		{
			get { return (_currentMinorVersion); }
		}

		#region cleanup?
		/// <summary>
		/// Returns the current Revision numbers of this DLL
		/// </summary>
		/// <returns>Current/Stored Revision Number for this DLL</returns>
		internal static Revision GetRev()
		{
			return (new Revision(CurrMajorVer, CurrMinorVer, IsBldEnv() ? 0 : 1));
		}
		#endregion

		/// <summary>
		/// Internal impl
		/// </summary>
		internal CustWrap CUI
		{
			get { return (mImpl); }
		}

		internal UIDTable UIDTable
		{
			get
			{
				return (uidTable);
			}
		}

		/// <summary>
		/// Public Api to access a CustomizationElement uid, and return the object
		/// </summary>
		/// <param name="name">UID of the CustomizationElement</param>
		/// <returns>The found CustomizationElement, or null if not found</returns>
		public CustomizationElement LookupElement(string name)
		{
			return (this.UIDTable[name]);
		}

		/// <summary>
		/// Property that signifies we are loading data from a file
		/// </summary>
		internal static bool IsParsing
		{
			get { return (_parsingFile); }
			set
			{
				if (_parsingFile != value)
					_parsingFile = value;
			}
		}

		/// <summary>
		/// The API's so the hosting app can know and act upon
		/// this algorithm being done
		/// </summary>
		internal static bool IsPopulatingQuickProperties
		{
			get { return (_populatingQuickProperties); }
			set
			{
				if (_populatingQuickProperties != value)
					_populatingQuickProperties = value;
			}
		}
		#endregion

		#region Public CUI files Reference Broker API
		/// <summary>
		/// Saves changes in the object model to the file
		/// </summary>
		/// <returns>true - successful; false - fail</returns>
		public bool Save()
		{
			return Save(false);
		}
		/// <summary>
		/// Saves changes in the object model to a new file
		/// </summary>
		/// <param name="newFileName">The name of the file to save as</param>
		/// <returns>true - successful; false - fail</returns>
		public bool SaveAs(string newFileName)
		{
			if (mImpl.SaveAs(newFileName))
			{
				//If the save was successful, set the new original file name to the CUI file name.
				_originalFilename = CUIFileName;
				return true;
			}
			return false;
		}
		/// <summary>
		/// Sets the flag that the header section has been modified
		/// </summary>
		/// <remarks>This is used so that we don't have to generate the header section since it
		/// changes so rarely</remarks>
		internal void SetHeaderSectionIsModified()
		{
			_headerSectionIsModified = true;		// no need to check for any other modifications on this object
			FireModifiedEvent();
		}

		/// <summary>
		/// Sets the flag that a workspace has been modified
		/// </summary>
		/// <remarks>This is used so that we don't have to generate all the workspaces because we might
		/// only need to change the workspace for managing the ribbon.</remarks>
		internal void SetWorkspacesAreModified()
		{
			_workspacesAreModified = true;  // no need to check for any other modifications on this object
			FireModifiedEvent();
		}

		/// <summary>
		/// Sets a flag that indicates that the mnr must be rebuilt.  This is set
		/// whenever shortcut menus at any or partial load or unload.
		/// </summary>
		internal void SetMNRRebuildRequired()
		{
			_mnrRebuildRequired = true;
		}

		/// <summary>
		/// Indicates that the header section has been modified
		/// </summary>
		public bool HeaderSectionIsModified
		{
			get
			{
				return _headerSectionIsModified;
			}
		}
		/// <summary>
		/// Indicates that workspaces have been changed
		/// </summary>
		public bool WorkspacesAreModified
		{
			get
			{
				return _workspacesAreModified;
			}
		}
		/// <summary>
		/// Returns the flag that indicates that the mnr must be rebuilt.  This is set
		/// whenever shortcut menus at any or partial load or unload.
		/// </summary>
		public bool MNRRebuildRequired
		{
			get
			{
				return _mnrRebuildRequired;
			}
		}

		/// <summary>
		/// Api to ensure once a file has been opened, it can not be changed to ReadWrite
		/// </summary>
		internal bool ReadOnly_Internal
		{
			get { return (_readOnly); }
			set
			{
				if (_readOnly == false)
					_readOnly = value;
			}
		}
		/// <summary>
		/// Indiccate if this file was opened as readOnly by the Host
		/// </summary>
		public bool ReadOnly
		{
			get { return (_readOnly); }
		}
		/// <summary>
		/// Returns the file name
		/// </summary>
		public string CUIFileName
		{
			get
			{
				return _fileName;
			}
		}

		/// <summary>
		/// Returns the original file name. The file might have been saved under a different name after opening.
		/// </summary>
		internal string CUIOriginalFileName
		{
			get
			{
				return _originalFilename;
			}
		}
		#endregion

		#region CUI Partial Menu API
		/// <summary>
		/// Adds a partial menu to the main cui
		/// </summary>
		/// <param name="partialCui">Another CustomizationSection file of elements to add</param>
		/// <returns>Success or not</returns>
		internal bool AddPartialMenu(CustomizationSection partialCui)
		{
			return mImpl.AddPartialMenu(partialCui.mImpl, true);
		}
		/// <summary>
		/// Adds a partial menu without doing workspace merges
		/// </summary>
		/// <param name="partialCui">CUI that contains partial menu to add</param>
		/// <returns>Success or not</returns>
		internal bool AddPartialMenu_NoWorkspaceMerge(CustomizationSection partialCui)
		{
			return mImpl.AddPartialMenu(partialCui.mImpl, false);
		}
		/// <summary>
		/// Adds a partial menu to the main cui by name
		/// </summary>
		/// <param name="name">Name of the file to open and add elements from</param>
		/// <returns>Success or not</returns>
		public bool AddPartialMenu(string name)
		{
			return mImpl.AddPartialMenu(name);
		}
		#endregion

		#region CUI Workspace API

		/// <summary>
		/// Adds the toolbars, menus and panels of a CUI file to the workspaces
		/// </summary>
		/// <param name="FromCui">CUI file that contains the toolbar</param>
		public void addToolbarsMenusAndPanelsToWorkspace(CustomizationSection FromCui)
		{
			mImpl.addToolbarsMenusAndPanelsToWorkspace(FromCui.mImpl);
		}

		/// <summary>
		/// Add a shortcut menu to all workspaces
		/// </summary>
		/// <param name="pm">Shortcut to add</param>
		/// <param name="sourceCui">CUI file that contains popMenu</param>
		public void AddWSPopToAllWorkspaces(PopMenu pm, CustomizationSection sourceCui)
		{
			mImpl.AddWSPopToAllWorkspaces(pm, sourceCui.mImpl);
		}

		/// <summary>
		/// Adds a toolbar to all workspaces
		/// </summary>
		/// <param name="tb">toolbar to add</param>
		/// <param name="sourceCui">CUI file container toolbar</param>
		public void AddWSToolbarToAllWorkspaces(Toolbar tb, CustomizationSection sourceCui)
		{
			mImpl.AddWSToolbarToAllWorkspaces(tb, sourceCui.mImpl);
		}

		/// <summary>
		/// Add a Quick Access Tool to all workspaces
		/// </summary>
		/// <param name="qatb"></param>
		/// <param name="qatbCui"></param>
		/// <returns></returns>
		public void AddWSQuickAccessToolbarToAllWorkspaces(QuickAccessToolbar qatb, CustomizationSection qatbCui)
		{
			mImpl.AddWSQuickAccessToolbarToAllWorkspaces(qatb, qatbCui.mImpl);
		}

		/// <summary>
		/// Remove a shortcut menu from all workspaces
		/// </summary>
		/// <param name="pm">shortcut to remove</param>
		/// <param name="cui">the CUI that contains the shortcut</param>
		public void RemoveWSPopFromAllWorkspaces(PopMenu pm, CustomizationSection cui)
		{
			mImpl.RemoveWSPopFromAllWorkspaces(pm, cui.mImpl);
		}

		/// <summary>
		/// Remove a toolbar from all workspaces
		/// </summary>
		/// <param name="tb">toolbar to remove</param>
		/// <param name="cui">CUI that contains toolbar</param>
		public void RemoveWSToolbarFromAllWorkspaces(Toolbar tb, CustomizationSection cui)
		{
			mImpl.RemoveWSToolbarFromAllWorkspaces(tb, cui.mImpl);
		}
		#endregion

		#region CUI CreateXXX API

		/// <summary>
		/// Store some meta-data for this buttonItem
		/// </summary>
		/// <param name="bi">ButtonItem to repalce empty with</param>
		public void BlankButtonItem(ButtonItem bi)
		{
			mImpl.BlankButtonItem(bi);
		}

		/// <summary>
		/// Store some meta-data for screenMenu Item
		/// </summary>
		/// <param name="smi">Screen menuItem to modify</param>
		public void BlankScreenMenuItem(ScreenMenuItem smi)
		{
			mImpl.BlankScreenMenuItem(smi);
		}

		/// <summary>
		/// Store some meta-data for tmi
		/// </summary>
		/// <param name="tmi">TabletMenuItem to modify</param>
		public void BlankTabletMenuItem(TabletMenuItem tmi)
		{
			mImpl.BlankTabletMenuItem(tmi);
		}

		/// <summary>
		/// Creates a new, empty MenuMacro
		/// </summary>
		/// <returns>a MenuMacro</returns>
		public MenuMacro CreateNewMenuMacro()
		{
			return mImpl.CreateNewMenuMacro();
		}

		/// <summary>
		/// Creates a new, empty PopMenu
		/// </summary>
		/// <param name="isUserCreated">mark if this pm as user created</param>
		/// <returns></returns>
		public PopMenu CreatePopMenu(bool isUserCreated)
		{
			return mImpl.CreatePopMenu(isUserCreated);
		}

		/// <summary>
		/// Creates a new, empty PopMenu with type Shortcut
		/// </summary>
		/// <returns></returns>
		public PopMenu CreateShortcutMenu()
		{
			return mImpl.CreateShortcutMenu();
		}

		/// <summary>
		/// Creates a shortcut menu for a workspace.
		/// </summary>
		/// <param name="workspace">the workspace to receive the shortcut</param>
		/// <param name="pm">the shortcut menu being added to the workspace</param>
		/// <param name="shortcutMenuData">the shortcut menu data for the shortcut menu being added</param>
		/// <returns></returns>
		public WorkspacePopMenu CreateWSPop(Workspace workspace, PopMenu pm, string shortcutMenuData)
		{
			return mImpl.CreateWSPop(workspace, pm, shortcutMenuData);
		}

		/// <summary>
		/// Creates a workspace toolbar
		/// </summary>
		/// <param name="workspace">the workspace to receive the toolbar</param>
		/// <param name="tb">the toolbar being added to the workspace</param>
		/// <param name="sourceCui">the CUI containing the toolbar</param>
		/// <returns></returns>
		public WorkspaceToolbar CreateWSToolbar(Workspace workspace, Toolbar tb, CustomizationSection sourceCui)
		{
			return mImpl.CreateWSToolbar(workspace, tb, sourceCui.mImpl);
		}

		/// <summary>
		/// Creates a Quick Access Toolbar for a workspace.
		/// </summary>
		/// <param name="workspace">the workspace to receive the tool</param>
		/// <param name="qatb">the Quick Access Toolbar being added to the workspace</param>
		/// <param name="sourceCui">the CUI containing the Quick Access Toolbar</param>
		/// <returns></returns>
		public WorkspaceQuickAccessToolbar CreateWSQuickAccessToolbar(Workspace workspace, QuickAccessToolbar qatb, CustomizationSection sourceCui)
		{
			return mImpl.CreateWSQuickAccessToolbar(workspace, qatb, sourceCui.mImpl);
		}

		/// <summary>
		/// Creates a workspace tab
		/// </summary>
		/// <param name="workspace">the workspace to receive the tab</param>
		/// <param name="tabSource">the tab being added to the workspace </param>
		/// <param name="sourceCuiName">the path name of the CUI containing the tab</param>
		/// <param name="refToMimic">the tab to mimic, specified as a workspace tab reference</param>
		/// <returns></returns>
		public WSRibbonTabSourceReference CreateWSTab(Workspace workspace, RibbonTabSource tabSource, string sourceCuiName, WSRibbonTabSourceReference refToMimic)
		{
			return mImpl.CreateWSTab(workspace, tabSource, sourceCuiName, refToMimic);
		}

		/// <summary>
		/// Merge or add the ribbon tab.  Merge the items of ribbon-tab-source into
		/// an existing ribbon-tab-source in the workspace, or addToWorkspace ribbon-tab-source if the doesn't already exit.
		/// </summary>
		/// <param name="workspace">the workspace to receive the tab</param>
		/// <param name="tabSource">the ribbon defition</param>
		/// <returns>the ribbon tab that is added/merged into</returns>
		public System.Collections.ICollection MergeWSTab(Workspace workspace, RibbonTabSource tabSource)
		{
			return mImpl.MergeWSTab(workspace, tabSource);
		}

		/// <summary>
		/// Common routine to merge instead of addToWorkspace.  First will see if exiting items exist and if so merge otherwise add.
		/// </summary>
		/// <param name="workspace">the workspace to receive the tab</param>
		/// <param name="tabSource">the ribbon defition</param>
		/// <returns></returns>
		public System.Collections.ICollection MergeOrAddTabToWorkspace(Workspace workspace, RibbonTabSource tabSource)
		{
			return mImpl.MergeOrAddTabToWorkspace(workspace, tabSource);
		}

		/// <summary>
		/// Removes the workspace reference to the ribbon tab source element.  This
		/// will not remove the element from the UI resource file.
		/// </summary>
		/// <param name="workspace">the workspace that contains the tab to remove</param>
		/// <param name="tabSource">the ribbon tab Source to removed</param>
		/// <returns>true if workspace reference to tabSource was removed, false
		/// if the tab source does not exist in the specified workspace</returns>
		public bool RemoveTabFromWorkspace(Workspace workspace, RibbonTabSource tabSource)
		{
			return mImpl.RemoveTabFromWorkspace(workspace, tabSource);
		}
		#endregion

		#region GetXXX

		/// <summary>
		/// Gets the menu macro by its uid
		/// </summary>
		/// <param name="uid">the uid</param>
		/// <returns>MenuMacro if found; null if otherwise</returns>
		public virtual MenuMacro getMenuMacro(string uid)
		{
			return mImpl.getMenuMacro(uid);
		}

		/// <summary>
		/// Gets the UIElement by its uid
		/// </summary>
		/// <param name="uid">uid of the element</param>
		/// <returns>the object with a matching uid, null if none is found</returns>
		public object getMenuObj(string uid)
		{
			return mImpl.getMenuObj(uid);
		}

		/// <summary>
		/// Gets the popmenu by its uid
		/// </summary>
		/// <param name="uid">the uid</param>
		/// <returns>popmenu if found; null if otherwise</returns>
		public virtual PopMenu getPopMenu(string uid)
		{
			return mImpl.getPopMenu(uid);
		}

		/// <summary>
		/// Gets the popmenubase by its uid
		/// </summary>
		/// <param name="uid">the uid</param>
		/// <returns>popmenubase if found; null if otherwise</returns>
		public virtual PopMenuItemBase getPopMenuItemBase(string uid)
		{
			return mImpl.getPopMenuItemBase(uid);
		}

		/// <summary>
		/// Gets the toolbar by its uid
		/// </summary>
		/// <param name="uid">the uid</param>
		/// <returns>toolbar if found; null if otherwise</returns>
		public virtual Toolbar getToolbar(string uid)
		{
			return mImpl.getToolbar(uid);
		}

		/// <summary>
		/// Gets the Quick Access Toolbar by its uid
		/// </summary>
		/// <param name="uid">the uid</param>
		/// <returns>Quick Access Toolbar if found; null if otherwise</returns>
		public virtual QuickAccessToolbar getQuickAccessToolbar(string uid)
		{
			return mImpl.getQuickAccessToolbar(uid);
		}

		/// <summary>
		/// Gets the toolbarbutton by its uid
		/// </summary>
		/// <param name="uid">the uid</param>
		/// <returns>toolbarbutton if found; null if otherwise</returns>
		public ToolbarButton getToolbarButton(string uid)
		{
			return mImpl.getToolbarButton(uid);
		}

		/// <summary>
		/// Gets the toolbarFlyout by its uid
		/// </summary>
		/// <param name="uid">the uid</param>
		/// <returns>toolbarFlyout if found; null if otherwise</returns>
		public ToolbarFlyout getToolbarFlyout(string uid)
		{
			return mImpl.getToolbarFlyout(uid);
		}

		/// <summary>
		/// Gets a panel by its uid
		/// </summary>
		/// <param name="uid">the uid</param>
		/// <returns>panel if found; null if otherwise</returns>
		public virtual Panel getPanel(string uid)
		{
			return mImpl.getPanel(uid);
		}

		/// <summary>
		/// Gets the macro for a toolbarButton
		/// </summary>
		/// <param name="tb">the toolbarButton</param>
		/// <returns>the macro</returns>
		public Macro getMacroForToolbarButton(ToolbarButton tb)
		{
			return mImpl.getMacroForToolbarButton(tb);
		}
		#endregion

		#region Delete

		/// <summary>
		/// Does Not save changes to file
		/// </summary>
		/// <param name="name">The name of the workspace config to delete</param>
		public void deleteWorkspaceConfig(string name)
		{
			mImpl.deleteWorkspaceConfig(name);
		}
		/// <summary>
		/// Does Not save changes to file
		/// </summary>
		/// <param name="name">The name of the workspace to delete</param>
		public void deleteWorkspace(string name)
		{
			mImpl.deleteWorkspace(name);
		}

		/// <summary>
		/// If the customization file opened up without a menu or other needed
		/// items, this will assign them hard-coded defaults
		/// </summary>
		public void EnsureMenuHasDefaults()
		{
			mImpl.EnsureMenuHasDefaults();
		}
		#endregion

		#region Find WorkspaceXXX
		/// <summary>
		/// Finds the workspace shortcut using name of shortcut and the workspace
		/// </summary>
		/// <param name="ws">the workspace</param>
		/// <param name="pm">the popmenu</param>
		/// <param name="shortcutMenuData">the shortcut menu data. Needed for ribbon context menus</param>
		/// <returns>the shortcut if found; null if otherwise</returns>
		public WorkspacePopMenu FindWSPop(Workspace ws, PopMenu pm, string shortcutMenuData)
		{
			return mImpl.FindWSPop(ws, pm, shortcutMenuData);
		}

		/// <summary>
		/// Finds the workspace toolbar using the workspace and toolbar
		/// </summary>
		/// <param name="ws">the workspace</param>
		/// <param name="tb">the toolbar</param>
		/// <param name="data">client data info</param>
		/// <returns></returns>
		public WorkspaceToolbar FindWSToolbar(Workspace ws, Toolbar tb, string data)
		{
			return mImpl.FindWSToolbar(ws, tb, data);
		}

		/// <summary>
		/// Finds the workspace QAT using the workspace and QAT
		/// </summary>
		/// <param name="ws">the workspace</param>
		/// <param name="qatbar">the Quick Access Toolbar</param>
		/// <param name="data">client data info</param>
		/// <returns></returns>
		public WorkspaceQuickAccessToolbar FindWSQuickAccessToolbar(Workspace ws, QuickAccessToolbar qatbar, string data)
		{
			return mImpl.FindWSQuickAccessToolbar(ws, qatbar, data);
		}

		/// <summary>
		/// Finds the workspace reference to the ribbon tab source element.
		/// </summary>
		/// <param name="workspace">the workspace that contains the tab to find</param>
		/// <param name="tabSource">the ribbon tab Source to find</param>
		/// <param name="data">client data info</param>
		/// <returns></returns>
		public WSRibbonTabSourceReference FindWSTab(Workspace workspace, RibbonTabSource tabSource, string data)
		{
			return mImpl.FindWSTab(workspace, tabSource, data);
		}

		/// <summary>
		/// removes wsTsr from ws
		/// </summary>
		/// <param name="ws">the workspace that contains the tab to remove</param>
		/// <param name="wsTsr">the ribbon tab Source to removed</param>
		public void RemoveWSTab(Workspace ws, WSRibbonTabSourceReference wsTsr)
		{
			mImpl.RemoveWSTab(ws, wsTsr);
		}

		#endregion

		#region various
		/// <summary>
		/// Gets the references for a guid
		/// </summary>
		/// <param name="uid">The guid</param>
		/// <returns>An ArrayList of MenuMacros that are bound to the guid</returns>
		public System.Collections.ArrayList getListRefMacro(string uid)
		{
			return mImpl.getListRefMacro(uid);
		}

		/// <summary>
		/// Gets a workspace by its uid
		/// </summary>
		/// <param name="uid">the uid</param>
		/// <returns>workspace if found; null if otherwise</returns>
		public Workspace getWorkspace(string uid)
		{
			return mImpl.getWorkspace(uid);
		}

		/// <summary>
		/// Sets the context of this CUI to be a child/partial file of cui.
		/// This is basically the opposite of AddPartialMenu(FName)
		/// </summary>
		public CustomizationSection ParentCUI
		{
			set
			{
				mImpl.ParentCUI = value == null ? null : value.mImpl;
			}
		}
		/// <summary>
		/// Removes a partial menu from the main cui
		/// </summary>
		/// <param name="partialCui">Another CustomizationSection file of elements to Remove</param>
		/// <returns>Success or not</returns>
		internal bool RemovePartialMenu(CustomizationSection partialCui)
		{
			return mImpl.RemovePartialMenu(partialCui.mImpl);
		}

		/// <summary>
		/// Removes a partial menu from the main cui
		/// </summary>
		/// <param name="name">Name of the file to open and remove elements from</param>
		/// <returns>Success or not</returns>
		public bool RemovePartialMenu(string name, string searchPath)
		{
			return mImpl.RemovePartialMenu(name, searchPath);
		}

		/// <summary>
		/// Rename the all the workspace elements that have the specified name
		/// These items are commandNames, and toolbar itemCommands
		/// </summary>
		/// <param name="origName">orignal Command Name</param>
		/// <param name="newName">new Command Name</param>
		public void renameWorkspaceConfig(string origName, string newName)
		{
			mImpl.renameWorkspaceConfig(origName, newName);
		}

		/// <summary>
		/// Renames a workspace
		/// </summary>
		public void renameWorkspace(string oldName, string newName)
		{
			mImpl.renameWorkspace(oldName, newName);
		}

		/// <summary>
		/// Find (items in) the partial menu (child) that has all the specified name as uidNameOld 
		/// and change It to uidNameNew in the memory, Not in the file.
		/// </summary>
		public bool ReplacePartialMenuName(string uidNameOld, string uidNameNew)
		{
			return mImpl.ReplacePartialMenuName(uidNameOld, uidNameNew);
		}
		#endregion

		#region UpdateXXX API

		/// <summary>
		/// Updates a shortcut in the workspace
		/// </summary>
		/// <param name="ws">workspace to update</param>
		/// <param name="pm">workspace shortcut menu to update</param>
		/// <param name="shortcutMenuData">the shortcut menu data for the workspace shortcut to update</param>
		/// <param name="rotation">chirality of the shortcut menu</param>
		/// <returns>the updated workspace shortcut</returns>
		public WorkspacePopMenu UpdateWSPop(string ws, string pm, string shortcutMenuData, int rotation)
		{
			return mImpl.UpdateWSPop(ws, pm, shortcutMenuData, rotation);
		}

		/// <summary>
		/// Updates a toolbar in a workspace
		/// </summary>
		/// <param name="ws">the workspace</param>
		/// <param name="tb">the toolbar to update</param>
		/// <param name="data">client data needed by OEM</param>
		/// <param name="posX">new screen x position</param>
		/// <param name="posY">new screen y position</param>
		/// <param name="width">new width position</param>
		/// <param name="height">new height position</param>
		/// <param name="barDockState">new position relative to view or screen</param>
		/// <param name="wideDocked">new width for a toolbar docked vertically</param>
		/// <param name="textRows">new constrained height for a toolbar docked vertically</param>
		/// <returns></returns>
		public WorkspaceToolbar UpdateWSToolbar(string ws, string tb, string data, int posX, int posY, int width, int height, int barDockState, int wideDocked, int textRows)
		{
			return mImpl.UpdateWSToolbar(ws, tb, data, posX, posY, width, height, barDockState, wideDocked, textRows);
		}

		public WorkspaceDockableWindow UpdateESW(string Name, string paneClsid, int ShowMode, string Note, string keep, string browser,
			string customData, int ShowState, string rect, int ShowKeyboard, int CtrlDock, int dockingWin, int dockLeft, int dockRight, int dockTop, int dockBottom, int Backup, string topover, string bottomover, string SceneMode, int WinState)
		{
			return mImpl.UpdateESW(Name, paneClsid, ShowMode, Note, keep, browser, customData, ShowState % 1000, rect, ShowKeyboard, CtrlDock,
				dockingWin, dockLeft, dockRight, dockTop, dockBottom, Backup, topover, bottomover, SceneMode, WinState,
				ShowState / 1000);
		}

		/// <summary>
		/// Updates the Data in the temp section of the workspace config header
		/// </summary>
		/// <param name="data">name of section to update looking for</param>
		/// <param name="insertAfter">insert after given section or before</param>
		/// <param name="markDirty">not used anymore</param>
		/// <returns>success or not</returns>
		public bool UpdateWorkspaceConfig(string data, bool insertAfter, bool markDirty)
		{
			return mImpl.UpdateWorkspaceConfig(data, insertAfter, markDirty);
		}

		/// <summary>
		/// Creates the outermost workspace config so we can start nesting sections into it
		/// </summary>
		public bool startWorkspaceConfigRoot()
		{
			return mImpl.startWorkspaceConfigRoot();
		}

		/// <summary>
		/// Updates a workspace's info
		/// </summary>
		/// <param name="Name">The name</param>
		/// <param name="shortName">The short name</param>
		/// <param name="wsMenu">The menu it has</param>
		/// <param name="rtMRU">Mru for rt toolbar</param>
		/// <param name="ltMRU">Mru for left toolbar</param>
		/// <param name="tpMRU">Mru for top toolbar</param>
		/// <param name="bmMRU">Mru for bottom toolbar</param>
		/// <param name="customData">Client Custom Data</param>
		/// <param name="Palettes">The Palettes string to persist</param>
		/// <param name="Note">Author Notes</param>
		/// <returns>the new Workspace</returns>
		public Workspace UpdateWorkspace(string Name, string shortName, string wsMenu,
					string rtMRU, string ltMRU, string tpMRU, string bmMRU,
					string customData, string Palettes, string Note)
		{
			return mImpl.UpdateWorkspace(Name, shortName, wsMenu, rtMRU, ltMRU, tpMRU, bmMRU,
					customData, Palettes, Note);
		}

		/// <summary>
		/// Finishes updating the workspace and writes workspace in new format to the workspaces header
		/// </summary>
		/// <returns>Success or not</returns>
		public bool UpdateWorkspaceComplete()
		{
			return mImpl.UpdateWorkspaceComplete();
		}
		#endregion

		/// <summary>
		/// Mark this element as being changed, so we know to write it out
		/// </summary>
		public override void SetIsModified()
		{
			this.MenuGroup.SetIsModified();
		}

		// Instance attributes
		private EventHandler _eventHandler;
		private MenuGroup _menuGroup;
		private FileVersion _fileVersion;
		private HeaderSection _header;
		private bool _headerSectionIsModified;
		private bool _workspacesAreModified;
		private bool _mnrRebuildRequired;
		private bool _readOnly;
		private string _fileName;
		private string _originalFilename;
		private string _basefileName;
		private CustWrap mImpl;
		internal CustomizationModification[] mDiffs;

		// File attributes
		private static IHostServices _hostServices;
		private static bool _versionSet;
		private static int _currentMajorVersion;
		private static int _currentMinorVersion;
		private static bool _parsingFile;
		private static bool _populatingQuickProperties;

		// CUI file attributes
		internal static int CUIFileMajorVersion;
		internal static int CUIFileMinorVersion;
		internal static int CUIFileIncrementalVersion;

		// file extensions
		public static string EXTENSION_TEMPLATE;
		public static string EXTENSION_SOURCE;
		public static string EXTENSION_COMPILED;
		public static string EXTENSION_RESOURCE;
		public static string EXTENSION_XML;
		public static string EXTENSION_OPC;
		public static string EXTENSION_BACKUP;
		public static string EXTENSION_BAK;

		UIDTable uidTable = new UIDTable();

		#region Imports

		[DllImport("kernel32.dll", CharSet = CharSet.Ansi, ExactSpelling = true)]
		public static extern UIntPtr GetProcAddress(IntPtr hModule, string procName);

		[DllImport("kernel32.dll")]
		public static extern IntPtr GetModuleHandle(string lpModuleName);

		#endregion
	}
}
