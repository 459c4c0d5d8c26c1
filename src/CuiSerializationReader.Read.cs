/*
 * Turns a customization XML document into a CustomizationSection by walking its elements
 * depth-first. Read_GenericRootElementHandler checks the document element, and Read_Children hands
 * each child element to Read_Element. Read_Element then does one of five things: skips the
 * element, reads the file version, descends through a container, appends a string to a list, or
 * builds an element. To build one it calls Create (or CreateRibbonItem), fills in the common
 * attributes, reads the element's own children into it and attaches it with Attach. Every name
 * check compares references against strings that InitIDs puts into the reader's name table. The
 * last container name seen is kept in _root, and CUIParser's static file version and skip set are
 * read and updated along the way.
 */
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
		private string id_SubName;
		/// <summary>
		/// After InitIDs each of these holds the name table's own instance of the string it was set
		/// to, so Read_IsElement and GetAttribute can be given it directly.
		/// </summary>
		private string id_ImagePath;
		private string id_ScreenName;
		private string id_Submenus;
		private string id_IsMenu;
		private string id_MenuName;
		private string id_MenuSubName;
		private string id_PropertyValue;
		private string id_ShowProperties;
		private string id_MaintainAspectRatio;
		private string id_LoadPopup;
		private string id_ShowFlyout;
		private string id_SlideoutToolPanelRef;
		private string id_ShortName;
		private string id_Menu;
		private string id_RightMRU;
		private string id_LeftMRU;
		private string id_TopMRU;
		private string id_BottomMRU;
		private string id_CustomData;
		private string id_Palettes;
		private string id_Note;
		private string id_Data;
		private string id_WideDocked;
		private string id_ShortcutMenuData;
		private string id_Rotation;
		private string id_PaneClsid;
		private string id_ShowMode;
		private string id_Keep;
		private string id_Browser;
		private string id_ShowState;
		private string id_Rect;
		private string id_ShowKeyboard;
		private string id_CtrlDock;
		private string id_DockingWin;
		private string id_DockLeft;
		private string id_DockRight;
		private string id_DockTop;
		private string id_DockBottom;
		private string id_Backup;
		private string id_TopOver;
		private string id_BottomOver;
		private string id_SceneMode;
		private string id_WinState;
		private string id_ShowStateHigh;
		private string id_RibbonSplitButtonCommand;

		/// <summary>Takes the names that the reading uses into the reader's name table.</summary>
		protected override void InitIDs()
		{
			// Add on the reader's own NameTable returns the atomized instance, the same object the
			// reader hands out as LocalName for that name, and adding a name twice returns the
			// same instance.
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
			// A name used with Read_IsElement must also be added here; a field left null never
			// matches, so its element falls through Create to null and is skipped with its whole
			// subtree.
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
			// Reset for each document so that, until a FileVersion element is read, the shared
			// value is null rather than a previous file's.
			CUIParser.currentFileVersion = null;
			// MoveToContent passes the XML declaration, comments and whitespace, leaving the
			// reader on the document element.
			Reader.MoveToContent();
			if (!Read_IsElement(id1_CustSection))
				throw new XmlException("The document element is " + Reader.LocalName + ", not " + id1_CustSection + ".");
			// The section is the parent of CustSection's children, so the FileVersion, Header and
			// MenuGroup branches can cast their parent to CustomizationSection.
			Read_Children(cs);
		}

		/// <summary>Reads the document element of a package part, such as the ribbon root, into the parent.</summary>
		internal void Read_PartElement(ElementBase parent)
		{
			// No name check here: the part's document element goes through Read_Element like any
			// child. For example, a RibbonRoot under a MenuGroup parent is resolved by Create to
			// the group's existing RibbonRoot.
			Reader.MoveToContent();
			Read_Element(parent);
		}

		/// <summary>True when the current element has the name of that id.</summary>
		private bool Read_IsElement(string id)
		{
			// A reference comparison only works because both strings come from the same name
			// table. An equal string built anywhere else would compare false.
			return (object)Reader.LocalName == (object)id;
		}

		/// <summary>The attribute's value; null when it is absent.</summary>
		private string Read_String(string id)
		{
			// GetAttribute reads the element the reader is on, so every attribute helper must run
			// while it is on the start tag, before Read_Children moves on.
			return Reader.GetAttribute(id);
		}

		/// <summary>The attribute's number; 0 when it is absent.</summary>
		private int Read_Int(string id)
		{
			string s = Read_String(id);
			// XmlConvert.ToInt32 throws on text such as "12.5" (FormatException) or "3000000000"
			// (OverflowException).
			return s == null ? 0 : XmlConvert.ToInt32(s);
		}

		/// <summary>The attribute's flag; false when it is absent.</summary>
		private bool Read_Bool(string id)
		{
			string s = Read_String(id);
			// XmlConvert.ToBoolean accepts only "true", "false", "1" and "0", ignoring surrounding
			// whitespace; any other text throws.
			return s != null && XmlConvert.ToBoolean(s);
		}

		/// <summary>The attribute's enum value; the default when it is absent.</summary>
		private T Read_Enum<T>(string id) where T : struct
		{
			string s = Read_String(id);
			// Enum.Parse<T> here is case-sensitive and accepts member names or numeric text; a
			// name T lacks throws ArgumentException.
			return s == null ? default(T) : Enum.Parse<T>(s);
		}

		/// <summary>Reads the elements inside the current one into the parent and moves past its end.</summary>
		private void Read_Children(ElementBase parent)
		{
			// An empty tag such as <PopMenuRoot/> has no end tag, so ReadStartElement and
			// ReadEndElement cannot pair on it; Skip steps past it and the parent gets nothing.
			if (Reader.IsEmptyElement)
			{
				Reader.Skip();
				return;
			}
			Reader.ReadStartElement();
			// MoveToContent steps over whitespace, comments and processing instructions. The loop
			// ends at this element's end tag only because each Read_Element call consumes its
			// whole child.
			while (Reader.MoveToContent() != XmlNodeType.EndElement)
			{
				// Text or CDATA directly inside an element is not data for any element and is
				// skipped.
				if (Reader.NodeType == XmlNodeType.Element)
					Read_Element(parent);
				else
					Reader.Skip();
			}
			// Consumes the end tag so the caller's loop continues on the next sibling, which is
			// the contract Read_Element keeps too.
			Reader.ReadEndElement();
		}

		/// <summary>True for an element that only holds the items of a collection.</summary>
		private bool IsContainer()
		{
			// A container yields no object of its own. A root name missing from this list reaches
			// Create instead, which returns null for it, so the whole collection is skipped.
			return Read_IsElement(id24_PopMenuRoot) || Read_IsElement(id_ContextPopMenuRoot) || Read_IsElement(id20_ToolbarRoot) || Read_IsElement(id_ToolPanelRoot)
				|| Read_IsElement(id143_PanelSetRoot) || Read_IsElement(id12_ImageMenuRoot) || Read_IsElement(id15_ScreenMenuRoot) || Read_IsElement(id9_TabletMenuRoot)
				|| Read_IsElement(id111_MouseButtonRoot) || Read_IsElement(id112_DigitizerButtonRoot) || Read_IsElement(id36_AcceleratorRoot) || Read_IsElement(id31_OverrideRoot)
				|| Read_IsElement(id_DoubleClickRoot) || Read_IsElement(id_QuickPropertiesRoot) || Read_IsElement(id_RolloverTooltipRoot) || Read_IsElement(id_QuickAccessToolbarRoot)
				|| Read_IsElement(id_LSPFiles) || Read_IsElement(id50_WorkspaceRoot) || Read_IsElement(id49_WorkspaceConfigRoot) || Read_IsElement(id52_CommonConfiguration)
				|| Read_IsElement(id44_WSToolbarRoot) || Read_IsElement(id46_WSPopRoot) || Read_IsElement(id_WSQuickAccessToolbarRoot) || Read_IsElement(id42_WSESWRoot)
				|| Read_IsElement(id_RibbonPanelSourceCollection) || Read_IsElement(id_RibbonTabSourceCollection) || Read_IsElement(id_RibbonTabSelectors);
		}

		/// <summary>
		/// Reads the current element into the parent: a container's items, a string of a list, or an
		/// element with what every element has and what it holds. Skipped names and unknown elements
		/// are passed over; a skipped menu group takes its ribbon root, which a package holds apart.
		/// </summary>
		private void Read_Element(ElementBase parent)
		{
			// Taken before anything moves the reader, since _root needs the container's name.
			string n = Reader.LocalName;
			// Either the element's name or its Name attribute being in CUIParser.itemsToSkip skips
			// the element with its whole subtree.
			if (CUIParser.itemsToSkip.Contains(n) || CUIParser.itemsToSkip.Contains(Reader.GetAttribute(id75_Name)))
			{
				// The entry goes into the shared skip set, and nothing here removes it, so later
				// reads through this set also pass over RibbonRoot.
				if (Read_IsElement(id5_MenuGroup))
					CUIParser.itemsToSkip.Add(id_RibbonRoot);
				Reader.Skip();
			}
			else if (Read_IsElement(id3_FileVersion))
				Read_FileVersion(((CustomizationSection)parent).FileVersionInternal);
			else if (IsContainer())
			{
				// _root keeps the most recent container name and is not restored when that
				// container ends. Create reads it for PopMenu, ButtonGroup and QuickObjectType,
				// which sit directly inside their containers.
				_root = n;
				// The container's items receive the container's own parent, so a PopMenu inside
				// PopMenuRoot is attached to the MenuGroup.
				Read_Children(parent);
			}
			else if (Read_IsElement(id123_Alias))
				parent.Children().OfType<AliasCollection>().First().Add(Reader.ReadElementContentAsString());
			else if (Read_IsElement(id72_PartialMenuFile))
				((CommonItems)parent).PartialCuiFiles.Add(Reader.ReadElementContentAsString());
			else if (Read_IsElement(id_LSPFile))
				((MenuGroup)parent).LspFiles.Add(Reader.ReadElementContentAsString());
			else
			{
				// Create may hand back an object the section already holds (header, common items,
				// menu group, ribbon root) instead of a new one.
				ElementBase e = Create(parent);
				if (e == null)
				{
					// An unknown element is skipped with its subtree so that its siblings are
					// still read.
					Reader.Skip();
					return;
				}
				var ce = e as CustomizationElement;
				if (ce != null)
				{
					// Without a UID attribute the element keeps the ElementID it already has. Name
					// and RefID below are set even when absent, that is to null.
					if (Read_String(id71_UID) != null)
						ce.ElementID = Read_String(id71_UID);
					ce.Name = Read_String(id75_Name);
					ce.RefID = Read_String(id81_pUID);
				}
				// Ribbon items get their Text and are recorded in read order, nested items
				// included.
				if (e is RibbonItem)
				{
					((RibbonItem)e).Text = Read_String(id_Text);
					mRibbonControlItems.Add((RibbonItem)e);
				}
				// Attributes are read before this call because it moves the reader past the
				// element. Children are attached to e before e is attached to its parent.
				Read_Children(e);
				Attach(parent, e);
			}
		}

		/// <summary>Reads the file's version into the section's; a version this library cannot read fails.</summary>
		private void Read_FileVersion(FileVersion v)
		{
			// Each missing attribute reads as 0.
			v.MajorVersion = Read_Int(id56_MajorVersion);
			v.MinorVersion = Read_Int(id57_MinorVersion);
			v.IncrementalVersion = Read_Int(id57_IncrementalVersion);
			v.UserVersion = Read_Int(id58_UserVersion);
			// Set before the check, so a rejected version is still in CUIParser.currentFileVersion
			// when the exception propagates.
			CUIParser.currentFileVersion = v;
			// Fails for a version ordered before PostRioFileVer, or for a major version above the
			// library's. A higher minor version with the same major passes: if CUIFileMajorVersion
			// were 2, then 2.9 would read and 3.0 would throw.
			if (v.CompareTo(PostRioFileVer) < 0 || v.MajorVersion > CustomizationSection.CUIFileMajorVersion)
				throw new FileIncompatibleException(string.Format("The customization file version {0}.{1}.{2} is not supported.", v.MajorVersion, v.MinorVersion, v.IncrementalVersion));
			// The FileVersion element's content, if any, is not read.
			Reader.Skip();
		}

		/// <summary>Puts an element read into its parent, unless it already has one.</summary>
		private static void Attach(ElementBase parent, ElementBase e)
		{
			// An element that already has a parent, such as one Create returned from the section,
			// is not attached again; its children were still read into it.
			if (e.Parent != null)
				return;
			// A Workspace read with the header as its parent is given the header's own parent
			// instead.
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
			// Parent is set before AddToParent, and both run for every kind, including those given
			// special handling above.
			e.Parent = parent;
			e.AddToParent(-1);
		}

		/// <summary>A tool panel reference to that UID; null for none.</summary>
		private static ToolPanelRef Ref(string uid)
		{
			// A missing attribute gives a null reference, which is what Write_PanelSet turns back
			// into an absent attribute.
			return uid == null ? null : new ToolPanelRef { ToolPanelID = uid };
		}

		/// <summary>
		/// The element that the current XML element stands for, with the attributes of its own kind;
		/// the section's header, menu group, ribbon root and common items are the ones it has. Null for
		/// an element not known.
		/// </summary>
		private ElementBase Create(ElementBase parent)
		{
			// The section's existing header is reused, so its attributes and children are read
			// into it.
			if (Read_IsElement(id4_Header))
				return ((CustomizationSection)parent).HeaderSection;
			if (Read_IsElement(id51_CommonItems))
				return ((HeaderSection)parent).CommonConfiguration.CommonItems;
			if (Read_IsElement(id_RibbonRoot))
				return ((MenuGroup)parent).RibbonRoot;
			if (Read_IsElement(id5_MenuGroup))
			{
				// The section has one menu group, so a second MenuGroup element would be read into
				// the same object and overwrite its Name.
				MenuGroup group = ((CustomizationSection)parent).MenuGroup;
				group.Name = Read_String(id75_Name);
				return group;
			}
			// Absent string attributes stay null. The common UID, Name and pUID come later, in
			// Read_Element.
			if (Read_IsElement(id47_Workspace))
				return new Workspace { ShortName = Read_String(id_ShortName), Menu = Read_String(id_Menu), RightMRU = Read_String(id_RightMRU), LeftMRU = Read_String(id_LeftMRU),
					TopMRU = Read_String(id_TopMRU), BottomMRU = Read_String(id_BottomMRU), CustomData = Read_String(id_CustomData), Palettes = Read_String(id_Palettes), Note = Read_String(id_Note) };
			// The MenuGroup attribute here is plain text naming a group; absent numbers read as 0.
			if (Read_IsElement(id43_WSToolbar))
				return new WorkspaceToolbar { MenuGroup = Read_String(id5_MenuGroup), Data = Read_String(id_Data), XVal = Read_Int(id83_xval), YVal = Read_Int(id84_yval), Width = Read_Int(id95_Width),
					Height = Read_Int(id94_Height), DockState = Read_Int(id88_DockFloat), WideDocked = Read_Int(id_WideDocked), TextRows = Read_Int(id85_rows) };
			if (Read_IsElement(id45_WSPop))
				return new WorkspacePopMenu { MenuGroup = Read_String(id5_MenuGroup), ShortcutMenuData = Read_String(id_ShortcutMenuData), Rotation = Read_Int(id_Rotation) };
			if (Read_IsElement(id_WSQuickAccessToolbarReference))
				return new WorkspaceQuickAccessToolbar { MenuGroup = Read_String(id5_MenuGroup), Data = Read_String(id_Data) };
			if (Read_IsElement(id41_WSESW))
				return new WorkspaceDockableWindow { PaneClsid = Read_String(id_PaneClsid), ShowMode = Read_Int(id_ShowMode), Note = Read_String(id_Note), Keep = Read_String(id_Keep),
					Browser = Read_String(id_Browser), CustomData = Read_String(id_CustomData), ShowState = Read_Int(id_ShowState), Rect = Read_String(id_Rect), ShowKeyboard = Read_Int(id_ShowKeyboard),
					CtrlDock = Read_Int(id_CtrlDock), DockingWin = Read_Int(id_DockingWin), DockLeft = Read_Int(id_DockLeft), DockRight = Read_Int(id_DockRight), DockTop = Read_Int(id_DockTop),
					DockBottom = Read_Int(id_DockBottom), Backup = Read_Int(id_Backup), TopOver = Read_String(id_TopOver), BottomOver = Read_String(id_BottomOver), SceneMode = Read_String(id_SceneMode),
					WinState = Read_Int(id_WinState), ShowStateHigh = Read_Int(id_ShowStateHigh) };
			if (Read_IsElement(id_WSRibbonRoot))
				return new WSRibbonRoot();
			if (Read_IsElement(id_WSRibbonTabSourceReference))
				return new WSRibbonTabSourceReference { MenuGroup = Read_String(id5_MenuGroup), Show = Read_String(id_Show) };
			if (Read_IsElement(id_WSRibbonPanelSourceReference))
				return new WSRibbonPanelSourceReference { MenuGroup = Read_String(id5_MenuGroup), Show = Read_String(id_Show) };
			if (Read_IsElement(id48_WorkspaceConfig))
				return new WorkspaceConfig { Data = Read_String(id_Data) };
			if (Read_IsElement(id40_MacroGroup))
				return new MacroGroup { Name = Read_String(id75_Name), DefaultGroup = Read_Bool(id100_DefaultGroup) };
			if (Read_IsElement(id39_MenuMacro))
				return new MenuMacro();
			if (Read_IsElement(id38_Macro))
				return new Macro { Type = Read_Enum<MacroType>(id67_MacroType), Name = Read_String(id75_Name), Command = Read_String(id106_Command), Tags = Read_String(id_Tags),
					HelpString = Read_String(id107_HelpString), SmallImage = Read_String(id108_SmallImage), LargeImage = Read_String(id109_LargeImage) };
			// The cast requires a ToolTip to sit directly inside a Macro element.
			if (Read_IsElement(id_ToolTip))
				return new ToolTip((Macro)parent) { BasicContent = Read_String(id_TTBasicContent), ExtendedContent = Read_String(id_TTExtendedContent) };
			// A PopMenu counts as a shortcut menu only when the last container read was
			// ContextPopMenuRoot.
			if (Read_IsElement(id23_PopMenu))
				return new PopMenu { IsShortcutMenu = _root == id_ContextPopMenuRoot, Description = Read_String(id80_Description), SubName = Read_String(id_SubName) };
			if (Read_IsElement(id22_PopMenuItem))
				return new PopMenuItem();
			if (Read_IsElement(id21_PopMenuRef))
				return new PopMenuRef();
			if (Read_IsElement(id19_Toolbar) || Read_IsElement(id144_ToolPanel))
			{
				// ToolPanel is read through the Toolbar path; only DrawSeparator is its own, and
				// the rest below applies to both kinds.
				Toolbar t = Read_IsElement(id144_ToolPanel) ? new ToolPanel { DrawSeparator = Read_Bool(id_DrawSeparator) } : new Toolbar(false);
				t.HelpString = Read_String(id107_HelpString);
				t.LoadPopup = Read_String(id_LoadPopup);
				t.ToolbarVisible = Read_Bool(id70_ToolbarVisible);
				t.Orientation = Read_Enum<ToolbarOrient>(id63_ToolbarOrient);
				t.Width = Read_Int(id95_Width);
				t.Height = Read_Int(id94_Height);
				t.ShowFlyout = Read_Int(id_ShowFlyout);
				return t;
			}
			if (Read_IsElement(id16_ToolbarButton))
				return new ToolbarButton();
			if (Read_IsElement(id17_ToolbarFlyout))
				return new ToolbarFlyout { UseOwnIcon = Read_Bool(id132_UseOwnIcon) };
			if (Read_IsElement(id18_ToolbarControl))
				return new ToolbarControl { ControlType = Read_String(id69_ControlType) };
			if (Read_IsElement(id_PanelSet))
				return new PanelSet();
			if (Read_IsElement(id_Panel))
			{
				var panel = new Panel();
				// Both references are set in one call, and either may be null.
				panel.SetRefs(Ref(Read_String(id_ToolPanelRef)), Ref(Read_String(id_SlideoutToolPanelRef)));
				return panel;
			}
			if (Read_IsElement(id11_ImageMenu))
				return new ImageMenu { ImagePath = Read_String(id_ImagePath) };
			if (Read_IsElement(id10_ImageMenuItem))
				return new ImageMenuItem { SlideLibrary = Read_String(id138_SlideLibrary), SlideName = Read_String(id139_SlideName), Size = Read_Int(id_Size) };
			if (Read_IsElement(id14_ScreenMenu))
				return new ScreenMenu { ScreenName = Read_String(id_ScreenName), Submenus = Read_Int(id_Submenus), IsMenu = Read_Bool(id_IsMenu) };
			// The Display attribute fills Style, matching Write_ScreenMenu.
			if (Read_IsElement(id13_ScreenMenuItem))
				return new ScreenMenuItem { Style = Read_Int(id73_Display) };
			if (Read_IsElement(id8_TabletMenu))
				return new TabletMenu { Rows = Read_Int(id141_Rows), Columns = Read_Int(id142_Columns) };
			if (Read_IsElement(id7_TabletMenuItem))
				return new TabletMenuItem();
			// IsDigitizer is decided by the last container name, as for pop menus.
			if (Read_IsElement(id26_ButtonGroup))
				return new ButtonGroup { IsDigitizer = _root == id112_DigitizerButtonRoot };
			if (Read_IsElement(id25_ButtonItem))
				return new ButtonItem();
			if (Read_IsElement(id35_MenuAccelerator))
				return new MenuAccelerator { MenuName = Read_String(id_MenuName), MenuSubName = Read_String(id_MenuSubName), VirtCode = Read_Bool(id118_bUseVirtual), ItemOverride = Read_String(id28_OverrideItem) };
			if (Read_IsElement(id30_Override))
				return new TemporaryOverride { Macro2ID = Read_String(id32_MacroRef) };
			if (Read_IsElement(id_DoubleClickAction))
				return new DoubleClickAction { DxfName = Read_String(id_DxfName), PropertyValue = Read_String(id_PropertyValue) };
			// Every element named Command becomes a DoubleClickCmd, and Attach then requires its
			// parent to be a DoubleClickAction.
			if (Read_IsElement(id106_Command))
				return new DoubleClickCmd();
			// Quick properties and rollover tooltips share the element name and differ only by the
			// container they came from.
			if (Read_IsElement(id_QuickObjectType))
				return new ObjectType { IsRolloverTooltip = _root == id_RolloverTooltipRoot, ShowProperties = Read_Bool(id_ShowProperties), MaintainAspectRatio = Read_Bool(id_MaintainAspectRatio) };
			if (Read_IsElement(id_QuickObjectProperty))
				return new ObjectProperty();
			if (Read_IsElement(id_QuickAccessToolbar))
				return new QuickAccessToolbar();
			// Anything not matched above is tried as a ribbon item, and still unknown names give
			// null.
			return CreateRibbonItem();
		}

		/// <summary>The ribbon item that the current XML element stands for; null for none.</summary>
		private RibbonItem CreateRibbonItem()
		{
			// Each name maps to exactly one type. The result's Text and common attributes are
			// filled in by Read_Element.
			if (Read_IsElement(id_RibbonPanelSource))
				return new RibbonPanelSource();
			if (Read_IsElement(id_RibbonButton))
				return new RibbonButton();
			if (Read_IsElement(id_RibbonToggleButton))
				return new RibbonToggleButton();
			if (Read_IsElement(id_RibbonCommandButton))
				return new RibbonCommandButton();
			if (Read_IsElement(id_RibbonSeparator))
				return new RibbonSeparator();
			if (Read_IsElement(id_RibbonGalleryControl))
				return new RibbonGalleryControl();
			if (Read_IsElement(id_RibbonControl))
				return new RibbonControl();
			if (Read_IsElement(id_RibbonRow))
				return new RibbonRow();
			if (Read_IsElement(id_RibbonFoldPanel))
				return new RibbonFoldPanel();
			if (Read_IsElement(id_RibbonRowPanel))
				return new RibbonRowPanel();
			if (Read_IsElement(id_RibbonDataBoundDropDown))
				return new RibbonDataBoundDropDown();
			if (Read_IsElement(id_RibbonSplitButton))
				return new RibbonSplitButton();
			if (Read_IsElement(id_RibbonPanelBreak))
				return new RibbonPanelBreak();
			if (Read_IsElement(id_QuickAccessToolbarStandardItem))
				return new QuickAccessToolbarStandardItem();
			if (Read_IsElement(id_RibbonControlBase))
				return new RibbonControlBase();
			if (Read_IsElement(id_RibbonTabSource))
				return new RibbonTabSource();
			if (Read_IsElement(id_RibbonPanelSourceReference))
				return new RibbonPanelSourceReference();
			if (Read_IsElement(id_RibbonTabSelector))
				return new RibbonTabSelector();
			if (Read_IsElement(id_DialogBoxLauncher))
				return new RibbonDialogBoxLauncher();
			if (Read_IsElement(id_RibbonSplitButtonCommand))
				return new RibbonSplitButtonCommand();
			// Null makes Read_Element skip the element and its subtree.
			return null;
		}
	}
}
