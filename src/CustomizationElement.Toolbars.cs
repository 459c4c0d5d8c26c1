using System;
using System.Collections;
using System.Collections.Specialized;

namespace Autodesk.AutoCAD.Customization
{
	public partial class Toolbar
	{
		internal string HelpString { get; set { Set(ref field, value); } }
		internal string LoadPopup { get; set { Set(ref field, value); } }
		internal bool ToolbarVisible { get; set { Set(ref field, value); } }
		internal ToolbarOrient Orientation { get; set { Set(ref field, value); } }
		internal int Width { get; set { Set(ref field, value); } }
		internal int Height { get; set { Set(ref field, value); } }
		internal int ShowFlyout { get; set { Set(ref field, value); } }
		/// <summary>True for a ToolPanel, which lives among the menu group's tool panels.</summary>
		internal readonly bool IsToolPanel;
		internal AliasCollection Aliases { get { return field ??= new AliasCollection(this); } set { field = value; } }
		public ToolbarItemCollection ToolbarItems { get { return field ??= new ToolbarItemCollection(this); } }

		internal Toolbar(bool isToolPanel)
			: base((ElementBase)null)
		{
			IsToolPanel = isToolPanel;
		}

		internal Toolbar(bool isToolPanel, MenuGroup parent)
			: base(parent)
		{
			IsToolPanel = isToolPanel;
		}

		/// <summary>A copy of the original with its items in the parent at that index, with a new UID.</summary>
		internal Toolbar(Toolbar original, MenuGroup parent, int index)
			: base(parent)
		{
			CopyAll(original, index);
		}

		/// <summary>Takes the original's values, aliases, interface version and items, at that index.</summary>
		internal void CopyAll(Toolbar original, int index)
		{
			SetValues(original.Name, original.HelpString, original.LoadPopup, new AliasCollection(this, original.Aliases.ToStringCollection()),
				original.ToolbarVisible, original.Orientation, original.Width, original.Height, original.ShowFlyout);
			XmlInterfaceVersion = original.XmlInterfaceVersion;
			AddToParent(index);
			foreach (ToolbarItemBase item in original.ToolbarItems)
				item.CopyTo(this, -1);
		}

		/// <summary>
		/// Sets the values and the interface version (-1, which the public constructors pass, keeps the
		/// default one), and appends the toolbar to the parent.
		/// </summary>
		private void ConstructorGuts(string name, string help, string loadPopup, AliasCollection aliases, bool wantsToBeShown, ToolbarOrient orientation, int width, int height, int showFlyout, MenuGroup parent, int interfaceVer)
		{
			SetValues(name, help, loadPopup, aliases, wantsToBeShown, orientation, width, height, showFlyout);
			if (interfaceVer != -1)
				XmlInterfaceVersion = interfaceVer;
			AddToParent(-1);
		}

		private void SetValues(string name, string help, string loadPopup, AliasCollection aliases, bool wantsToBeShown, ToolbarOrient orientation, int width, int height, int showFlyout)
		{
			Name = name;
			HelpString = help;
			LoadPopup = loadPopup;
			Aliases = aliases;
			ToolbarVisible = wantsToBeShown;
			Orientation = orientation;
			Width = width;
			Height = height;
			ShowFlyout = showFlyout;
		}

		internal override IEnumerable Children()
		{
			yield return Aliases;
			yield return ToolbarItems;
		}

		internal override IList CollectionFor(ElementBase child)
		{
			return child is ToolbarItemBase ? ToolbarItems : null;
		}

		internal override CustomizationElement CopyTo(ElementBase parent, int index)
		{
			return new Toolbar(this, (MenuGroup)parent, index);
		}
	}

	public partial class ToolPanel
	{
		internal bool DrawSeparator { get; set { Set(ref field, value); } }

		internal ToolPanel(MenuGroup parent, bool drawSeparator)
			: base(true, parent)
		{
			ConstructorGuts(null, null, null, parent, -1);
			DrawSeparator = drawSeparator;
		}

		/// <summary>A tool panel with the values and items of the toolbar and that interface version, appended.</summary>
		internal ToolPanel(Toolbar original, MenuGroup parent, int xmlInterfaceVersion)
			: this(original, parent, xmlInterfaceVersion, -1)
		{
		}

		/// <summary>A tool panel with the values and items of the toolbar and that interface version, at that index.</summary>
		internal ToolPanel(Toolbar original, MenuGroup parent, int xmlInterfaceVersion, int index)
			: base(true, parent)
		{
			CopyAll(original, index);
			XmlInterfaceVersion = xmlInterfaceVersion;
			if (original is ToolPanel)
				DrawSeparator = ((ToolPanel)original).DrawSeparator;
		}

		private void ConstructorGuts(string name, string help, string loadPopup, MenuGroup parent, int index)
		{
			Name = name;
			HelpString = help;
			LoadPopup = loadPopup;
			AddToParent(index);
		}

		internal override CustomizationElement CopyTo(ElementBase parent, int index)
		{
			return new ToolPanel(this, (MenuGroup)parent, XmlInterfaceVersion, index);
		}
	}

	/// <summary>A button of a toolbar that runs a macro.</summary>
	public class ToolbarButton : ToolbarItemBase
	{
		internal ToolbarButton()
			: base(null)
		{
		}

		/// <summary>A button of the toolbar that runs the macro, at that index (-1 appends).</summary>
		public ToolbarButton(Toolbar parent, MenuMacro macro, int index)
			: base(parent)
		{
			RefID = macro == null ? null : macro.ElementID;
			AddToParent(index);
		}

		public ToolbarButton(ToolbarButton original, Toolbar parent, int index)
			: base(parent)
		{
			CopyFrom(original);
			AddToParent(index);
		}

		internal override CustomizationElement CopyTo(ElementBase parent, int index)
		{
			return new ToolbarButton(this, (Toolbar)parent, index);
		}
	}

	/// <summary>A button of a toolbar that opens another toolbar.</summary>
	public class ToolbarFlyout : ToolbarItemBase
	{
		internal bool UseOwnIcon { get; set { Set(ref field, value); } }

		internal ToolbarFlyout()
			: base(null)
		{
		}

		/// <summary>A flyout of the toolbar that opens the flyout toolbar, at that index (-1 appends).</summary>
		public ToolbarFlyout(Toolbar parent, Toolbar flyout, bool useOwnIcon, int index)
			: base(parent)
		{
			RefID = flyout == null ? null : flyout.ElementID;
			UseOwnIcon = useOwnIcon;
			AddToParent(index);
		}

		public ToolbarFlyout(ToolbarFlyout original, Toolbar parent, int index)
			: base(parent)
		{
			CopyFrom(original);
			UseOwnIcon = original.UseOwnIcon;
			AddToParent(index);
		}

		internal override bool RemovedWithTarget
		{
			get { return true; }
		}

		internal override CustomizationElement CopyTo(ElementBase parent, int index)
		{
			return new ToolbarFlyout(this, (Toolbar)parent, index);
		}
	}

	public partial class ToolbarControl
	{
		internal string ControlType { get; set { Set(ref field, value); } }

		/// <summary>A control of that type in the toolbar, at that index (-1 appends).</summary>
		public ToolbarControl(Toolbar parent, string controlType, int index)
			: base(parent)
		{
			ControlType = controlType;
			AddToParent(index);
		}

		internal ToolbarControl(ToolbarControl original, Toolbar parent, int index)
			: this(parent, original.ControlType, index)
		{
			CopyFrom(original);
		}

		internal override CustomizationElement CopyTo(ElementBase parent, int index)
		{
			return new ToolbarControl(this, (Toolbar)parent, index);
		}
	}

	/// <summary>A set of panels of the menu group.</summary>
	public class PanelSet : CustomizationElement, ICustomizationContainer
	{
		internal PanelCollection Panels { get { return field ??= new PanelCollection(this); } }

		internal PanelSet()
			: base((ElementBase)null)
		{
		}

		/// <summary>A panel set of that name in the menu group.</summary>
		public PanelSet(string name, MenuGroup parent)
			: base(parent)
		{
			Name = name;
			AddToParent(-1);
		}

		/// <summary>A copy of the panel set with its panels at that index, with new UIDs.</summary>
		internal PanelSet(PanelSet original, MenuGroup parent, int index)
			: base(parent)
		{
			CopyFrom(original);
			AddToParent(index);
			foreach (Panel panel in original.Panels)
			{
				Panel copy = new Panel(panel.Name, this, CopyRef(panel.ToolPanelRef), CopyRef(panel.SlideoutToolPanelRef));
				copy.Aliases = new AliasCollection(copy, panel.Aliases.ToStringCollection());
			}
		}

		private static ToolPanelRef CopyRef(ToolPanelRef original)
		{
			return original == null ? null : new ToolPanelRef { ToolPanelID = original.ToolPanelID };
		}

		internal override IEnumerable Children()
		{
			yield return Panels;
		}

		internal override IList CollectionFor(ElementBase child)
		{
			return child is Panel ? Panels : null;
		}

		internal override CustomizationElement CopyTo(ElementBase parent, int index)
		{
			return new PanelSet(this, (MenuGroup)parent, index);
		}
	}

	public partial class Panel
	{
		internal AliasCollection Aliases { get { return field ??= new AliasCollection(this); } set { field = value; } }
		internal ToolPanelRef ToolPanelRef;
		internal ToolPanelRef SlideoutToolPanelRef;

		internal Panel()
			: base((ElementBase)null)
		{
		}

		internal Panel(PanelSet parent, ToolPanelRef toolPanelRef, ToolPanelRef slideoutRef)
			: this((string)null, parent, toolPanelRef, slideoutRef)
		{
		}

		/// <summary>A panel of the panel set showing the tool panel, with its slide-out tool panel.</summary>
		internal Panel(string name, PanelSet parent, ToolPanelRef toolPanelRef, ToolPanelRef slideoutRef)
			: base(parent)
		{
			Name = name;
			SetRefs(toolPanelRef, slideoutRef);
			AddToParent(-1);
		}

		internal void SetRefs(ToolPanelRef toolPanelRef, ToolPanelRef slideoutRef)
		{
			ToolPanelRef = toolPanelRef;
			SlideoutToolPanelRef = slideoutRef;
			if (toolPanelRef != null)
				toolPanelRef.Parent = this;
			if (slideoutRef != null)
				slideoutRef.Parent = this;
		}

		internal override IEnumerable Children()
		{
			yield return Aliases;
			if (ToolPanelRef != null)
				yield return ToolPanelRef;
			if (SlideoutToolPanelRef != null)
				yield return SlideoutToolPanelRef;
		}
	}

	public partial class ToolPanelRef
	{
		/// <summary>The UID of the tool panel.</summary>
		internal string ToolPanelID;
	}

	public partial class QuickAccessToolbar
	{
		internal AliasCollection Aliases { get { return field ??= new AliasCollection(this); } set { field = value; } }
		internal RibbonItemCollection QuickAccessToolbarItems { get { return field ??= new RibbonItemCollection(this); } }

		internal QuickAccessToolbar()
			: base((ElementBase)null)
		{
		}

		internal QuickAccessToolbar(QuickAccessToolbar original, MenuGroup parent, int index)
			: base(parent)
		{
			ConstructorGuts(original.Name, index, original);
		}

		private void ConstructorGuts(string id, int index, QuickAccessToolbar original)
		{
			Name = id;
			if (original != null)
			{
				foreach (string alias in original.Aliases)
					Aliases.Add(alias);
				foreach (RibbonItem item in original.QuickAccessToolbarItems)
					item.CopyTo(this, -1);
			}
			AddToParent(index);
		}

		internal override IEnumerable Children()
		{
			yield return Aliases;
			yield return QuickAccessToolbarItems;
		}

		internal override IList CollectionFor(ElementBase child)
		{
			return child is RibbonItem ? QuickAccessToolbarItems : null;
		}

		internal override CustomizationElement CopyTo(ElementBase parent, int index)
		{
			return new QuickAccessToolbar(this, (MenuGroup)parent, index);
		}
	}
}
