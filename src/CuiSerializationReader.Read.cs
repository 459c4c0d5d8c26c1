using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml;

namespace Autodesk.AutoCAD.Customization
{
	internal partial class CuiSerializationReader
	{
		/// <summary>The ribbon items read so far.</summary>
		private Collection<RibbonItem> mRibbonControlItems;

		/// <summary>
		/// The container element being read: it tells pop from shortcut menus, mouse from digitizer
		/// buttons, and quick properties from rollover tooltips.
		/// </summary>
		private string _root;

		/// <summary>Names that the id fields above lack.</summary>
		private string id_SubName, id_ImagePath, id_ScreenName, id_Submenus, id_IsMenu, id_MenuName, id_MenuSubName,
			id_PropertyValue, id_ShowProperties, id_MaintainAspectRatio, id_LoadPopup, id_ShowFlyout, id_SlideoutToolPanelRef,
			id_ShortName, id_Menu, id_RightMRU, id_LeftMRU, id_TopMRU, id_BottomMRU, id_CustomData, id_Palettes, id_Note,
			id_Data, id_WideDocked, id_ShortcutMenuData, id_Rotation, id_PaneClsid, id_ShowMode, id_Keep, id_Browser,
			id_ShowState, id_Rect, id_ShowKeyboard, id_CtrlDock, id_DockingWin, id_DockLeft, id_DockRight, id_DockTop,
			id_DockBottom, id_Backup, id_TopOver, id_BottomOver, id_SceneMode, id_WinState, id_ShowStateHigh,
			id_RibbonSplitButtonCommand;

		/// <summary>Takes the names that the reading uses into the reader's name table.</summary>
		protected override void InitIDs()
		{
			XmlNameTable t = Reader.NameTable;
			id1_CustSection = t.Add("CustSection");
			id3_FileVersion = t.Add("FileVersion");
			id56_MajorVersion = t.Add("MajorVersion");
			id57_MinorVersion = t.Add("MinorVersion");
			id57_IncrementalVersion = t.Add("IncrementalVersion");
			id58_UserVersion = t.Add("UserVersion");
			id4_Header = t.Add("Header");
			id5_MenuGroup = t.Add("MenuGroup");
			id71_UID = t.Add("UID");
			id75_Name = t.Add("Name");
			id81_pUID = t.Add("pUID");
			id123_Alias = t.Add("Alias");
			id50_WorkspaceRoot = t.Add("WorkspaceRoot");
			id47_Workspace = t.Add("Workspace");
			id49_WorkspaceConfigRoot = t.Add("WorkspaceConfigRoot");
			id48_WorkspaceConfig = t.Add("WorkspaceConfig");
			id52_CommonConfiguration = t.Add("CommonConfiguration");
			id51_CommonItems = t.Add("CommonItems");
			id72_PartialMenuFile = t.Add("PartialMenuFile");
			id44_WSToolbarRoot = t.Add("WSToolbarRoot");
			id43_WSToolbar = t.Add("WSToolbar");
			id46_WSPopRoot = t.Add("WSPopRoot");
			id45_WSPop = t.Add("WSPop");
			id_WSQuickAccessToolbarRoot = t.Add("WSQuickAccessToolbarRoot");
			id_WSQuickAccessToolbarReference = t.Add("WSQuickAccessToolbarReference");
			id42_WSESWRoot = t.Add("WSESWRoot");
			id41_WSESW = t.Add("WSESW");
			id_WSRibbonRoot = t.Add("WSRibbonRoot");
			id_WSRibbonTabSourceReference = t.Add("WSRibbonTabSourceReference");
			id_WSRibbonPanelSourceReference = t.Add("WSRibbonPanelSourceReference");
			id_Show = t.Add("Show");
			id83_xval = t.Add("xval");
			id84_yval = t.Add("yval");
			id95_Width = t.Add("Width");
			id94_Height = t.Add("Height");
			id88_DockFloat = t.Add("DockFloat");
			id85_rows = t.Add("rows");
			id40_MacroGroup = t.Add("MacroGroup");
			id100_DefaultGroup = t.Add("DefaultGroup");
			id39_MenuMacro = t.Add("MenuMacro");
			id38_Macro = t.Add("Macro");
			id67_MacroType = t.Add("MacroType");
			id106_Command = t.Add("Command");
			id_Tags = t.Add("Tags");
			id107_HelpString = t.Add("HelpString");
			id108_SmallImage = t.Add("SmallImage");
			id109_LargeImage = t.Add("LargeImage");
			id_ToolTip = t.Add("ToolTip");
			id_TTBasicContent = t.Add("TTBasicContent");
			id_TTExtendedContent = t.Add("TTExtendedContent");
			id24_PopMenuRoot = t.Add("PopMenuRoot");
			id_ContextPopMenuRoot = t.Add("ContextPopMenuRoot");
			id23_PopMenu = t.Add("PopMenu");
			id22_PopMenuItem = t.Add("PopMenuItem");
			id21_PopMenuRef = t.Add("PopMenuRef");
			id80_Description = t.Add("Description");
			id20_ToolbarRoot = t.Add("ToolbarRoot");
			id19_Toolbar = t.Add("Toolbar");
			id_ToolPanelRoot = t.Add("ToolPanelRoot");
			id144_ToolPanel = t.Add("ToolPanel");
			id70_ToolbarVisible = t.Add("ToolbarVisible");
			id63_ToolbarOrient = t.Add("ToolbarOrient");
			id_DrawSeparator = t.Add("DrawSeparator");
			id16_ToolbarButton = t.Add("ToolbarButton");
			id17_ToolbarFlyout = t.Add("ToolbarFlyout");
			id132_UseOwnIcon = t.Add("UseOwnIcon");
			id18_ToolbarControl = t.Add("ToolbarControl");
			id69_ControlType = t.Add("ControlType");
			id143_PanelSetRoot = t.Add("PanelSetRoot");
			id_PanelSet = t.Add("PanelSet");
			id_Panel = t.Add("Panel");
			id_ToolPanelRef = t.Add("ToolPanelRef");
			id12_ImageMenuRoot = t.Add("ImageMenuRoot");
			id11_ImageMenu = t.Add("ImageMenu");
			id10_ImageMenuItem = t.Add("ImageMenuItem");
			id138_SlideLibrary = t.Add("SlideLibrary");
			id139_SlideName = t.Add("SlideName");
			id_Size = t.Add("Size");
			id73_Display = t.Add("Display");
			id15_ScreenMenuRoot = t.Add("ScreenMenuRoot");
			id14_ScreenMenu = t.Add("ScreenMenu");
			id13_ScreenMenuItem = t.Add("ScreenMenuItem");
			id9_TabletMenuRoot = t.Add("TabletMenuRoot");
			id8_TabletMenu = t.Add("TabletMenu");
			id7_TabletMenuItem = t.Add("TabletMenuItem");
			id141_Rows = t.Add("Rows");
			id142_Columns = t.Add("Columns");
			id111_MouseButtonRoot = t.Add("MouseButtonRoot");
			id112_DigitizerButtonRoot = t.Add("DigitizerButtonRoot");
			id26_ButtonGroup = t.Add("ButtonGroup");
			id25_ButtonItem = t.Add("ButtonItem");
			id36_AcceleratorRoot = t.Add("AcceleratorRoot");
			id35_MenuAccelerator = t.Add("MenuAccelerator");
			id118_bUseVirtual = t.Add("bUseVirtual");
			id28_OverrideItem = t.Add("OverrideItem");
			id31_OverrideRoot = t.Add("OverrideRoot");
			id30_Override = t.Add("Override");
			id32_MacroRef = t.Add("MacroRef");
			id_DoubleClickRoot = t.Add("DoubleClickRoot");
			id_DoubleClickAction = t.Add("DoubleClickAction");
			id_DxfName = t.Add("DxfName");
			id_QuickPropertiesRoot = t.Add("QuickPropertiesRoot");
			id_RolloverTooltipRoot = t.Add("RolloverTooltipRoot");
			id_QuickObjectType = t.Add("QuickObjectType");
			id_QuickObjectProperty = t.Add("QuickObjectProperty");
			id_QuickAccessToolbarRoot = t.Add("QuickAccessToolbarRoot");
			id_QuickAccessToolbar = t.Add("QuickAccessToolbar");
			id_LSPFiles = t.Add("LSPFiles");
			id_LSPFile = t.Add("LSPFile");
			id_RibbonRoot = t.Add("RibbonRoot");
			id_RibbonPanelSourceCollection = t.Add("RibbonPanelSourceCollection");
			id_RibbonTabSourceCollection = t.Add("RibbonTabSourceCollection");
			id_RibbonTabSelectors = t.Add("RibbonTabSelectors");
			id_Text = t.Add("Text");
			id_RibbonPanelSource = t.Add("RibbonPanelSource");
			id_RibbonButton = t.Add("RibbonButton");
			id_RibbonToggleButton = t.Add("RibbonToggleButton");
			id_RibbonCommandButton = t.Add("RibbonCommandButton");
			id_RibbonSeparator = t.Add("RibbonSeparator");
			id_RibbonGalleryControl = t.Add("RibbonGalleryControl");
			id_RibbonControl = t.Add("RibbonControl");
			id_RibbonRow = t.Add("RibbonRow");
			id_RibbonFoldPanel = t.Add("RibbonFoldPanel");
			id_RibbonRowPanel = t.Add("RibbonRowPanel");
			id_RibbonDataBoundDropDown = t.Add("RibbonDataBoundDropDown");
			id_RibbonSplitButton = t.Add("RibbonSplitButton");
			id_RibbonPanelBreak = t.Add("RibbonPanelBreak");
			id_QuickAccessToolbarStandardItem = t.Add("QuickAccessToolbarStandardItem");
			id_RibbonControlBase = t.Add("RibbonControlBase");
			id_RibbonTabSource = t.Add("RibbonTabSource");
			id_RibbonPanelSourceReference = t.Add("RibbonPanelSourceReference");
			id_RibbonTabSelector = t.Add("RibbonTabSelector");
			id_DialogBoxLauncher = t.Add("DialogBoxLauncher");
			id_RibbonSplitButtonCommand = t.Add("RibbonSplitButtonCommand");
			id_SubName = t.Add("SubName");
			id_ImagePath = t.Add("ImagePath");
			id_ScreenName = t.Add("ScreenName");
			id_Submenus = t.Add("Submenus");
			id_IsMenu = t.Add("IsMenu");
			id_MenuName = t.Add("MenuName");
			id_MenuSubName = t.Add("MenuSubName");
			id_PropertyValue = t.Add("PropertyValue");
			id_ShowProperties = t.Add("ShowProperties");
			id_MaintainAspectRatio = t.Add("MaintainAspectRatio");
			id_LoadPopup = t.Add("LoadPopup");
			id_ShowFlyout = t.Add("ShowFlyout");
			id_SlideoutToolPanelRef = t.Add("SlideoutToolPanelRef");
			id_ShortName = t.Add("ShortName");
			id_Menu = t.Add("Menu");
			id_RightMRU = t.Add("RightMRU");
			id_LeftMRU = t.Add("LeftMRU");
			id_TopMRU = t.Add("TopMRU");
			id_BottomMRU = t.Add("BottomMRU");
			id_CustomData = t.Add("CustomData");
			id_Palettes = t.Add("Palettes");
			id_Note = t.Add("Note");
			id_Data = t.Add("Data");
			id_WideDocked = t.Add("WideDocked");
			id_ShortcutMenuData = t.Add("ShortcutMenuData");
			id_Rotation = t.Add("Rotation");
			id_PaneClsid = t.Add("PaneClsid");
			id_ShowMode = t.Add("ShowMode");
			id_Keep = t.Add("Keep");
			id_Browser = t.Add("Browser");
			id_ShowState = t.Add("ShowState");
			id_Rect = t.Add("Rect");
			id_ShowKeyboard = t.Add("ShowKeyboard");
			id_CtrlDock = t.Add("CtrlDock");
			id_DockingWin = t.Add("DockingWin");
			id_DockLeft = t.Add("DockLeft");
			id_DockRight = t.Add("DockRight");
			id_DockTop = t.Add("DockTop");
			id_DockBottom = t.Add("DockBottom");
			id_Backup = t.Add("Backup");
			id_TopOver = t.Add("TopOver");
			id_BottomOver = t.Add("BottomOver");
			id_SceneMode = t.Add("SceneMode");
			id_WinState = t.Add("WinState");
			id_ShowStateHigh = t.Add("ShowStateHigh");
		}

		/// <summary>Reads the whole CustSection into the section.</summary>
		internal void Read_GenericRootElementHandler(CustomizationSection cs)
		{
			CUIParser.currentFileVersion = null;
			Reader.MoveToContent();
			if (!Is(id1_CustSection))
				throw new XmlException("The document element is " + Reader.LocalName + ", not " + id1_CustSection + ".");
			Read_Children(cs);
		}

		/// <summary>Reads the document element of a package part, such as the ribbon root, into the parent.</summary>
		internal void Read_PartElement(ElementBase parent)
		{
			Reader.MoveToContent();
			Read_Element(parent);
		}

		/// <summary>True when the current element has the name of that id.</summary>
		private bool Is(string id)
		{
			return (object)Reader.LocalName == (object)id;
		}

		/// <summary>The attribute's value; null when it is absent.</summary>
		private string S(string id)
		{
			return Reader.GetAttribute(id);
		}

		/// <summary>The attribute's number; 0 when it is absent.</summary>
		private int I(string id)
		{
			string s = S(id);
			return s == null ? 0 : XmlConvert.ToInt32(s);
		}

		/// <summary>The attribute's flag; false when it is absent.</summary>
		private bool B(string id)
		{
			string s = S(id);
			return s != null && XmlConvert.ToBoolean(s);
		}

		/// <summary>The attribute's enum value; the default when it is absent.</summary>
		private T E<T>(string id) where T : struct
		{
			string s = S(id);
			return s == null ? default(T) : Enum.Parse<T>(s);
		}

		/// <summary>Reads the elements inside the current one into the parent and moves past its end.</summary>
		private void Read_Children(ElementBase parent)
		{
			if (Reader.IsEmptyElement)
			{
				Reader.Skip();
				return;
			}
			Reader.ReadStartElement();
			while (Reader.MoveToContent() != XmlNodeType.EndElement)
			{
				if (Reader.NodeType == XmlNodeType.Element)
					Read_Element(parent);
				else
					Reader.Skip();
			}
			Reader.ReadEndElement();
		}

		/// <summary>True for an element that only holds the items of a collection.</summary>
		private bool IsContainer()
		{
			return Is(id24_PopMenuRoot) || Is(id_ContextPopMenuRoot) || Is(id20_ToolbarRoot) || Is(id_ToolPanelRoot)
				|| Is(id143_PanelSetRoot) || Is(id12_ImageMenuRoot) || Is(id15_ScreenMenuRoot) || Is(id9_TabletMenuRoot)
				|| Is(id111_MouseButtonRoot) || Is(id112_DigitizerButtonRoot) || Is(id36_AcceleratorRoot) || Is(id31_OverrideRoot)
				|| Is(id_DoubleClickRoot) || Is(id_QuickPropertiesRoot) || Is(id_RolloverTooltipRoot) || Is(id_QuickAccessToolbarRoot)
				|| Is(id_LSPFiles) || Is(id50_WorkspaceRoot) || Is(id49_WorkspaceConfigRoot) || Is(id52_CommonConfiguration)
				|| Is(id44_WSToolbarRoot) || Is(id46_WSPopRoot) || Is(id_WSQuickAccessToolbarRoot) || Is(id42_WSESWRoot)
				|| Is(id_RibbonPanelSourceCollection) || Is(id_RibbonTabSourceCollection) || Is(id_RibbonTabSelectors);
		}

		/// <summary>
		/// Reads the current element into the parent: a container's items, a string of a list, or an
		/// element with what every element has and what it holds. Skipped names and unknown elements
		/// are passed over.
		/// </summary>
		private void Read_Element(ElementBase parent)
		{
			string n = Reader.LocalName;
			if (CUIParser.itemsToSkip.Contains(n) || CUIParser.itemsToSkip.Contains(Reader.GetAttribute(id75_Name)))
				Reader.Skip();
			else if (Is(id3_FileVersion))
				Read_FileVersion(((CustomizationSection)parent).FileVersionInternal);
			else if (IsContainer())
			{
				_root = n;
				Read_Children(parent);
			}
			else if (Is(id123_Alias))
				parent.Children().OfType<AliasCollection>().First().Add(Reader.ReadElementContentAsString());
			else if (Is(id72_PartialMenuFile))
				((CommonItems)parent).PartialCuiFiles.Add(Reader.ReadElementContentAsString());
			else if (Is(id_LSPFile))
				((MenuGroup)parent).LspFiles.Add(Reader.ReadElementContentAsString());
			else
			{
				ElementBase e = Create(parent);
				if (e == null)
				{
					Reader.Skip();
					return;
				}
				var ce = e as CustomizationElement;
				if (ce != null)
				{
					if (S(id71_UID) != null)
						ce.ElementID = S(id71_UID);
					ce.Name = S(id75_Name);
					ce.RefID = S(id81_pUID);
				}
				if (e is RibbonItem)
				{
					((RibbonItem)e).Text = S(id_Text);
					mRibbonControlItems.Add((RibbonItem)e);
				}
				Read_Children(e);
				Attach(parent, e);
			}
		}

		/// <summary>Reads the file's version into the section's; a version this library cannot read fails.</summary>
		private void Read_FileVersion(FileVersion v)
		{
			v.MajorVersion = I(id56_MajorVersion);
			v.MinorVersion = I(id57_MinorVersion);
			v.IncrementalVersion = I(id57_IncrementalVersion);
			v.UserVersion = I(id58_UserVersion);
			CUIParser.currentFileVersion = v;
			if (v.CompareTo(PostRioFileVer) < 0 || v.MajorVersion > CustomizationSection.CUIFileMajorVersion)
				throw new FileIncompatibleException(string.Format("The customization file version {0}.{1}.{2} is not supported.", v.MajorVersion, v.MinorVersion, v.IncrementalVersion));
			Reader.Skip();
		}

		/// <summary>Puts an element read into its parent, unless it already has one.</summary>
		private static void Attach(ElementBase parent, ElementBase e)
		{
			if (e.Parent != null)
				return;
			if (e is Workspace)
				parent = parent.Parent;
			else if (e is Macro)
				((MenuMacro)parent).Macro = (Macro)e;
			else if (e is DoubleClickCmd)
				((DoubleClickAction)parent).Command = (DoubleClickCmd)e;
			else if (e is WSRibbonRoot)
				((Workspace)parent).WorkspaceRibbonRoot = (WSRibbonRoot)e;
			else if (e is WorkspaceConfig)
				((HeaderSection)parent).Workspaces.WorkspaceConfigurations.Sections.Add((WorkspaceConfig)e);
			e.Parent = parent;
			e.AddToParent(-1);
		}

		/// <summary>A tool panel reference to that UID; null for none.</summary>
		private static ToolPanelRef Ref(string uid)
		{
			return uid == null ? null : new ToolPanelRef { ToolPanelID = uid };
		}

		/// <summary>
		/// The element that the current XML element stands for, with the attributes of its own kind;
		/// the section's header, menu group, ribbon root and common items are the ones it has. Null for
		/// an element not known.
		/// </summary>
		private ElementBase Create(ElementBase parent)
		{
			if (Is(id4_Header))
				return ((CustomizationSection)parent).HeaderSection;
			if (Is(id51_CommonItems))
				return ((HeaderSection)parent).CommonConfiguration.CommonItems;
			if (Is(id_RibbonRoot))
				return ((MenuGroup)parent).RibbonRoot;
			if (Is(id5_MenuGroup))
			{
				MenuGroup group = ((CustomizationSection)parent).MenuGroup;
				group.Name = S(id75_Name);
				return group;
			}
			if (Is(id47_Workspace))
				return new Workspace { ShortName = S(id_ShortName), Menu = S(id_Menu), RightMRU = S(id_RightMRU), LeftMRU = S(id_LeftMRU),
					TopMRU = S(id_TopMRU), BottomMRU = S(id_BottomMRU), CustomData = S(id_CustomData), Palettes = S(id_Palettes), Note = S(id_Note) };
			if (Is(id43_WSToolbar))
				return new WorkspaceToolbar { MenuGroup = S(id5_MenuGroup), Data = S(id_Data), XVal = I(id83_xval), YVal = I(id84_yval), Width = I(id95_Width),
					Height = I(id94_Height), DockState = I(id88_DockFloat), WideDocked = I(id_WideDocked), TextRows = I(id85_rows) };
			if (Is(id45_WSPop))
				return new WorkspacePopMenu { MenuGroup = S(id5_MenuGroup), ShortcutMenuData = S(id_ShortcutMenuData), Rotation = I(id_Rotation) };
			if (Is(id_WSQuickAccessToolbarReference))
				return new WorkspaceQuickAccessToolbar { MenuGroup = S(id5_MenuGroup), Data = S(id_Data) };
			if (Is(id41_WSESW))
				return new WorkspaceDockableWindow { PaneClsid = S(id_PaneClsid), ShowMode = I(id_ShowMode), Note = S(id_Note), Keep = S(id_Keep),
					Browser = S(id_Browser), CustomData = S(id_CustomData), ShowState = I(id_ShowState), Rect = S(id_Rect), ShowKeyboard = I(id_ShowKeyboard),
					CtrlDock = I(id_CtrlDock), DockingWin = I(id_DockingWin), DockLeft = I(id_DockLeft), DockRight = I(id_DockRight), DockTop = I(id_DockTop),
					DockBottom = I(id_DockBottom), Backup = I(id_Backup), TopOver = S(id_TopOver), BottomOver = S(id_BottomOver), SceneMode = S(id_SceneMode),
					WinState = I(id_WinState), ShowStateHigh = I(id_ShowStateHigh) };
			if (Is(id_WSRibbonRoot))
				return new WSRibbonRoot();
			if (Is(id_WSRibbonTabSourceReference))
				return new WSRibbonTabSourceReference { MenuGroup = S(id5_MenuGroup), Show = S(id_Show) };
			if (Is(id_WSRibbonPanelSourceReference))
				return new WSRibbonPanelSourceReference { MenuGroup = S(id5_MenuGroup), Show = S(id_Show) };
			if (Is(id48_WorkspaceConfig))
				return new WorkspaceConfig { Data = S(id_Data) };
			if (Is(id40_MacroGroup))
				return new MacroGroup { Name = S(id75_Name), DefaultGroup = B(id100_DefaultGroup) };
			if (Is(id39_MenuMacro))
				return new MenuMacro();
			if (Is(id38_Macro))
				return new Macro { Type = E<MacroType>(id67_MacroType), Name = S(id75_Name), Command = S(id106_Command), Tags = S(id_Tags),
					HelpString = S(id107_HelpString), SmallImage = S(id108_SmallImage), LargeImage = S(id109_LargeImage) };
			if (Is(id_ToolTip))
				return new ToolTip((Macro)parent) { BasicContent = S(id_TTBasicContent), ExtendedContent = S(id_TTExtendedContent) };
			if (Is(id23_PopMenu))
				return new PopMenu { IsShortcutMenu = _root == id_ContextPopMenuRoot, Description = S(id80_Description), SubName = S(id_SubName) };
			if (Is(id22_PopMenuItem))
				return new PopMenuItem();
			if (Is(id21_PopMenuRef))
				return new PopMenuRef();
			if (Is(id19_Toolbar) || Is(id144_ToolPanel))
			{
				Toolbar t = Is(id144_ToolPanel) ? new ToolPanel { DrawSeparator = B(id_DrawSeparator) } : new Toolbar(false);
				t.HelpString = S(id107_HelpString);
				t.LoadPopup = S(id_LoadPopup);
				t.ToolbarVisible = B(id70_ToolbarVisible);
				t.Orientation = E<ToolbarOrient>(id63_ToolbarOrient);
				t.Width = I(id95_Width);
				t.Height = I(id94_Height);
				t.ShowFlyout = I(id_ShowFlyout);
				return t;
			}
			if (Is(id16_ToolbarButton))
				return new ToolbarButton();
			if (Is(id17_ToolbarFlyout))
				return new ToolbarFlyout { UseOwnIcon = B(id132_UseOwnIcon) };
			if (Is(id18_ToolbarControl))
				return new ToolbarControl { ControlType = S(id69_ControlType) };
			if (Is(id_PanelSet))
				return new PanelSet();
			if (Is(id_Panel))
			{
				var panel = new Panel();
				panel.SetRefs(Ref(S(id_ToolPanelRef)), Ref(S(id_SlideoutToolPanelRef)));
				return panel;
			}
			if (Is(id11_ImageMenu))
				return new ImageMenu { ImagePath = S(id_ImagePath) };
			if (Is(id10_ImageMenuItem))
				return new ImageMenuItem { SlideLibrary = S(id138_SlideLibrary), SlideName = S(id139_SlideName), Size = I(id_Size) };
			if (Is(id14_ScreenMenu))
				return new ScreenMenu { ScreenName = S(id_ScreenName), Submenus = I(id_Submenus), IsMenu = B(id_IsMenu) };
			if (Is(id13_ScreenMenuItem))
				return new ScreenMenuItem { Style = I(id73_Display) };
			if (Is(id8_TabletMenu))
				return new TabletMenu { Rows = I(id141_Rows), Columns = I(id142_Columns) };
			if (Is(id7_TabletMenuItem))
				return new TabletMenuItem();
			if (Is(id26_ButtonGroup))
				return new ButtonGroup { IsDigitizer = _root == id112_DigitizerButtonRoot };
			if (Is(id25_ButtonItem))
				return new ButtonItem();
			if (Is(id35_MenuAccelerator))
				return new MenuAccelerator { MenuName = S(id_MenuName), MenuSubName = S(id_MenuSubName), VirtCode = B(id118_bUseVirtual), ItemOverride = S(id28_OverrideItem) };
			if (Is(id30_Override))
				return new TemporaryOverride { Macro2ID = S(id32_MacroRef) };
			if (Is(id_DoubleClickAction))
				return new DoubleClickAction { DxfName = S(id_DxfName), PropertyValue = S(id_PropertyValue) };
			if (Is(id106_Command))
				return new DoubleClickCmd();
			if (Is(id_QuickObjectType))
				return new ObjectType { IsRolloverTooltip = _root == id_RolloverTooltipRoot, ShowProperties = B(id_ShowProperties), MaintainAspectRatio = B(id_MaintainAspectRatio) };
			if (Is(id_QuickObjectProperty))
				return new ObjectProperty();
			if (Is(id_QuickAccessToolbar))
				return new QuickAccessToolbar();
			return CreateRibbonItem();
		}

		/// <summary>The ribbon item that the current XML element stands for; null for none.</summary>
		private RibbonItem CreateRibbonItem()
		{
			if (Is(id_RibbonPanelSource))
				return new RibbonPanelSource();
			if (Is(id_RibbonButton))
				return new RibbonButton();
			if (Is(id_RibbonToggleButton))
				return new RibbonToggleButton();
			if (Is(id_RibbonCommandButton))
				return new RibbonCommandButton();
			if (Is(id_RibbonSeparator))
				return new RibbonSeparator();
			if (Is(id_RibbonGalleryControl))
				return new RibbonGalleryControl();
			if (Is(id_RibbonControl))
				return new RibbonControl();
			if (Is(id_RibbonRow))
				return new RibbonRow();
			if (Is(id_RibbonFoldPanel))
				return new RibbonFoldPanel();
			if (Is(id_RibbonRowPanel))
				return new RibbonRowPanel();
			if (Is(id_RibbonDataBoundDropDown))
				return new RibbonDataBoundDropDown();
			if (Is(id_RibbonSplitButton))
				return new RibbonSplitButton();
			if (Is(id_RibbonPanelBreak))
				return new RibbonPanelBreak();
			if (Is(id_QuickAccessToolbarStandardItem))
				return new QuickAccessToolbarStandardItem();
			if (Is(id_RibbonControlBase))
				return new RibbonControlBase();
			if (Is(id_RibbonTabSource))
				return new RibbonTabSource();
			if (Is(id_RibbonPanelSourceReference))
				return new RibbonPanelSourceReference();
			if (Is(id_RibbonTabSelector))
				return new RibbonTabSelector();
			if (Is(id_DialogBoxLauncher))
				return new RibbonDialogBoxLauncher();
			if (Is(id_RibbonSplitButtonCommand))
				return new RibbonSplitButtonCommand();
			return null;
		}
	}
}
