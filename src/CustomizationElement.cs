using System;
using System.Collections;
using System.Collections.Specialized;
using System.Xml.Serialization;

namespace Autodesk.AutoCAD.Customization
{
	/// <summary>
	/// The generic type of any element that can appear within an Acad UI resource file.
	/// Only these element types can be added into the Acad UI resource file
	/// </summary>
	public partial class CustomizationElement : VersionableElement
	{
		public CustomizationElement(ElementBase parent)
			: this(parent, 10)
		{
		}

		/// <summary>
		/// Pushes the properties of this element into a property bag
		/// </summary>
		/// <param name="propBag">A prop page, which we push our properties into</param>
		public virtual void FillPropertyBag(IPropertyBag propBag)
		{
			// base to be overtaken
		}

		/// <summary>
		/// Replaces a customization element (and it's UID in the UID table) 
		/// with another customization element
		/// </summary>
		public virtual void Replace(CustomizationElement replacementElement)
		{
			IList held = replacementElement.OwningCollection;
			if (held != null && replacementElement != this && held.Contains(replacementElement))
				held.Remove(replacementElement);
			IList list = OwningCollection;
			int index = list == null ? -1 : list.IndexOf(this);
			var section = CustomizationSection;
			if (section != null)
				DropUIDs(section, this);
			replacementElement.Parent = Parent;
			replacementElement.ElementID = ElementID;
			foreach (ElementBase e in replacementElement.Descendants())
				if (e is CustomizationElement)
					((CustomizationElement)e).Register();
			if (index >= 0)
				list[index] = replacementElement;
		}
	}	// class CustomizationElement

	/// <summary>
	/// A CustomizationElement that can be defined somewhere that will be referenced somewhere else
	/// (via NameOrRef construct from native data structure)
	/// </summary>
	public abstract partial class CustomizationReference : CustomizationElement, IReference
	{
		protected CustomizationReference(ElementBase parent)
			: base(parent)
		{

		}

		protected CustomizationReference(ElementBase parent, string refStr)
			: this(parent, refStr, 10)
		{

		} // ctor


	}	// abstract class CustomizationReference


	#region HeaderSection API
	/// <summary>
	/// The header elements of a file are not persistted to Cui file! They are generated when outputting
	/// a Cui file
	/// </summary>
	public partial class HeaderSection : CustomizationElement
	{
		/// <summary>
		/// Accesses the Parent element. Which is a Cui file in this case
		/// </summary>
		internal new CustomizationSection Parent
		{
			get { return (CustomizationSection)base.Parent; }
			set { base.Parent = value; }
		}
		/// <summary>
		/// Set the header section as being modified so that the CUI engine knows to
		/// generate this section of the file
		/// </summary>
		public override void SetIsModified()
		{
			if (this.Parent != null)
			{
				Parent.SetHeaderSectionIsModified();
			}
		}
	}
	#endregion

	#region Workspace CUI API
	/// <summary>
	/// Wrapper for WorkspaceConfiguration, so that we can add IComparable functions.
	/// </summary>
	internal partial class WorkspaceConfig : CustomizationElement, IComparer
	{
		public new HeaderSection Parent
		{
			get { return (HeaderSection)base.Parent; }
			set { base.Parent = value; }
		}


		/// <summary>
		/// Ctor required for Serialization
		/// </summary>
		public WorkspaceConfig()
			: base((ElementBase)null)
		{
		}
	}	// class WorkspaceConfig


	/// <summary>
	/// The map of sections of workspaceConfig
	/// </summary>
	internal partial class WorkspaceConfigurationCollection : ElementBase
	{
		/// <summary>
		/// Accesses the Parent element
		/// </summary>
		public new HeaderSection Parent
		{
			get { return (HeaderSection)base.Parent; }
			set { base.Parent = value; }
		}

	}	// class WorkspaceConfigurationCollection
	#endregion

	#region FileVersion API
	/// <summary> 
	/// File Version of a customization file
	/// </summary>
	public partial class FileVersion
	{
		internal FileVersion()
		{
		}

	}	// class FileVersion
	#endregion

	internal sealed partial class Revision
	{
		internal Revision()
		{
		}

		private class VersionInfo
		{
			public VersionInfo()
			{
			}
		}
	}

	/// <summary>
	/// A shortcut menu item that resides inside a tablet menu.  (the actual legacy clickable-cell)
	/// </summary>
	public partial class TabletMenuItem : CustomizationReference
	{
		internal TabletMenuItem()
			: base((ElementBase)null)
		{
		}

		/// <summary>
		/// Public Constructor
		/// </summary>
		public TabletMenuItem(TabletMenu parent)
			: this(parent, (MenuMacro)null)
		{
		}

		/// <summary>
		/// Public Constructor
		/// </summary>
		/// <param name="parent">The parent TabletMenu</param>
		/// <param name="macroRef">The macro to execute for this item</param>
		public TabletMenuItem(TabletMenu parent, MenuMacro macroRef)
			: this(parent, macroRef, -1)
		{
		}

		/// <summary>
		/// Accesses the Parent element
		/// </summary>
		public new TabletMenu Parent
		{
			get { return (TabletMenu)base.Parent; }
			set { base.Parent = value; }
		}

		internal override void PostProcess(ElementBase parent)
		{
			base.PostProcess((TabletMenu)parent);
		}

	}	// class TabletMenuItem

	/// <summary>
	/// Window within a tablet menudigitizer from which a tablet menu item can be selected
	/// </summary>
	public partial class TabletMenu : CustomizationElement, ICustomizationContainer
	{
		public TabletMenu(MenuGroup parent)
			: base(parent)
		{
			ConstructorGuts(parent, null, 25, 25, -1);
		}

		/// <summary>
		/// Public Constructor
		/// </summary>
		public TabletMenu(MenuGroup parent, StringCollection aliases)
			: this(parent, aliases, 25, 25)
		{
		}

		/// <summary>
		/// Public Constructor
		/// </summary>
		public TabletMenu(MenuGroup parent, StringCollection aliases, int rows, int columns)
			: base(parent)
		{
			AliasCollection aliasCollection = new AliasCollection(this, aliases);
			ConstructorGuts(parent, aliasCollection, rows, columns, -1);
		}

		/// <summary>
		/// Ctor
		/// </summary>
		public TabletMenu(TabletMenu original, MenuGroup parent)
			: this(original, parent, -1)
		{
		}

		/// <summary>
		/// Accesses the Parent element
		/// </summary>
		public new MenuGroup Parent
		{
			get { return (MenuGroup)base.Parent; }
			set { base.Parent = value; }
		}

	}	// class TabletMenu

	#region Strings API
	internal partial class XlateString
	{
		internal const string Prefix = "XLS";

		public XlateString(string stringValue, string inFileValue)
			: this(stringValue, inFileValue, true)
		{
		}
	}
	#endregion


	/// <summary>
	/// A MenuItem that is specifically for images
	/// </summary>
	public partial class ImageMenuItem : CustomizationReference
	{
		internal ImageMenuItem()
			: base((ElementBase)null)
		{
		}

		/// <summary>
		/// Public Constructor
		/// </summary>
		public ImageMenuItem(ImageMenu parent)
			: this(parent, (MenuMacro)null)
		{
		}

		/// <summary>
		/// Public Constructor
		/// </summary>
		public ImageMenuItem(ImageMenu parent, MenuMacro macroRef)
			: this(parent, macroRef, (string)null, (string)null, (string)null, -1)
		{
		}

		/// <summary>
		/// Public Constructor
		/// </summary>
		public ImageMenuItem(ImageMenu parent, MenuMacro macroRef, int size)
			: this(parent, macroRef, (string)null, (string)null, (string)null, size)
		{
		}

		/// <summary>
		/// Public Constructor
		/// </summary>
		public ImageMenuItem(ImageMenu parent, MenuMacro macroRef, string nameID, string actionID)
			: this(parent, macroRef, (string)null, nameID, actionID, -1)
		{
		}

		/// <summary>
		/// Public Constructor
		/// </summary>
		public ImageMenuItem(ImageMenu parent, MenuMacro macroRef, string nameID, string actionID, int size)
			: this(parent, macroRef, (string)null, nameID, actionID, size)
		{
		}

		/// <summary>
		/// Accesses the Parent element
		/// </summary>
		public new ImageMenu Parent
		{
			get { return (ImageMenu)base.Parent; }
			set { base.Parent = value; }
		}

	}	// class ImageMenuItem

	/// <summary>
	/// An image that can be executed by a user a put up in a palette
	/// </summary>
	public partial class ImageMenu : CustomizationElement, ICustomizationContainer
	{
		#region API
		/// <summary>
		/// Public Constructor
		/// </summary>
		public ImageMenu(MenuGroup parent, string menuName)
			: this(parent, menuName, (string)null, (StringCollection)null)
		{
		}

		/// <summary>
		/// Public Constructor
		/// </summary>
		public ImageMenu(MenuGroup parent, string menuName, StringCollection aliases)
			: this(parent, menuName, (string)null, aliases)
		{
		}

		/// <summary>
		/// Public Constructor
		/// </summary>
		public ImageMenu(MenuGroup parent, string menuName, string pathOfImages, StringCollection loadAliases)
			: base(parent)
		{
			AliasCollection aliases = new AliasCollection(this, loadAliases);
			ConstructorGuts(menuName, pathOfImages, aliases, -1);
		}

		/// <summary>
		/// Public Constructor
		/// </summary>
		public ImageMenu(ImageMenu original, MenuGroup newParent)
			: this(original, newParent, -1)
		{
		}

		/// <summary>
		/// Accesses the Parent element
		/// </summary>
		public new MenuGroup Parent
		{
			get { return (MenuGroup)base.Parent; }
			set { base.Parent = value; }
		}
		#endregion

	}	// class ImageMenu

	#region ScreenMenu API

	/// <summary>
	///  Item inside a screen menu
	/// </summary>
	public partial class ScreenMenuItem : CustomizationReference
	{
		internal ScreenMenuItem()
			: base((ElementBase)null)
		{
		}

		/// <summary>
		/// Public Constructor
		/// </summary>
		public ScreenMenuItem(ScreenMenu parent)
			: this(parent, (MenuMacro)null)
		{
		}

		/// <summary>
		/// Public Constructor
		/// </summary>
		public ScreenMenuItem(ScreenMenu parent, MenuMacro macroRef)
			: this(parent, macroRef, -1)
		{
		}

		/// <summary>
		/// Public Constructor
		/// </summary>
		public ScreenMenuItem(ScreenMenu parent, MenuMacro macroRef, int style)
			: this(parent, macroRef, (string)null, style)
		{
		}

		/// <summary>
		/// Accesses the Parent element
		/// </summary>
		public new ScreenMenu Parent
		{
			get { return (ScreenMenu)base.Parent; }
			set { base.Parent = value; }
		}
	}	// class ScreenMenuItem

	/// <summary>
	/// A screen menu
	/// </summary>
	public partial class ScreenMenu : CustomizationElement, ICustomizationContainer
	{
		#region API
		/// <summary>
		/// Public Constructor
		/// </summary>
		public ScreenMenu(MenuGroup parent, string menuName)
			: this(parent, menuName, (string)null, (StringCollection)null, 3, true)
		{
		}

		/// <summary>
		/// Public Constructor
		/// </summary>
		public ScreenMenu(MenuGroup parent, string menuName, StringCollection aliases, int submenus, bool menu)
			: this(parent, menuName, (string)null, aliases, submenus, menu)
		{
		}

		/// <summary>
		/// Public Constructor
		/// </summary>
		public ScreenMenu(MenuGroup parent, string menuName, string screenName, StringCollection loadAliases, int submenus, bool menu)
			: base(parent)
		{
			AliasCollection aliases = new AliasCollection(this, loadAliases);
			ConstructorGuts(menuName, screenName, aliases, submenus, menu, -1);
		}

		/// <summary>
		/// Ctor
		/// </summary>
		public ScreenMenu(ScreenMenu original, MenuGroup parent)
			: this(original, parent, -1)
		{
		}

		/// <summary>
		/// Accesses the Parent element
		/// </summary>
		public new MenuGroup Parent
		{
			get { return (MenuGroup)base.Parent; }
			set { base.Parent = value; }
		}
		#endregion

	}	// class ScreenMenu
	#endregion

	#region ToolbarControl API

	#region ToolbarItem API
	/// <summary>
	/// A ToolbarItemBase that can reference another ToolbarItemBase.
	/// </summary>
	public class ToolbarItemBase : CustomizationElement
	{
		#region API


		/// <summary>
		/// Protected ctor
		/// </summary>
		internal ToolbarItemBase(Toolbar parent)
			: base(parent)
		{
		} // ctor

		/// <summary>
		/// Accessor
		/// </summary>
		public new Toolbar Parent
		{
			get { return (Toolbar)base.Parent; }
			set { base.Parent = value; }
		}

		#endregion	// API
	}	// class ToolbarItemBase
	#endregion

	/// <summary>
	/// A ToolbarControlItem that can reference another ToolbarItemBase.
	/// </summary>
	public partial class ToolbarControl : ToolbarItemBase
	{
		#region API

		/// <summary>
		/// Internal ctor only
		/// </summary>
		internal ToolbarControl()
			: base(null)
		{
		} // ctor

		internal override void PostProcess(ElementBase parent)
		{
			if (parent is ToolPanel)
				base.PostProcess((ToolPanel)parent);
			else
				base.PostProcess((Toolbar)parent);
		}

		#endregion	// API
	}	// class ToolbarControl

	#region 2007 Toolbar(Family) API
	/// <summary>
	/// A ToolPanelRef that can reference another ToolPanelRef.
	/// </summary>
	public partial class ToolPanelRef : VersionableElement
	{
		#region API

		/// <summary>
		/// Internal ctor only
		/// </summary>
		internal ToolPanelRef()
			: base((ElementBase)null)
		{
		} // ctor

		/// <summary>
		/// Accessor
		/// </summary>
		public new Panel Parent
		{
			get { return (Panel)base.Parent; }
			set
			{
				if (value != Parent)	// The Parent Derived getter already CASTED!  do NOT double call, but need this test!
				{
					base.Parent = value;
					UpdateRevision();
				}
			}
		}

		internal override void PostProcess(ElementBase parent)
		{
			base.PostProcess(parent);
		}

		#endregion	// API
	}	// class ToolPanelRef

	/// <summary>
	/// A Panel Not to be confused with PanelSet, or PanelInstance
	/// </summary>
	public partial class Panel : CustomizationElement, IImageContainer
	{
		#region API
		/// <summary>
		/// Used them to create Panel when you want to use default rows and colums etc.
		/// </summary>
		public Panel(PanelSet parent)
			: this(parent, (ToolPanelRef)null, (ToolPanelRef)null)
		{
		}

		/// <summary>
		/// Public ctor
		/// </summary>
		public Panel(string name, PanelSet parent)
			: this(name, parent, (ToolPanelRef)null, (ToolPanelRef)null)
		{
		}

		/// <summary>
		/// Accesses the Parent element
		/// </summary>
		public new PanelSet Parent
		{
			get { return (PanelSet)base.Parent; }
			set { base.Parent = value; }
		}

		#endregion	// API
	}	// class Panel

	#endregion
	/// <summary>
	/// A toolbar in the UI
	/// </summary>
	public partial class Toolbar : CustomizationElement, ICustomizationContainer
	{
		/// <summary>
		/// Default ctor
		/// </summary>
		/// <param name="name">The name of the toolbar</param>
		/// <param name="parent">The parent</param>
		public Toolbar(string name, MenuGroup parent)
			: base(parent)
		{
			AliasCollection aliases = new AliasCollection(this);
			aliases.Add(name);
			ConstructorGuts(name, null, null, aliases, true, ToolbarOrient.Horizontal, 200, 200, 1, parent, -1);
		}

		internal Toolbar(string name, MenuGroup parent, int interfaceVer)
			: base(parent)
		{
			AliasCollection aliases = new AliasCollection(this);
			aliases.Add(name);
			ConstructorGuts(name, null, null, aliases, true, ToolbarOrient.Horizontal, 200, 200, 1, parent, interfaceVer);
		}

		/// <summary>
		/// Custom extensive ctor for toolbar
		/// </summary>
		/// <param name="name">The name of the toolbar</param>
		/// <param name="help">The help text on the toolbar</param>
		/// <param name="loadPopup">The popup at load</param>
		/// <param name="aliases">The aliases</param>
		/// <param name="wantsToBeShown">If the toolbar should be shown or not at load</param>
		/// <param name="orientation">The orientation</param>
		/// <param name="width">The width of the toolbar</param>
		/// <param name="height">The height of the toolbar</param>
		/// <param name="showFlyout">The flyout that is to be displayed for this toolbar</param>
		/// <param name="parent">The parent</param>
		public Toolbar(string name, string help, string loadPopup, StringCollection aliases, bool wantsToBeShown, ToolbarOrient orientation, int width, int height, int showFlyout, MenuGroup parent)
			: base(parent)
		{
			AliasCollection aliasCollection = new AliasCollection(this, aliases);
			ConstructorGuts(name, help, loadPopup, aliasCollection, wantsToBeShown, orientation, width, height, showFlyout, parent, -1);
		}

		/// <summary>
		/// Accesses the Parent element
		/// </summary>
		public new MenuGroup Parent
		{
			get { return (MenuGroup)base.Parent; }
			set { base.Parent = value; }
		}

	}	// class Toolbar
	#endregion	// ToolbarControl API

	#region Toolpanel API
	/// <summary>
	/// A panel in the UI.  ToolPanels are not associated with a particular workspace,
	/// but like toolbars are stand-alone.
	/// </summary>
	public partial class ToolPanel : Toolbar, ICustomizationContainer
	{
		#region API


		/// <summary>
		/// Internal ctor
		/// </summary>
		internal ToolPanel()
			: base(true)
		{
		} // ctor

		/// <summary>
		/// Public
		/// </summary>
		public ToolPanel(MenuGroup parent)
			: this(parent, false)
		{
		} // ctor

		/// <summary>
		/// Public ctor.  Normally used when defining brand new ToolPanel.
		/// </summary>
		public ToolPanel(string name, MenuGroup parent)
			: base(true, parent)
		{
			ConstructorGuts(name, null, null, parent, -1);
		} // ctor

		/// <summary>
		/// Public extensive ctor
		/// </summary>
		public ToolPanel(string name, string help, string loadPopup, MenuGroup parent)
			: base(true, parent)
		{
			ConstructorGuts(name, help, loadPopup, parent, -1);
		} // ctor



		/// <summary>
		/// Copy constructor
		/// </summary>
		public ToolPanel(ToolPanel original, MenuGroup parent, int xmlInterfaceVersion)
			: this((Toolbar)original, parent, xmlInterfaceVersion)
		{
		} // ctor


		/// <summary>
		/// Accesses the Parent element
		/// </summary>
		public new MenuGroup Parent
		{
			get { return base.Parent; }
			set { base.Parent = value; }
		}


		#endregion
	}	// class ToolPanel
	#endregion

	#region PopMenu API

	#region PopMenuItem API
	public abstract class PopMenuItemBase : CustomizationElement
	{
		#region API



		/// <summary>
		/// Protected ctor
		/// </summary>
		internal PopMenuItemBase(PopMenu parent)
			: base(parent)
		{
		} // ctor


		/// <summary>
		/// Accessor
		/// </summary>
		public new PopMenu Parent
		{
			get { return (PopMenu)base.Parent; }
			set { base.Parent = value; }
		}

		#endregion	// API
	}	// class PopMenuItemBase


	/// <summary>
	/// A PopMenuItemBase that can reference another PopMenuItemBase.
	/// </summary>
	public partial class PopMenuRef : PopMenuItemBase
	{
		/// <summary>
		/// Internal ctor only
		/// </summary>
		internal PopMenuRef()
			: base(null)
		{
		} // ctor

		/// <summary>
		/// Accessor
		/// </summary>
		public new PopMenu Parent
		{
			get { return base.Parent; }
			set { base.Parent = value; }
		}

		internal override void PostProcess(ElementBase parent)
		{
			base.PostProcess((PopMenu)parent);
		}

	}	// class PopMenuRef

	/// <summary>
	/// An item inside a pop
	/// </summary>
	public partial class PopMenuItem : PopMenuItemBase, IReference
	{
		#region API


		/// <summary>
		/// Public Constructor
		/// </summary>
		public PopMenuItem(MenuMacro macro, string name, PopMenu parent, int iid)
			: this(macro, name, (PopMenuItemBase)null, parent, iid)
		{
		}

		#endregion	// API
	}
	#endregion	// PopMenuItem API

	/// <summary>
	/// A window in the UI which has items in it for the user to click on
	/// </summary>
	public partial class PopMenu : CustomizationElement, ICustomizationContainer
	{
		public PopMenu(string menuName, StringCollection aliases, string menuSubName, MenuGroup parent)
			: base(parent)
		{
			AliasCollection aliasCollection = new AliasCollection(this, aliases);
			ConstructorGuts(menuName, null, aliasCollection, menuSubName, parent, -1);
		}

		public new MenuGroup Parent
		{
			get { return (MenuGroup)base.Parent; }
			set { base.Parent = value; }
		}
	}	// class PopMenu
	#endregion	// PopMenu API

	#region ButtonGroup API
	/// <summary>
	/// A button inside a button group
	/// </summary>
	public partial class ButtonItem : CustomizationReference
	{
		#region API
		/// <summary>
		/// Internal ctor only
		/// </summary>
		internal ButtonItem()
			: base((ElementBase)null)
		{
		} // ctor

		/// <summary>
		/// Public Constructor
		/// </summary>
		public ButtonItem(ButtonGroup parent)
			: this(parent, (MenuMacro)null)
		{
		}

		/// <summary>
		/// Public Constructor
		/// </summary>
		public ButtonItem(ButtonGroup parent, MenuMacro macroRef)
			: this(parent, macroRef, -1)
		{
		}

		/// <summary>
		/// Accesses the Parent element
		/// </summary>
		public new ButtonGroup Parent
		{
			get { return (ButtonGroup)base.Parent; }
			set { base.Parent = value; }
		}

		internal override void PostProcess(ElementBase parent)
		{
			base.PostProcess((CustomizationElement)parent);
		}

		#endregion
	}	// class ButtonItem

	/// <summary>
	/// Groups buttons together
	/// </summary>
	public partial class ButtonGroup : CustomizationElement, ICustomizationContainer
	{
		/// <summary>
		/// Accesses the Parent element
		/// </summary>
		public new MenuGroup Parent
		{
			get { return (MenuGroup)base.Parent; }
			set { base.Parent = value; }
		}

	}	// class ButtonGroup
	#endregion	// ButtonGroup API

	/// <summary>
	/// An item that is to be over ridden inside a temp override menu group
	/// </summary>
	public partial class OverrideItem : ElementBase, IReference
	{
		/// <summary>
		/// Internal ctor only
		/// </summary>
		internal OverrideItem()
			: base(null)
		{
		} // ctor


		/// <summary>
		/// Accesses the Parent element
		/// </summary>
		public new TemporaryOverride Parent
		{
			get { return (TemporaryOverride)base.Parent; }
			set { base.Parent = value; }
		}

		internal override void PostProcess(ElementBase parent)
		{
			base.PostProcess((TemporaryOverride)parent);
		}

		new private void UpdateRevision()
		{
			if (this.Parent != null)
			{
				this.Parent.UpdateRevision();
			}
		}

	}	// class OverrideItem

	/// <summary>
	/// An item that is to be over ridden on a specified hotkey
	/// </summary>
	public partial class TemporaryOverride : CustomizationElement, IShortcutKeyCombo
	{
		/// <summary>
		/// Public Constructor
		/// </summary>
		public TemporaryOverride(MenuGroup parent, MenuMacro macroRef)
			: this(parent, (TemporaryOverride)null, macroRef, (MenuMacro)null, -1)
		{
		}

		/// <summary>
		/// Public Constructor
		/// </summary>
		public TemporaryOverride(MenuGroup parent, MenuMacro macroRef, MenuMacro macroRef2)
			: this(parent, (TemporaryOverride)null, macroRef, macroRef2, -1)
		{
		}

		/// <summary>
		/// Public Constructor
		/// </summary>
		public TemporaryOverride(MenuGroup parent, TemporaryOverride original, int iid)
			: this(parent, original, (MenuMacro)null, (MenuMacro)null, iid)
		{
		}

		/// <summary>
		/// Accesses the Parent element
		/// </summary>
		public new MenuGroup Parent
		{
			get { return (MenuGroup)base.Parent; }
			set { base.Parent = value; }
		}

	}	// class TemporaryOverride

	#region MenuAccelerator API
	/// <summary>
	/// A shortcut for a function to be executed
	/// </summary>
	public partial class MenuAccelerator : CustomizationReference, IShortcutKeyCombo
	{
		#region API
		/// <summary>
		/// Internal ctor only
		/// </summary>
		internal MenuAccelerator()
			: base((ElementBase)null)
		{
		} // ctor


		/// <summary>
		/// Public Constructor
		/// </summary>
		public MenuAccelerator(MenuMacro macroRef, MenuGroup parent)
			: this(macroRef, (string)null, (string)null, false, parent, -1)
		{
		}

		/// <summary>
		/// Public Constructor
		/// </summary>
		public MenuAccelerator(MenuMacro macroRef, MenuGroup parent, int iid)
			: this(macroRef, (string)null, (string)null, false, parent, iid)
		{
		}

		/// <summary>
		/// Internal Constructor
		/// </summary>
		internal MenuAccelerator(MenuMacro macroRef, string menuName, string menuSubName, bool virtCode, MenuGroup parent)
			: this(macroRef, menuName, menuSubName, virtCode, parent, -1)
		{
		}

		/// <summary>
		/// Public Constructor
		/// </summary>
		public MenuAccelerator(MenuMacro macroRef, string itemOverride, MenuGroup parent)
			: this(macroRef, itemOverride, parent, -1)
		{
		}

		/// <summary>
		/// Constructor by copying
		/// </summary>
		public MenuAccelerator(MenuAccelerator original, MenuGroup parent)
			: this(original, parent, -1)
		{
		}

		/// <summary>
		/// Accesses the Parent element
		/// </summary>
		public new MenuGroup Parent
		{
			get { return (MenuGroup)base.Parent; }
			set { base.Parent = value; }
		}

		internal override void PostProcess(ElementBase parent)
		{
			base.PostProcess((MenuGroup)parent);
		}
		#endregion	// API
	}	// class MenuAccelerator
	#endregion	// MenuAccelerator API

	#region MenuMacro API

	/// <summary>
	/// The concrete thing to be executed by a user request
	/// </summary>
	public partial class Macro : VersionableElement, IImageContainer
	{
		/// <summary>
		/// Accesses the Parent element
		/// </summary>
		public new MenuMacro Parent
		{
			get { return (MenuMacro)base.Parent; }
			set { base.Parent = value; }
		}

		/// <summary>
		/// Internal ctor only
		/// </summary>
		internal Macro()
			: base((ElementBase)null)
		{
		}

		/// <summary>
		/// Copy constructor
		/// </summary>
		public Macro(Macro original, MenuMacro parent)
			: this(original, parent, false)
		{
		}

	}	// class Macro

	/// <summary>
	/// The tooltip of a macro
	/// </summary>
	public sealed partial class ToolTip : ElementBase
	{
		public ToolTip(Macro parent)
			: this(parent, (ToolTip)null)
		{
		}

	}	// class ToolTip


	/// <summary>
	/// The content of a tooltip
	/// </summary>
	public sealed class ToolTipContent
	{
		public ToolTipContent()
		{
		}

	}	// class ToolTipContent

	/// <summary>
	/// A macro inside a macro group
	/// </summary>
	public partial class MenuMacro : CustomizationElement
	{
		#region API


		/// <summary>
		/// Internal ctor only
		/// </summary>
		internal MenuMacro()
			: base((ElementBase)null)
		{
		} // ctor

		/// <summary>
		/// Creates a macro without a tooltip
		/// </summary>
		public MenuMacro(MacroGroup parent, string nameID, string actionID, string browserTag)
			: this(parent, nameID, actionID, browserTag, (string)null, default(MacroType), (string)null, (string)null, (string)null)
		{
		} // ctor

		/// <summary>
		/// Creates a macro of the given type without a tooltip
		/// </summary>
		public MenuMacro(MacroGroup parent, string nameID, string actionID, string browserTag, MacroType macroType)
			: this(parent, nameID, actionID, browserTag, (string)null, macroType, (string)null, (string)null, (string)null)
		{
		}

		/// <summary>
		/// Accesses the revision number. Always null for a menu macro
		/// </summary>
		internal new Revision Revision
		{
			get { return null; }
		} // Revision

		/// <summary>
		/// Ignores the serialized revision of a menu macro
		/// </summary>
		internal new Revision SerializedRevision
		{
			set
			{

			}
		} // Revision

		/// <summary>
		/// Accesses the Parent element 
		/// </summary>
		public new MacroGroup Parent
		{
			get { return (MacroGroup)base.Parent; }
			set { base.Parent = value; }
		}

		#endregion	// API
	}	// class MenuMacro

	/// <summary>
	/// The category heading for the menuMacro and is vfisible in the userInterface
	/// </summary>
	public partial class MacroGroup : ElementBase
	{
		#region API


		/// <summary>
		/// Internal ctor only
		/// </summary>
		internal MacroGroup()
			: base(null)
		{
		} // ctor

		/// <summary>
		/// Public Constructor
		/// </summary>
		public MacroGroup(string name, MenuGroup parent)
			: this(name, false, parent)
		{
		} // MacroGroup(name, parent)

		/// <summary>
		/// Accesses the Parent element
		/// </summary>
		public new MenuGroup Parent
		{
			get { return (MenuGroup)base.Parent; }
			set { base.Parent = value; }
		}

		#endregion	// API
	}	// class MacroGroup


	/// <summary>
	/// The menu group of a customization file
	/// </summary>
	public partial class MenuGroup : ElementBase
	{


		internal MenuGroup()
			: base(null)
		{
			ConstructorGuts();
		}
		/// <summary>
		/// Required ctor - the menugroup contains a reference to all main and aux
		/// elements
		/// </summary>
		internal MenuGroup(CustomizationSection parent)
			: this((string)null, parent)
		{
		} // ctor

		/// <summary>
		/// Accesses the Parent element
		/// </summary>
		internal new CustomizationSection Parent
		{
			get { return (CustomizationSection)base.Parent; }
			set { base.Parent = value; }
		}
	}	// class MenuGroup
	#endregion	// MenuMacro API

	#region DockableWindow API
	/// <summary>
	/// Defines a workspace dockable window
	/// </summary>
	public partial class WorkspaceDockableWindow : CustomizationElement
	{
		#region API


		/// <summary>
		/// Internal ctor only
		/// </summary>
		internal WorkspaceDockableWindow()
			: base((ElementBase)null)
		{
		} // ctor


		/// <summary>
		/// Accessor
		/// </summary>
		public new Workspace Parent
		{
			get { return (Workspace)base.Parent; }
			set { base.Parent = value; }
		}

		#endregion	// API
	} // WorkspaceDockableWindow
	#endregion	// DockableWindow API

	#region WorkspaceToolbar API
	/// <summary>
	/// Defines a workspace toolbar (including toolbar location, size, and shape)
	/// </summary>
	public partial class WorkspaceToolbar : CustomizationElement
	{
		#region API
		/// <summary>
		/// Internal ctor only
		/// </summary>
		internal WorkspaceToolbar()
			: base((ElementBase)null)
		{
		} // ctor


		/// <summary>
		/// Accessor
		/// </summary>
		public new Workspace Parent
		{
			get { return (Workspace)base.Parent; }
			set { base.Parent = value; }
		}

		internal override void PostProcess(ElementBase parent)
		{
			base.PostProcess(parent);
		}

		#endregion	// API
	} // WorkspaceToolbar
	#endregion	// WorkspaceToolbar API

	#region WorkspaceQuickAccessToolbar API
	/// <summary>
	/// Defines a workspace Quick Access Toolbar, which unlike other toolbars, is not actually an AutoCAD window
	/// and is not dockable or resizable in the current version of AutoCAD. Not all elements in this class are
	/// necessary or used for the Quick Access Toolbar.
	/// </summary>
	public partial class WorkspaceQuickAccessToolbar : CustomizationElement
	{
		#region API
		/// <summary>
		/// Public ctor
		/// </summary>
		public WorkspaceQuickAccessToolbar()
			: base((ElementBase)null)
		{
		} // ctor

		/// <summary>
		/// Accessor
		/// </summary>
		public new Workspace Parent
		{
			get { return (Workspace)base.Parent; }
			set { base.Parent = value; }
		}

		internal override void PostProcess(ElementBase parent)
		{
			base.PostProcess(parent);
		}

		#endregion	// API
	} // WorkspaceQuickAccessToolbar
	#endregion	// WorkspaceQuickAccessToolbar API
}
