using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Autodesk.AutoCAD.Customization
{
	/// <summary>Prefix of the button groups of a menu group.</summary>
	internal enum BUTTONPREFIX { AUX, BUTTONS }

	/// <summary>The kind of a macro.</summary>
	public enum MacroType { Any, Text }

	/// <summary>The orientation of a toolbar.</summary>
	public enum ToolbarOrient { Horizontal, Vertical, Floating }

	/// <summary>What a collection's Clone did.</summary>
	public enum ContainerCloneAction { None, Copied }

	/// <summary>An element that holds images.</summary>
	public interface IImageContainer { }

	/// <summary>An element that holds other elements.</summary>
	public interface ICustomizationContainer { }

	/// <summary>A property page that elements push their properties into.</summary>
	public interface IPropertyBag { }

	/// <summary>An element that refers to a macro by its UID.</summary>
	public interface IReference { }

	/// <summary>An element that is started by a key combination.</summary>
	public interface IShortcutKeyCombo { }

	/// <summary>The services the host hands in.</summary>
	public interface IHostServices { }

	/// <summary>
	/// The map of element UIDs to elements of one customization section.
	/// </summary>
	internal class UIDTable
	{
		private readonly Dictionary<string, CustomizationElement> _elements = new Dictionary<string, CustomizationElement>();

		/// <summary>The element with that UID; null when none has it.</summary>
		public CustomizationElement this[string uid]
		{
			get
			{
				CustomizationElement e;
				return uid != null && _elements.TryGetValue(uid, out e) ? e : null;
			}
		}

		public void Add(CustomizationElement element)
		{
			_elements[element.ElementID] = element;
		}

		public void Remove(string uid, CustomizationElement element)
		{
			if (uid != null && this[uid] == element)
				_elements.Remove(uid);
		}
	}

	/// <summary>A version of the library, with its user flag.</summary>
	internal sealed partial class Revision
	{
		internal int MajorVersion;
		internal int MinorVersion;
		internal int UserVersion;

		internal Revision(Version version)
		{
			if (version == null)
				version = CustomizationSection.GetRev();
			MajorVersion = version.Major;
			MinorVersion = version.Minor;
			UserVersion = Math.Max(version.Build, 0);
		}

		internal Revision(int major, int minor, int user)
		{
			MajorVersion = major;
			MinorVersion = minor;
			UserVersion = user;
		}

		public static implicit operator Version(Revision revision)
		{
			return revision == null ? null : new Version(revision.MajorVersion, revision.MinorVersion, revision.UserVersion);
		}
	}

	public partial class FileVersion
	{
		internal int MajorVersion;
		internal int MinorVersion;
		internal int IncrementalVersion;
		internal int UserVersion;

		internal FileVersion(int major, int minor, int incremental, int user)
		{
			MajorVersion = major;
			MinorVersion = minor;
			IncrementalVersion = incremental;
			UserVersion = user;
		}

		/// <summary>Orders versions by major, minor and incremental number.</summary>
		internal int CompareTo(FileVersion other)
		{
			int c = MajorVersion.CompareTo(other.MajorVersion);
			if (c == 0)
				c = MinorVersion.CompareTo(other.MinorVersion);
			return c != 0 ? c : IncrementalVersion.CompareTo(other.IncrementalVersion);
		}
	}

	internal partial class XlateString
	{
		internal string Value;
		internal string InFileValue;
		internal bool Xlate;

		public XlateString(string stringValue, string inFileValue, bool xlate)
		{
			Value = stringValue;
			InFileValue = inFileValue;
			Xlate = xlate;
		}
	}

	public partial class CustomizationElement
	{
		internal int XmlInterfaceVersion;
		private string _uid;

		internal CustomizationElement(ElementBase parent, int xmlInterfaceVersion)
			: base(parent)
		{
			XmlInterfaceVersion = xmlInterfaceVersion;
			_uid = NewUID();
			Register();
		}

		internal static string NewUID()
		{
			return "ID_" + Guid.NewGuid().ToString("N").ToUpperInvariant();
		}

		/// <summary>The element's UID; a new one replaces the old one in the UID table.</summary>
		public string ElementID
		{
			get { return _uid; }
			internal set
			{
				if (_uid == value)
					return;
				var section = CustomizationSection;
				if (section != null)
					section.UIDTable.Remove(_uid, this);
				_uid = value;
				Register();
			}
		}

		/// <summary>The name of the element.</summary>
		public string Name { get; set { Set(ref field, value); } }

		/// <summary>The UID of the element this one refers to (a macro, toolbar, menu, panel or tab).</summary>
		public string RefID { get; set { Set(ref field, value); } }

		/// <summary>
		/// True for a reference that leaves its collection when what it refers to is removed;
		/// other elements only drop the reference.
		/// </summary>
		internal virtual bool RemovedWithTarget
		{
			get { return false; }
		}

		/// <summary>Registers the element in the UID table of its section.</summary>
		internal void Register()
		{
			var section = CustomizationSection;
			if (section != null && _uid != null)
				section.UIDTable.Add(this);
		}

		/// <summary>The collection of the parent that holds this element.</summary>
		internal IList OwningCollection
		{
			get { return Parent == null ? null : Parent.CollectionFor(this); }
		}

		/// <summary>
		/// Copies what every element has: name and reference. The UID stays the element's own.
		/// </summary>
		internal void CopyFrom(CustomizationElement original)
		{
			if (original == null)
				return;
			Name = original.Name;
			RefID = original.RefID;
		}

		/// <summary>A copy of this element in the given parent at that index (-1 appends).</summary>
		internal virtual CustomizationElement CopyTo(ElementBase parent, int index)
		{
			throw new NotSupportedException(GetType().Name + " cannot be copied");
		}
	}

	public abstract partial class CustomizationReference
	{
		protected CustomizationReference(ElementBase parent, string refStr, int xmlInterfaceVersion)
			: base(parent, xmlInterfaceVersion)
		{
			RefID = refStr;
		}
	}

	public partial class HeaderSection
	{
		internal WorkspaceCollection Workspaces;
		internal CommonConfiguration CommonConfiguration;

		internal HeaderSection(CustomizationSection parent)
			: base(parent)
		{
			Workspaces = new WorkspaceCollection(this);
			CommonConfiguration = new CommonConfiguration(this);
		}

		internal override IEnumerable Children()
		{
			yield return Workspaces;
			yield return Workspaces.WorkspaceConfigurations.Sections;
			yield return CommonConfiguration;
		}
	}

	internal partial class CommonItems
	{
		internal PartialCuiFileCollection PartialCuiFiles;

		public CommonItems(CommonConfiguration parent)
			: base(parent)
		{
			PartialCuiFiles = new PartialCuiFileCollection(this);
		}

		internal override void PostProcess(ElementBase parent)
		{
			base.PostProcess(parent);
			PartialCuiFiles.PostProcessCollection(this);
		}
	}

	internal partial class CommonConfiguration
	{
		internal override IEnumerable Children()
		{
			if (CommonItems != null)
				yield return CommonItems;
		}
	}

	public partial class MenuGroup
	{
		internal MacroGroupCollection MacroGroups;
		public PopMenuCollection PopMenus;
		public ToolbarCollection Toolbars;
		internal ToolPanelCollection ToolPanels;
		internal PanelSetCollection PanelSets;
		internal ImageMenuCollection ImageMenus;
		internal ScreenMenuCollection ScreenMenus;
		internal TabletMenuCollection TabletMenus;
		internal MouseButtonGroupCollection MouseButtons;
		internal DigitizerButtonGroupCollection DigitizerButtons;
		internal AcceleratorCollection Accelerators;
		internal TemporaryOverrideCollection TemporaryOverrides;
		internal DoubleClickCollection DoubleClickActions;
		internal ObjectTypeCollection QuickProperties;
		internal ObjectTypeCollection RolloverTooltips;
		internal QuickAccessToolbarCollection QuickAccessToolbars;
		internal RibbonRoot RibbonRoot;
		internal LspFileCollection LspFiles;
		private string _name;
		private bool _isModified;

		internal MenuGroup(string name, CustomizationSection parent)
			: base(parent)
		{
			ConstructorGuts();
			_name = name;
		}

		private void ConstructorGuts()
		{
			MacroGroups = new MacroGroupCollection(this);
			PopMenus = new PopMenuCollection(this);
			Toolbars = new ToolbarCollection(this);
			ToolPanels = new ToolPanelCollection(this);
			PanelSets = new PanelSetCollection(this);
			ImageMenus = new ImageMenuCollection(this);
			ScreenMenus = new ScreenMenuCollection(this);
			TabletMenus = new TabletMenuCollection(this);
			MouseButtons = new MouseButtonGroupCollection(this, BUTTONPREFIX.AUX);
			DigitizerButtons = new DigitizerButtonGroupCollection(this, BUTTONPREFIX.BUTTONS);
			Accelerators = new AcceleratorCollection(this);
			TemporaryOverrides = new TemporaryOverrideCollection(this);
			DoubleClickActions = new DoubleClickCollection(this);
			QuickProperties = new ObjectTypeCollection(this, false);
			RolloverTooltips = new ObjectTypeCollection(this, true);
			QuickAccessToolbars = new QuickAccessToolbarCollection(this);
			RibbonRoot = new RibbonRoot(this);
			LspFiles = new LspFileCollection(this);
		}

		/// <summary>The name of the menu group.</summary>
		public string Name
		{
			get { return _name; }
			set { Set(ref _name, value); }
		}

		/// <summary>True once anything in the menu group has changed; a save clears it.</summary>
		internal bool IsModified
		{
			get { return _isModified; }
			set { _isModified = value; }
		}

		/// <summary>Marks the menu group modified and tells the section.</summary>
		public override void SetIsModified()
		{
			_isModified = true;
			if (Parent != null)
				Parent.FireModifiedEvent();
		}

		internal override IEnumerable Children()
		{
			return new object[] { MacroGroups, PopMenus, Toolbars, ToolPanels, PanelSets, ImageMenus, ScreenMenus, TabletMenus,
				MouseButtons, DigitizerButtons, Accelerators, TemporaryOverrides, DoubleClickActions, QuickProperties,
				RolloverTooltips, QuickAccessToolbars, RibbonRoot };
		}

		internal override void PostProcess(ElementBase parent)
		{
			base.PostProcess(parent);
			LspFiles.PostProcessCollection(this);
		}

		internal override IList CollectionFor(ElementBase child)
		{
			if (child is MacroGroup) return MacroGroups;
			if (child is PopMenu) return PopMenus;
			if (child is ToolPanel) return ToolPanels;
			if (child is Toolbar) return Toolbars;
			if (child is PanelSet) return PanelSets;
			if (child is ImageMenu) return ImageMenus;
			if (child is ScreenMenu) return ScreenMenus;
			if (child is TabletMenu) return TabletMenus;
			if (child is ButtonGroup) return ((ButtonGroup)child).IsDigitizer ? (IList)DigitizerButtons : MouseButtons;
			if (child is MenuAccelerator) return Accelerators;
			if (child is TemporaryOverride) return TemporaryOverrides;
			if (child is DoubleClickAction) return DoubleClickActions;
			if (child is ObjectType) return ((ObjectType)child).IsRolloverTooltip ? RolloverTooltips : QuickProperties;
			if (child is QuickAccessToolbar) return QuickAccessToolbars;
			return null;
		}
	}

	public partial class MacroGroup
	{
		internal MenuMacroCollection MenuMacros = new MenuMacroCollection();

		internal MacroGroup(string name, bool defaultGroup, MenuGroup parent)
			: base(parent)
		{
			_name = name;
			_defaultGroup = defaultGroup;
			AddToParent(-1);
		}

		private string _name;
		private bool _defaultGroup;

		/// <summary>The name of the macro group.</summary>
		internal string Name
		{
			get { return _name; }
			set { Set(ref _name, value); }
		}

		/// <summary>True for the default macro group of its menu group.</summary>
		internal bool DefaultGroup
		{
			get { return _defaultGroup; }
			set { Set(ref _defaultGroup, value); }
		}

		internal override IEnumerable Children()
		{
			yield return MenuMacros;
		}

		internal override IList CollectionFor(ElementBase child)
		{
			return child is MenuMacro ? MenuMacros : null;
		}
	}

	public partial class MenuMacro
	{
		internal Macro macro;

		internal MenuMacro(MacroGroup parent, string nameID, string actionID, string browserTag, string helpString, MacroType macroType, string smallImage, string largeImage, string toolTip)
			: base(parent)
		{
			macro = new Macro();
			macro.Parent = this;
			macro.Name = nameID;
			macro.Command = actionID;
			macro.Tags = browserTag;
			macro.HelpString = helpString;
			macro.Type = macroType;
			macro.SmallImage = smallImage;
			macro.LargeImage = largeImage;
			if (toolTip != null)
				new ToolTip(macro).BasicContent = toolTip;
			AddToParent(-1);
		}

		/// <summary>Copy constructor: a new macro with the original's values and a new UID.</summary>
		internal MenuMacro(MenuMacro original, MacroGroup parent, int index)
			: base(parent)
		{
			CopyFrom(original);
			macro = new Macro(original.macro, this, false);
			AddToParent(index);
		}

		/// <summary>The data of the macro.</summary>
		internal Macro Macro
		{
			get { return macro; }
			set
			{
				macro = value;
				if (value != null)
					value.Parent = this;
			}
		}

		internal override IEnumerable Children()
		{
			if (macro != null)
				yield return macro;
		}

		internal override CustomizationElement CopyTo(ElementBase parent, int index)
		{
			return new MenuMacro(this, (MacroGroup)parent, index);
		}
	}

	public partial class Macro
	{
		internal string Name { get; set { Set(ref field, value); } }
		internal string Command { get; set { Set(ref field, value); } }
		internal string Tags { get; set { Set(ref field, value); } }
		internal string HelpString { get; set { Set(ref field, value); } }
		internal MacroType Type { get; set { Set(ref field, value); } }
		internal string SmallImage { get; set { Set(ref field, value); } }
		internal string LargeImage { get; set { Set(ref field, value); } }
		internal ToolTip ToolTip { get; set { Set(ref field, value); } }

		/// <summary>A copy of the original in the new parent; keepRevision keeps the original's revision.</summary>
		internal Macro(Macro original, MenuMacro parent, bool keepRevision)
			: base(parent)
		{
			if (original == null)
				return;
			Name = original.Name;
			Command = original.Command;
			Tags = original.Tags;
			HelpString = original.HelpString;
			Type = original.Type;
			SmallImage = original.SmallImage;
			LargeImage = original.LargeImage;
			if (original.ToolTip != null)
				new ToolTip(this, original.ToolTip);
			if (keepRevision)
				SerializedRevision = original.Revision;
			if (parent != null)
				parent.macro = this;
		}

		internal override IEnumerable Children()
		{
			if (ToolTip != null)
				yield return ToolTip;
		}
	}

	public sealed partial class ToolTip
	{
		internal string BasicContent { get; set { Set(ref field, value); } }
		internal string ExtendedContent { get; set { Set(ref field, value); } }

		/// <summary>A tooltip of the macro, copied from the original when one is given.</summary>
		internal ToolTip(Macro parent, ToolTip original)
			: base(parent)
		{
			if (original != null)
			{
				BasicContent = original.BasicContent;
				ExtendedContent = original.ExtendedContent;
			}
			if (parent != null)
				parent.ToolTip = this;
		}
	}
}
