/*
 * Declares part of a reader derived from the framework's XmlSerializationReader, along with the
 * state it keeps for each instance. That state is a fixed file version value, a large set of
 * string fields named by an id prefix plus a name, two dictionaries keyed by string, and a ribbon
 * item collection that the constructor creates empty. None of the string fields is given a value
 * here, so each starts as null. The base class's callback hook is overridden with an empty body. A
 * private enum sorts buttons into mouse, digitizer or unknown.
 */
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Schema;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace Autodesk.AutoCAD.Customization {
		internal partial class CuiSerializationReader : System.Xml.Serialization.XmlSerializationReader {
		/// <summary>
		/// Built once for each reader from four integer parts, and readonly, so code in this class
		/// can read it but never assign a different FileVersion to it.
		/// </summary>
		private readonly FileVersion PostRioFileVer = new FileVersion(0, 3, 2, 0);
		/// <summary>
		/// Every string field from here down to mRenamedPanelIds has no initializer, so it holds
		/// null until assigned. The names follow an id, optional number, underscore, name pattern.
		/// The number alone does not identify a field, because id3, id22, id57 and id132 each occur
		/// on more than one field.
		/// </summary>
		private string id24_PopMenuRoot;
		private string id_ContextPopMenuRoot;
		private string id138_SlideLibrary;
		private string id33_MenuItem;
		private string id15_ScreenMenuRoot;
		private string id49_WorkspaceConfigRoot;
		private string id5_MenuGroup;
		private string id64_DockedFloatingIgnoreToggle;
		private string id106_Command;
		private string id108_SmallImage;
		private string id119_MenuMacroID;
		private string id132_UseOwnIcon;
		private string id86_dockrow;
		private string id63_ToolbarOrient;
		private string id89_Orientation;
		private string id141_Rows;
		private string id97_dockyval;
		private string id57_IncrementalVersion;
		private string id56_MajorVersion;
		private string id92_UseTransparency;
		private string id112_DigitizerButtonRoot;
		private string id13_ScreenMenuItem;
		private string id66_OnOffIgnoreToggle;
		private string id99_dockheight;
		private string id91_AutoHide;
		private string id98_dockwidth;
		private string id16_ToolbarButton;
		private string id100_DefaultGroup;
		private string id38_Macro;
		/// <summary>
		/// Shares the id57 number with id57_IncrementalVersion above. They are separate fields, so
		/// setting or comparing one says nothing about the other.
		/// </summary>
		private string id57_MinorVersion;
		private string id134_pTargetAlias;
		private string id11_ImageMenu;
		private string id133_MenuGrp;
		private string id35_MenuAccelerator;
		private string id58_UserVersion;
		private string id60_AccelKeyCombo;
		private string id62_XlateString;
		private string id6_AcCustElement;
		private string id47_Workspace;
		private string id82_RevisionLabel;
		private string id26_ButtonGroup;
		private string id73_Display;
		private string id32_MacroRef;
		private string id51_CommonItems;
		private string id45_WSPop;
		private string id131_Control;
		private string id107_HelpString;
		private string id72_PartialMenuFile;
		private string id55_Date;
		private string id122_KeyState;
		private string id137_DialogTitle;
		private string id71_UID;
		private string id103_CommandPosition;
		private string id1_CustSection;
		private string id29_OverrideKey;
		private string id87_dockcolumn;
		private string id121_Code;
		private string id93_TransparencyAmount;
		private string id19_Toolbar;
		private string id142_Columns;
		private string id118_bUseVirtual;
		private string id117_VirtualChar;
		private string id129_IsSeparator;
		private string id140_TabletArea;
		private string id110_ResourceImage;
		private string id14_ScreenMenu;
		private string id28_OverrideItem;
		private string id34_Accelerator;
		private string id8_TabletMenu;
		private string id81_pUID;
		private string id113_LSPFile;
		private string id61_Image;
		private string id48_WorkspaceConfig;
		private string id53_Time;
		private string id74_myWorkspace;
		private string id95_Width;
		private string id124_BlankLine;
		private string id83_xval;
		private string id77_ScrollBars;
		private string id39_MenuMacro;
		private string id31_OverrideRoot;
		private string id85_rows;
		private string id139_SlideName;
		private string id126_mnemonic;
		private string id40_MacroGroup;
		private string id104_Citizen;
		private string id105_type;
		private string id111_MouseButtonRoot;
		private string id21_PopMenuRef;
		private string id36_AcceleratorRoot;
		private string id4_Header;
		private string id130_strDiesel;
		private string id128_diesel;
		private string id46_WSPopRoot;
		private string id84_yval;
		private string id67_MacroType;
		private string id78_ScreenMenus;
		private string id65_YesNoIgnoreToggle;
		private string id50_WorkspaceRoot;
		private string id52_CommonConfiguration;
		private string id20_ToolbarRoot;
		private string id37_MenuRoot;
		private string id88_DockFloat;
		private string id10_ImageMenuItem;
		private string id42_WSESWRoot;
		private string id96_dockxval;
		private string id80_Description;
		private string id123_Alias;
		private string id54_Item;
		private string id116_AccelChar;
		private string id9_TabletMenuRoot;
		private string id69_ControlType;
		private string id90_AllowDock;
		private string id12_ImageMenuRoot;
		private string id68_AccelKeys;
		private string id41_WSESW;
		private string id125_hasDiesel;
		private string id43_WSToolbar;
		private string id59_Label;
		private string id79_LayoutModelTabs;
		private string id27_ButtonRoot;
		private string id17_ToolbarFlyout;
		private string id136_StartLine;
		private string id30_Override;
		private string id44_WSToolbarRoot;
		private string id75_Name;
		private string id25_ButtonItem;
		private string id114_KeyCombo;
		private string id76_xlate;
		private string id18_ToolbarControl;
		private string id22_PopMenuItem;
		private string id109_LargeImage;
		private string id135_FlyoutName;
		private string id23_PopMenu;
		private string id3_Revision;
		private string id3_ModifiedRev;
		private string id115_accKeys;
		private string id7_TabletMenuItem;
		private string id94_Height;
		private string id120_Key;
		private string id102_CommandName;
		private string id101_ClassName;
		private string id70_ToolbarVisible;
		private string id127_mnemonicIndex;
		private string id177_ModelLayoutIgnoreToggle;
		/// <summary>
		/// This field and the next reuse the numbers of id22_PopMenuItem and id132_UseOwnIcon, yet
		/// remain distinct fields with distinct names.
		/// </summary>
		private string id22_XlateStringRef;
		private string id132_NameRef;
		/// <summary>
		/// Carries the id3 number, like id3_Revision and id3_ModifiedRev; each of the three is its
		/// own field.
		/// </summary>
		private string id3_FileVersion;
		/// <summary>
		/// From here on the fields carry no number after id, so only the name after the underscore
		/// tells them apart.
		/// </summary>
		private string id_DoubleClickRoot;
		private string id_DoubleClickAction;
		private string id_DxfName;
		private string id_ToolPanelRoot;
		private string id143_PanelSetRoot;
		private string id_WSPanelRoot;
		private string id_WSRibbonRoot;
		private string id_WSRibbonTabSourceReference;
		private string id_WSRibbonPanelSourceReference;
		private string id_WSPanel;
		private string id144_ToolPanel;
		private string id_WSDefaultWorkspace;
		private string id_Script;
		private string id_DisplayName;
		private string id_IsRowBreak;
		private string id_Loader;
		private string id_PanelSet;
		private string id_Panel;
		private string id_ToolPanelRef;
		private string id_DrawSeparator;
		private string id_StatusBar;
		private string id_NavigationBar;
		private string id_ToolTip;
		private string id_TTCommandName;
		private string id_TTCLICommand;
		private string id_TTEnableHelp;
		private string id_TTHelpSource;
		private string id_TTHelpTopic;
		private string id_TTBasicContent;
		private string id_TTExtendedContent;
		private string id_TTUriSource;
		private string id_TTSourceKey;
		private string id_FileReferences;
		private string id_ToolTipFileReferences;
		private string id_FileRefContentSources;
		private string id_FileRefContentSource;
		private string id_RolloverTooltipRoot;
		private string id_QuickPropertiesRoot;
		private string id_QuickObjectType;
		private string id_QuickProperties;
		private string id_QuickObjectPropertyCategory;
		private string id_QuickObjectProperty;
		private string id_QuickClassName;
		private string id_Tags;
		private string id_SubtypeGUID;
		private string id_HasSubtypes;
		private string id_CustomType;
		private string id_Subtypes;
		private string id_Dispid;
		private string id_Guid;
		private string id_CompareByGuid;
		private string id_CategoryId;
		private string id_Ribbon;
		private string id_RibbonContentRoot;
		private string id_MenuBar;
		private string id_TabId;
		private string id_PanelId;
		private string id_ResizeStyle;
		private string id_Show;
		private string id_RibbonRoot;
		private string id_RibbonPanelSourceCollection;
		private string id_RibbonTabSourceCollection;
		private string id_RibbonTabSelectors;
		private string id_RibbonTabSelector;
		private string id_Title;
		private string id_RibbonCommandButton;
		private string id_RibbonControl;
		private string id_Id;
		private string id_RibbonRow;
		private string id_RibbonRowPanel;
		private string id_RibbonFoldPanel;
		private string id_Text;
		private string id_Size;
		private string id_ShowText;
		private string id_RibbonTabSource;
		private string id_RibbonPanelSourceReference;
		private string id_RibbonPanelSource;
		private string id_RibbonSplitButton;
		private string id_IsSplit;
		private string id_IsSynchronizedWithCurrentItem;
		private string id_ListStyle;
		private string id_ListImageSize;
		private string id_RibbonSeparator;
		private string id_RibbonPanelBreak;
		private string id_SeparatorStyle;
		private string id_IsCheckable;
		private string id_RibbonCommandToggleButton;
		private string id_RibbonToggleButton;
		private string id_OnMacro;
		private string id_OffMacro;
		private string id_SystemVariable;
		private string id_OffCondition;
		private string id_PanelSourceId;
		/// <summary>
		/// Names that join a type name and a member name, such as this one and the toggle button
		/// macro fields below, are separate from the plain id_OnMacro, id_OffMacro,
		/// id_SystemVariable and id_OffCondition fields. Code that uses a plain field does not
		/// touch the qualified one.
		/// </summary>
		private string id_RibbonContent_MenuMacroId;
		private string id_ResourceImage_ImageResourceId;
		private string id_ResourceImage_LargeImageResourceId;
		private string id_ButtonStyle;
		private string id_IsInSlideoutPanel;
		private string id_SourceItemName;
		private string id_RibbonCommandToggleButton_OffMacro;
		private string id_RibbonCommandToggleButton_OnMacro;
		private string id_RibbonCommandToggleButton_SystemVariable;
		private string id_RibbonCommandToggleButton_OffCondition;
		private string id_ControlName;
		private string id_SystemVariableValue;
		private string id_SystemVariableName;
		private string id_IsEnabledInModelSpace;
		private string id_IsEnabledInPaperSpace;
		private string id_IsEnabledInBlockEditor;
		private string id_RibbonSystemVariableDropDownButton;
		/// <summary>
		/// Distinct from id_SystemVariableValue: a value stored in one is not seen through the
		/// other.
		/// </summary>
		private string id_SystemVariableDropDownButton_SystemVariableValue;
		private string id_SourceId;
		private string id_RibbonTabSet;
		private string id_RibbonTab;
		private string id_RibbonPanel;
		private string id_MinWidth;
		private string id_MaxWidth;
		private string id_MinHeight;
		private string id_MaxHeight;
		private string id_ExtendedMinWidth;
		private string id_Rule;
		private string id_Tabs;
		private string id_RibbonWorkspaceCollection;
		private string id_RibbonWorkspace;
		/// <summary>
		/// A separate field from id_Tabs, despite the shared name ending.
		/// </summary>
		private string id_RibbonWorkspace_Tabs;
		private string id_RibbonWorkspaceTabCollection;
		private string id_RibbonWorkspaceTab;
		private string id_IsVisibleInTab;
		private string id_IsFloating;
		private string id_RibbonWorkspace_ToolPaletteGroup;
		private string id_InitialFloatingLocation;
		private string id_AutoHideMode;
		private string id_LockMode;
		private string id_ShowPanelTitleInHorizontalOrientation;
		private string id_ShowPanelTitleInVerticalOrientation;
		private string id_IsActive;
		/// <summary>
		/// A separate field from id_HiddenInEditor on the next line.
		/// </summary>
		private string id_RibbonProperty_HiddenInEditor;
		private string id_HiddenInEditor;
		private string id_Module;
		private string id_WSQuickAccessToolbarRoot;
		private string id_WSQuickAccessToolbarReference;
		private string id_QuickAccessToolbarRoot;
		private string id_QuickAccessToolbar;
		private string id_ToolbarId;
		private string id_LSPFiles;
		private string id_LSPFile;
		private string id_Behavior;
		private string id_RibbonDataBoundDropDown;
		private string id_KeyTip;
		private string id_DefaultDisplay;
		private string id_RibbonButton;
		private string id_RibbonGalleryControl;
		private string id_DisplayMode;
		private string id_DisplayType;
		private string id_HelpId;
		private string id_QuickAccessToolbarItems;
		private string id_QuickAccessToolbarItem;
		private string id_ToolPaletteGroup;
		private string id_RibbonControlBase;
		private string id_CommandId;
		private string id_CommandType;
		private string id_Grouping;
		private string id_GroupName;
		private string id_DialogBoxLauncher;
		private string id_QuickAccessToolbarStandardItem;
		private string id_TooltipTitle;
		private string id_FloatingGroup;
		private string id_FloatingOrder;
		private string id_FloatingOrientation;
		private string id_WorkspaceBehavior;
		private string id_ResizePriority;
		private string id_TopJustify;
		private string id_DefaultSize;
		private string id_MinimumSize;
		private string id_MaximumSize;
		private string id_PanelResizeOrder;
		private string id_AnchorPosition;
		/// <summary>
		/// Maps one panel id string to another and starts empty in each reader. It uses the default
		/// string comparer, so keys match case-sensitively and each key holds one value: Add with
		/// an existing key throws, while the indexer replaces the earlier value.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, string> mRenamedPanelIds = new System.Collections.Generic.Dictionary<string, string>();
		/// <summary>
		/// Maps a string key to a RibbonItem and starts empty in each reader, with the same key
		/// rules as mRenamedPanelIds. Reading a missing key through the indexer throws
		/// KeyNotFoundException, whereas TryGetValue returns false.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, RibbonItem> mLegacyRibbonMetaDataItems = new System.Collections.Generic.Dictionary<string, RibbonItem>();
		/// <summary>
		/// Overrides the abstract hook of XmlSerializationReader with an empty body, so no read
		/// callbacks for types are registered through it.
		/// </summary>
		protected override void InitCallbacks() {
		}
		/// <summary>
		/// MouseButton has the value 0, so a ButtonType field or array element that is never
		/// assigned reads as MouseButton, not Unknown. Unknown has to be set explicitly.
		/// </summary>
		private enum ButtonType {
			MouseButton,
			DigitizerButton,
			Unknown,
		}
		/// <summary>
		/// Has an empty body, so calling it leaves the reader's state unchanged.
		/// </summary>
		private void NullStatement() {
		}
		/// <summary>
		/// Gives each reader its own ribbon item collection, so items added through one instance do
		/// not appear in another.
		/// </summary>
		public CuiSerializationReader() {
			// Starts empty; Collection<RibbonItem> keeps insertion order and accepts duplicate and
			// null entries.
			this.mRibbonControlItems = new System.Collections.ObjectModel.Collection<RibbonItem>();
		}
	}
}
