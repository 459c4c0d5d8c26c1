/*
 * Defines the stored values, constructors and tree hooks of the menu-like customization elements:
 * pull-down, image, screen and tablet menus and their items, button groups, accelerators,
 * temporary overrides, double-click actions and object types with their properties. Each
 * constructor sets its values first and calls AddToParent last, with -1 appending. Containers
 * expose their child collections through Children and route a new child to the right collection
 * through CollectionFor, which checks the child's type. CopyTo builds a copy under a new parent by
 * calling the matching copy constructor, and container copies then copy each child in the
 * original's order by appending.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Autodesk.AutoCAD.Customization
{
	public partial class PopMenu
	{
		internal string Description { get; set { Set(ref field, value); } }
		internal string SubName { get; set { Set(ref field, value); } }
		/// <summary>True for a shortcut (context) menu.</summary>
		internal bool IsShortcutMenu { get; set { Set(ref field, value); } }
		/// <summary>True for a menu that the user created.</summary>
		internal bool IsUserCreated;
		/// <summary>
		/// Created on first read, so it is never null when read; assigning null makes the next read
		/// create a fresh empty collection owned by this menu.
		/// </summary>
		internal AliasCollection Aliases { get { return field ??= new AliasCollection(this); } set { field = value; } }
		/// <summary>
		/// Has no setter, so once read the same collection object stays with the menu.
		/// </summary>
		public PopMenuItemCollection PopMenuItems { get { return field ??= new PopMenuItemCollection(this); } }

		/// <summary>
		/// Passes no parent and does not call AddToParent, so the menu joins no tree here.
		/// </summary>
		internal PopMenu()
			: base((ElementBase)null)
		{
		}

		/// <summary>A copy of the original in the parent at that index, with a new UID.</summary>
		internal PopMenu(PopMenu original, MenuGroup parent, int index)
			: base(parent)
		{
			// The aliases go into a new collection owned by the copy and built from the original's
			// alias strings, so later alias edits on either menu do not reach the other.
			ConstructorGuts(original.Name, original.Description, new AliasCollection(this, original.Aliases.ToStringCollection()), original.SubName, parent, index);
			IsShortcutMenu = original.IsShortcutMenu;
			// Items are copied only after ConstructorGuts has added the menu to its parent; each
			// CopyTo appends with -1, so the copied items keep the original's order.
			foreach (PopMenuItemBase item in original.PopMenuItems)
				item.CopyTo(this, -1);
		}

		private void ConstructorGuts(string name, string description, AliasCollection aliases, string subName, MenuGroup parent, int index)
		{
			Name = name;
			Description = description;
			// A null aliases argument is replaced by an empty collection owned by this menu, so
			// Aliases is never left null.
			Aliases = aliases ?? new AliasCollection(this);
			SubName = subName;
			// Called last so every value is set before the menu joins its parent.
			AddToParent(index);
		}

		internal override IEnumerable Children()
		{
			// Aliases come before the items.
			yield return Aliases;
			yield return PopMenuItems;
		}

		internal override IList CollectionFor(ElementBase child)
		{
			// Both PopMenuItem and PopMenuRef children derive from PopMenuItemBase and go to
			// PopMenuItems; any other type yields null.
			return child is PopMenuItemBase ? PopMenuItems : null;
		}

		internal override CustomizationElement CopyTo(ElementBase parent, int index)
		{
			// The cast throws InvalidCastException when parent is not a MenuGroup.
			return new PopMenu(this, (MenuGroup)parent, index);
		}
	}

	public partial class PopMenuItem
	{
		/// <summary>
		/// Passes no parent and does not call AddToParent.
		/// </summary>
		internal PopMenuItem()
			: base(null)
		{
		}

		/// <summary>
		/// An item that runs the macro; the values of original, when given, are copied first.
		/// </summary>
		internal PopMenuItem(MenuMacro macro, string name, PopMenuItemBase original, PopMenu parent, int index)
			: base(parent)
		{
			// The original's values are applied first, so the macro and name arguments below
			// override them.
			CopyFrom(original);
			if (macro != null)
				RefID = macro.ElementID;
			// Name is kept from original only when name is null and original is given; with both
			// null, Name is set to null. CopyTo passes its own Name, so a copy always keeps the
			// name.
			if (name != null || original == null)
				Name = name;
			AddToParent(index);
		}

		internal override CustomizationElement CopyTo(ElementBase parent, int index)
		{
			// No macro is passed, so the copy keeps the RefID taken from this item by CopyFrom.
			return new PopMenuItem(null, Name, this, (PopMenu)parent, index);
		}
	}

	public partial class PopMenuRef
	{
		internal override CustomizationElement CopyTo(ElementBase parent, int index)
		{
			// The parameterless constructor takes no parent, so Parent is set directly below
			// before Register and AddToParent run.
			var copy = new PopMenuRef();
			copy.CopyFrom(this);
			copy.Parent = (PopMenu)parent;
			copy.Register();
			// Called only after Parent is set and Register has run.
			copy.AddToParent(index);
			return copy;
		}
	}

	public partial class ImageMenu
	{
		internal string ImagePath { get; set { Set(ref field, value); } }
		internal AliasCollection Aliases { get { return field ??= new AliasCollection(this); } set { field = value; } }
		/// <summary>
		/// Lazily created like Aliases, with no setter.
		/// </summary>
		internal ImageMenuItemCollection MenuItems { get { return field ??= new ImageMenuItemCollection(this); } }

		internal ImageMenu()
			: base((ElementBase)null)
		{
		}

		internal ImageMenu(ImageMenu original, MenuGroup parent, int index)
			: base(parent)
		{
			// Unlike PopMenu, this ConstructorGuts stores aliases as given with no null fallback;
			// here it always receives a new collection.
			ConstructorGuts(original.Name, original.ImagePath, new AliasCollection(this, original.Aliases.ToStringCollection()), index);
			// Each item is built through the ImageMenuItem copy constructor and appended, keeping
			// the original order.
			foreach (ImageMenuItem item in original.MenuItems)
				new ImageMenuItem(this, item, -1);
		}

		private void ConstructorGuts(string menuName, string pathOfImages, AliasCollection aliases, int index)
		{
			Name = menuName;
			ImagePath = pathOfImages;
			Aliases = aliases;
			AddToParent(index);
		}

		internal override IEnumerable Children()
		{
			yield return Aliases;
			yield return MenuItems;
		}

		internal override IList CollectionFor(ElementBase child)
		{
			return child is ImageMenuItem ? MenuItems : null;
		}

		internal override CustomizationElement CopyTo(ElementBase parent, int index)
		{
			return new ImageMenu(this, (MenuGroup)parent, index);
		}
	}

	public partial class ImageMenuItem
	{
		internal string SlideLibrary { get; set { Set(ref field, value); } }
		internal string SlideName { get; set { Set(ref field, value); } }
		internal int Size { get; set { Set(ref field, value); } }

		/// <summary>An item of that size (-1 when not given), appended to the menu.</summary>
		internal ImageMenuItem(ImageMenu parent, MenuMacro macroRef, string slideLibrary, string nameID, string actionID, int size)
			: base(parent, macroRef == null ? null : macroRef.ElementID, 10)
		{
			// The slideLibrary, nameID, actionID and size arguments are stored in SlideLibrary,
			// Name, SlideName and Size in that order.
			SlideLibrary = slideLibrary;
			Name = nameID;
			SlideName = actionID;
			Size = size;
			// The item is always appended; this constructor takes no index.
			AddToParent(-1);
		}

		internal ImageMenuItem(ImageMenu parent, ImageMenuItem original, int index)
			: base(parent, original.RefID, 10)
		{
			// CopyFrom runs first, then the three image values are copied explicitly; the macro
			// UID already went to the base constructor.
			CopyFrom(original);
			SlideLibrary = original.SlideLibrary;
			SlideName = original.SlideName;
			Size = original.Size;
			// Inserted at index only after every value is set.
			AddToParent(index);
		}

		internal override CustomizationElement CopyTo(ElementBase parent, int index)
		{
			return new ImageMenuItem((ImageMenu)parent, this, index);
		}
	}

	public partial class ScreenMenu
	{
		internal string ScreenName { get; set { Set(ref field, value); } }
		internal int Submenus { get; set { Set(ref field, value); } }
		internal bool IsMenu { get; set { Set(ref field, value); } }
		internal AliasCollection Aliases { get { return field ??= new AliasCollection(this); } set { field = value; } }
		internal ScreenMenuItemCollection MenuItems { get { return field ??= new ScreenMenuItemCollection(this); } }

		internal ScreenMenu()
			: base((ElementBase)null)
		{
		}

		internal ScreenMenu(ScreenMenu original, MenuGroup parent, int index)
			: base(parent)
		{
			// Copies the screen name, the Submenus count and IsMenu along with fresh aliases.
			ConstructorGuts(original.Name, original.ScreenName, new AliasCollection(this, original.Aliases.ToStringCollection()), original.Submenus, original.IsMenu, index);
			// Items are appended one by one after the menu is in its parent, keeping their order.
			foreach (ScreenMenuItem item in original.MenuItems)
				new ScreenMenuItem(this, item, -1);
		}

		private void ConstructorGuts(string menuName, string screenName, AliasCollection aliases, int submenus, bool menu, int index)
		{
			Name = menuName;
			ScreenName = screenName;
			// Stored as given, with no null fallback.
			Aliases = aliases;
			Submenus = submenus;
			IsMenu = menu;
			AddToParent(index);
		}

		internal override IEnumerable Children()
		{
			yield return Aliases;
			yield return MenuItems;
		}

		internal override IList CollectionFor(ElementBase child)
		{
			// Only ScreenMenuItem children go to MenuItems; anything else yields null.
			return child is ScreenMenuItem ? MenuItems : null;
		}

		internal override CustomizationElement CopyTo(ElementBase parent, int index)
		{
			return new ScreenMenu(this, (MenuGroup)parent, index);
		}
	}

	public partial class ScreenMenuItem
	{
		internal int Style { get; set { Set(ref field, value); } }

		/// <summary>An item of that style (-1 when not given), appended to the menu.</summary>
		internal ScreenMenuItem(ScreenMenu parent, MenuMacro macroRef, string name, int style)
			: base(parent, macroRef == null ? null : macroRef.ElementID, 10)
		{
			// The item is always appended, since AddToParent receives -1.
			Name = name;
			Style = style;
			AddToParent(-1);
		}

		internal ScreenMenuItem(ScreenMenu parent, ScreenMenuItem original, int index)
			: base(parent, original.RefID, 10)
		{
			// CopyFrom runs before Style is set.
			CopyFrom(original);
			Style = original.Style;
			AddToParent(index);
		}

		internal override CustomizationElement CopyTo(ElementBase parent, int index)
		{
			return new ScreenMenuItem((ScreenMenu)parent, this, index);
		}
	}

	public partial class TabletMenu
	{
		internal int Rows { get; set { Set(ref field, value); } }
		internal int Columns { get; set { Set(ref field, value); } }
		internal AliasCollection Aliases { get { return field ??= new AliasCollection(this); } set { field = value; } }
		internal TabletMenuItemCollection MenuItems { get { return field ??= new TabletMenuItemCollection(this); } }

		internal TabletMenu()
			: base((ElementBase)null)
		{
		}

		internal TabletMenu(TabletMenu original, MenuGroup parent, int index)
			: base(parent)
		{
			// Name is set here because this ConstructorGuts takes no name.
			Name = original.Name;
			// Rows and Columns come from the original; the parent argument is not read in
			// ConstructorGuts.
			ConstructorGuts(parent, new AliasCollection(this, original.Aliases.ToStringCollection()), original.Rows, original.Columns, index);
			foreach (TabletMenuItem item in original.MenuItems)
				new TabletMenuItem(this, item, -1);
		}

		private void ConstructorGuts(MenuGroup parent, AliasCollection aliases, int rows, int columns, int index)
		{
			// A null aliases argument becomes an empty collection owned by this menu.
			Aliases = aliases ?? new AliasCollection(this);
			Rows = rows;
			Columns = columns;
			AddToParent(index);
		}

		internal override IEnumerable Children()
		{
			yield return Aliases;
			yield return MenuItems;
		}

		internal override IList CollectionFor(ElementBase child)
		{
			// Only TabletMenuItem children go to MenuItems.
			return child is TabletMenuItem ? MenuItems : null;
		}

		internal override CustomizationElement CopyTo(ElementBase parent, int index)
		{
			return new TabletMenu(this, (MenuGroup)parent, index);
		}
	}

	public partial class TabletMenuItem
	{
		/// <summary>
		/// A null macroRef passes a null UID to the base constructor.
		/// </summary>
		internal TabletMenuItem(TabletMenu parent, MenuMacro macroRef, int index)
			: base(parent, macroRef == null ? null : macroRef.ElementID, 10)
		{
			AddToParent(index);
		}

		internal TabletMenuItem(TabletMenu parent, TabletMenuItem original, int index)
			: base(parent, original.RefID, 10)
		{
			// The original's RefID already went to the base constructor; CopyFrom then copies its
			// other values.
			CopyFrom(original);
			AddToParent(index);
		}

		internal override CustomizationElement CopyTo(ElementBase parent, int index)
		{
			return new TabletMenuItem((TabletMenu)parent, this, index);
		}
	}

	public partial class ButtonGroup
	{
		/// <summary>True for a digitizer button group, false for a mouse button group.</summary>
		internal bool IsDigitizer;
		/// <summary>
		/// Created on first read and never replaced.
		/// </summary>
		internal ButtonItemCollection ButtonItems { get { return field ??= new ButtonItemCollection(this); } }

		internal ButtonGroup()
			: base((ElementBase)null)
		{
		}

		/// <summary>A new button group among the mouse or digitizer buttons of the parent.</summary>
		public ButtonGroup(string name, bool isDigitizer, MenuGroup parent)
			: base(parent)
		{
			// Name and IsDigitizer are set before the group is appended.
			Name = name;
			IsDigitizer = isDigitizer;
			AddToParent(-1);
		}

		/// <summary>A copy of the button group with its buttons at that index, with new UIDs.</summary>
		internal ButtonGroup(ButtonGroup original, MenuGroup parent, int index)
			: base(parent)
		{
			CopyFrom(original);
			IsDigitizer = original.IsDigitizer;
			// Unlike the menus above, the group joins its parent before its buttons are copied,
			// each appended in the original's order.
			AddToParent(index);
			foreach (ButtonItem item in original.ButtonItems)
				item.CopyTo(this, -1);
		}

		internal override CustomizationElement CopyTo(ElementBase parent, int index)
		{
			return new ButtonGroup(this, (MenuGroup)parent, index);
		}

		internal override IEnumerable Children()
		{
			yield return ButtonItems;
		}

		internal override IList CollectionFor(ElementBase child)
		{
			// Only ButtonItem children go to ButtonItems.
			return child is ButtonItem ? ButtonItems : null;
		}
	}

	public partial class ButtonItem
	{
		internal ButtonItem(ButtonGroup parent, MenuMacro macroRef, int index)
			: base(parent, macroRef == null ? null : macroRef.ElementID, 10)
		{
			// Inserted at index; a null macroRef leaves a null UID.
			AddToParent(index);
		}

		internal ButtonItem(ButtonGroup parent, ButtonItem original, int index)
			: base(parent, original.RefID, 10)
		{
			CopyFrom(original);
			// Added only after CopyFrom has run.
			AddToParent(index);
		}

		internal override CustomizationElement CopyTo(ElementBase parent, int index)
		{
			return new ButtonItem((ButtonGroup)parent, this, index);
		}
	}

	public partial class MenuAccelerator
	{
		internal string MenuName { get; set { Set(ref field, value); } }
		internal string MenuSubName { get; set { Set(ref field, value); } }
		internal bool VirtCode { get; set { Set(ref field, value); } }
		internal string ItemOverride { get; set { Set(ref field, value); } }

		/// <summary>
		/// Sets the menu name, sub-name and VirtCode, then joins the parent; ItemOverride stays
		/// unset here.
		/// </summary>
		internal MenuAccelerator(MenuMacro macroRef, string menuName, string menuSubName, bool virtCode, MenuGroup parent, int index)
			: base(parent, macroRef == null ? null : macroRef.ElementID, 10)
		{
			MenuName = menuName;
			MenuSubName = menuSubName;
			VirtCode = virtCode;
			AddToParent(index);
		}

		/// <summary>
		/// The chained constructor has already added the accelerator to its parent, so ItemOverride
		/// is set afterwards with the menu values null and VirtCode false.
		/// </summary>
		internal MenuAccelerator(MenuMacro macroRef, string itemOverride, MenuGroup parent, int index)
			: this(macroRef, (string)null, (string)null, false, parent, index)
		{
			ItemOverride = itemOverride;
		}

		/// <summary>
		/// The copy starts with no macro; CopyFrom and ItemOverride run after the chained
		/// constructor has added it to the parent.
		/// </summary>
		internal MenuAccelerator(MenuAccelerator original, MenuGroup parent, int index)
			: this((MenuMacro)null, original.MenuName, original.MenuSubName, original.VirtCode, parent, index)
		{
			CopyFrom(original);
			ItemOverride = original.ItemOverride;
		}

		internal override CustomizationElement CopyTo(ElementBase parent, int index)
		{
			return new MenuAccelerator(this, (MenuGroup)parent, index);
		}
	}

	public partial class TemporaryOverride
	{
		/// <summary>The UID of the second macro.</summary>
		internal string Macro2ID { get; set { Set(ref field, value); } }

		internal TemporaryOverride()
			: base((ElementBase)null)
		{
		}

		/// <summary>An override of the two macros, or a copy of original when one is given.</summary>
		internal TemporaryOverride(MenuGroup parent, TemporaryOverride original, MenuMacro macroRef, MenuMacro macroRef2, int index)
			: base(parent)
		{
			// The original's values come first, then any macro given below overrides them.
			CopyFrom(original);
			// Macro2ID is copied explicitly from the original.
			if (original != null)
				Macro2ID = original.Macro2ID;
			// For example, a copy of an override with Macro2ID X given macroRef2 M ends with M's
			// UID, and with a null macroRef2 keeps X.
			if (macroRef != null)
				RefID = macroRef.ElementID;
			if (macroRef2 != null)
				Macro2ID = macroRef2.ElementID;
			AddToParent(index);
		}

		internal override CustomizationElement CopyTo(ElementBase parent, int index)
		{
			return new TemporaryOverride((MenuGroup)parent, this, index);
		}
	}

	public partial class DoubleClickAction
	{
		internal string DxfName { get; set { Set(ref field, value); } }
		internal string PropertyValue { get; set { Set(ref field, value); } }
		internal DoubleClickCmd Command;

		/// <summary>
		/// An action for objects of that class; elementId, when given, is its UID.
		/// </summary>
		internal DoubleClickAction(MenuGroup parent, string elementId, string objectClass, string propertyValue, MenuMacro macro, int index)
			: base(parent)
		{
			// When elementId is null, ElementID is not set here.
			if (elementId != null)
				ElementID = elementId;
			DxfName = objectClass;
			PropertyValue = propertyValue;
			// A new command is created for each action, so Command is non-null once this
			// constructor ends.
			Command = new DoubleClickCmd(this);
			// A null macro leaves the command's RefID unset.
			if (macro != null)
				Command.RefID = macro.ElementID;
			AddToParent(index);
		}

		/// <summary>
		/// Chains with no UID and no macro, so the copy is added to its parent before CopyFrom runs
		/// and before the command's RefID is copied.
		/// </summary>
		internal DoubleClickAction(MenuGroup parent, DoubleClickAction original, int index)
			: this(parent, (string)null, original.DxfName, original.PropertyValue, (MenuMacro)null, index)
		{
			CopyFrom(original);
			// The original's command RefID replaces the unset one on the fresh command.
			if (original.Command != null)
				Command.RefID = original.Command.RefID;
		}

		/// <summary>The command is post-processed with the menu group, as DoubleClickCmd expects.</summary>
		internal override void PostProcess(ElementBase parent)
		{
			// The base post-processing runs before the command's.
			base.PostProcess(parent);
			if (Command != null)
				Command.PostProcessTree(parent);
		}

		/// <summary>The action, then its command, which is post-processed with the menu group and so is not among its children.</summary>
		internal override IEnumerable<ElementBase> Descendants()
		{
			// Yields only the action and its command; any other element is not walked from here.
			yield return this;
			if (Command != null)
				yield return Command;
		}

		internal override CustomizationElement CopyTo(ElementBase parent, int index)
		{
			return new DoubleClickAction((MenuGroup)parent, this, index);
		}
	}

	public partial class ObjectType
	{
		/// <summary>
		/// Raises PropertyChanged with the property's own name after Set, on every assignment.
		/// </summary>
		internal bool ShowProperties { get; set { Set(ref field, value); OnPropertyChanged("ShowProperties"); } }
		internal bool MaintainAspectRatio { get; set { Set(ref field, value); OnPropertyChanged("MaintainAspectRatio"); } }
		/// <summary>True for an object type of the rollover tooltips, false for quick properties.</summary>
		internal bool IsRolloverTooltip;
		/// <summary>
		/// Created on first read and never replaced.
		/// </summary>
		internal PropertyCollection Properties { get { return field ??= new PropertyCollection(this); } }

		/// <summary>Raised when a property of the object type changes.</summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Passes no parent and does not call AddToParent.
		/// </summary>
		internal ObjectType()
			: base((ElementBase)null)
		{
		}

		/// <summary>
		/// An object type of that class, after the object type of class insAfter when given, else at index.
		/// </summary>
		internal ObjectType(MenuGroup parent, string insAfter, string className, int index, bool properties, bool maintainAspectRatio)
			: base(parent)
		{
			Name = className;
			ShowProperties = properties;
			MaintainAspectRatio = maintainAspectRatio;
			// Scans the list for an entry named insAfter and inserts right after it; for names A,
			// B, C and insAfter B, index becomes 2. The loop does not stop, so with duplicate
			// names the last match wins, and with no match index is used as passed.
			IList list = OwningCollection;
			if (insAfter != null && list != null)
				for (int i = 0; i < list.Count; i++)
					if (((ObjectType)list[i]).Name == insAfter)
						index = i + 1;
			AddToParent(index);
		}

		/// <summary>A copy of the object type with its properties at that index, with new UIDs.</summary>
		internal ObjectType(ObjectType original, MenuGroup parent, int index)
			: base(parent)
		{
			CopyFrom(original);
			IsRolloverTooltip = original.IsRolloverTooltip;
			ShowProperties = original.ShowProperties;
			MaintainAspectRatio = original.MaintainAspectRatio;
			// The object type joins its parent before its properties are added.
			AddToParent(index);
			foreach (ObjectPropertyBase property in original.Properties)
				new ObjectProperty(this, property.Name).RefID = property.RefID;
		}

		/// <summary>The class name of the objects.</summary>
		internal string ClassName
		{
			get { return Name; }
			// Setting Name here raises PropertyChanged with "ClassName".
			set { Name = value; OnPropertyChanged("ClassName"); }
		}

		internal void OnPropertyChanged(string name)
		{
			// With no subscribers nothing is raised.
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(name));
		}

		internal override IEnumerable Children()
		{
			yield return Properties;
		}

		internal override IList CollectionFor(ElementBase child)
		{
			// Any ObjectPropertyBase subclass goes to Properties; anything else yields null.
			return child is ObjectPropertyBase ? Properties : null;
		}

		internal override CustomizationElement CopyTo(ElementBase parent, int index)
		{
			return new ObjectType(this, (MenuGroup)parent, index);
		}
	}

	public abstract partial class ObjectPropertyBase
	{
		/// <summary>Raised when a property of the element changes.</summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>The name of the property; a change raises PropertyChanged.</summary>
		internal string PropertyName
		{
			get { return Name; }
			set
			{
				// Name changes first, so handlers that read PropertyName see the new value.
				Name = value;
				if (PropertyChanged != null)
					PropertyChanged(this, new PropertyChangedEventArgs("PropertyName"));
			}
		}
	}

	public partial class ObjectProperty
	{
		/// <summary>
		/// Takes no parent and does not call AddToParent.
		/// </summary>
		public ObjectProperty()
		{
		}

		/// <summary>A property of that name in the parent object type.</summary>
		public ObjectProperty(CustomizationElement parent, string name)
			: base(parent)
		{
			Name = name;
			// Always appended, so properties keep the order in which they are created.
			AddToParent(-1);
		}
	}
}
