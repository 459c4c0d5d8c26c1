using System;
using System.Collections;

namespace Autodesk.AutoCAD.Customization
{
	public partial class RibbonRoot
	{
		internal RibbonPanelSourceCollection PanelSources { get { return field ??= new RibbonPanelSourceCollection(this); } }
		internal RibbonTabSourceCollection TabSources { get { return field ??= new RibbonTabSourceCollection(this); } }
		internal RibbonTabSelectorCollection TabSelectors { get { return field ??= new RibbonTabSelectorCollection(this); } }

		internal override IEnumerable Children()
		{
			yield return PanelSources;
			yield return TabSources;
			yield return TabSelectors;
		}

		internal override IList CollectionFor(ElementBase child)
		{
			if (child is RibbonPanelSource) return PanelSources;
			if (child is RibbonTabSource) return TabSources;
			if (child is RibbonTabSelector) return TabSelectors;
			return null;
		}
	}

	public abstract partial class RibbonItem
	{
		/// <summary>The text the item shows.</summary>
		internal string Text { get; set { Set(ref field, value); } }

		protected RibbonItem()
			: this(null)
		{
		}

		/// <summary>An item put at the end of its parent's collection of that kind.</summary>
		protected RibbonItem(CustomizationElement parent)
			: base(parent)
		{
			AddToParent(-1);
		}

		/// <summary>The items held by this item; null for an item that holds none.</summary>
		internal virtual RibbonItemsCollectionBase Items
		{
			get { return null; }
		}

		internal override IEnumerable Children()
		{
			if (Items != null)
				yield return Items;
		}

		internal override IList CollectionFor(ElementBase child)
		{
			return child is RibbonItem ? Items : null;
		}

		/// <summary>A copy of the item and the items it holds (a panel's launcher, a split button's command), with new UIDs.</summary>
		internal override CustomizationElement CopyTo(ElementBase parent, int index)
		{
			var copy = (RibbonItem)Activator.CreateInstance(GetType(), true);
			copy.CopyFrom(this);
			copy.Text = Text;
			copy.Parent = parent;
			copy.Register();
			foreach (object child in Children())
				foreach (RibbonItem item in child as IEnumerable ?? new[] { child })
					item.CopyTo(copy, -1);
			copy.AddToParent(index);
			return copy;
		}
	}

	/// <summary>A ribbon tab, which shows panels through its panel references.</summary>
	public class RibbonTabSource : RibbonItem
	{
		private RibbonPanelSourceReferenceCollection _items;

		internal RibbonTabSource()
			: base(null)
		{
		}

		/// <summary>A tab of that name in the ribbon root.</summary>
		public RibbonTabSource(string name, RibbonRoot parent)
			: base(parent)
		{
			Name = name;
		}

		internal override RibbonItemsCollectionBase Items
		{
			get { return _items ??= new RibbonPanelSourceReferenceCollection(this); }
		}
	}

	public partial class RibbonPanelSourceReference
	{
		internal override bool RemovedWithTarget
		{
			get { return true; }
		}
	}

	/// <summary>An item that holds rows of controls.</summary>
	public class RibbonRowPanel : RibbonItem
	{
		private RibbonRowPanelItemCollection _items;

		internal RibbonRowPanel()
			: base(null)
		{
		}

		public RibbonRowPanel(CustomizationElement parent)
			: base(parent)
		{
		}

		internal override RibbonItemsCollectionBase Items
		{
			get { return _items ??= new RibbonRowPanelItemCollection(this); }
		}
	}

	/// <summary>A row panel that folds.</summary>
	public class RibbonFoldPanel : RibbonRowPanel
	{
		internal RibbonFoldPanel()
		{
		}

		public RibbonFoldPanel(CustomizationElement parent)
			: base(parent)
		{
		}
	}

	/// <summary>A ribbon panel: its rows, and the dialog box launcher.</summary>
	public class RibbonPanelSource : RibbonRowPanel
	{
		internal RibbonDialogBoxLauncher DialogBoxLauncher;

		internal RibbonPanelSource()
		{
		}

		/// <summary>A panel of that name in the ribbon root.</summary>
		public RibbonPanelSource(string name, RibbonRoot parent)
			: base(parent)
		{
			Name = name;
		}

		internal override IList CollectionFor(ElementBase child)
		{
			if (child is RibbonDialogBoxLauncher)
			{
				DialogBoxLauncher = (RibbonDialogBoxLauncher)child;
				return null;
			}
			return base.CollectionFor(child);
		}

		internal override IEnumerable Children()
		{
			yield return Items;
			if (DialogBoxLauncher != null)
				yield return DialogBoxLauncher;
		}
	}

	/// <summary>A row of a panel, holding its controls.</summary>
	public class RibbonRow : RibbonItem
	{
		private RibbonItemCollection _items;

		internal RibbonRow()
			: base(null)
		{
		}

		public RibbonRow(CustomizationElement parent)
			: base(parent)
		{
		}

		internal override RibbonItemsCollectionBase Items
		{
			get { return _items ??= new RibbonItemCollection(this); }
		}
	}

	/// <summary>A break between the panel's rows and its slide-out rows.</summary>
	public class RibbonPanelBreak : RibbonControlBase
	{
		internal RibbonPanelBreak()
		{
		}

		public RibbonPanelBreak(CustomizationElement parent)
			: base(parent)
		{
		}
	}

	/// <summary>A control of a row.</summary>
	public class RibbonControl : RibbonControlBase
	{
		internal RibbonControl()
		{
		}

		public RibbonControl(CustomizationElement parent)
			: base(parent)
		{
		}
	}

	/// <summary>A control that runs a macro.</summary>
	public class RibbonCommandButton : RibbonControl
	{
		internal RibbonCommandButton()
		{
		}

		/// <summary>A button in the parent that runs the macro.</summary>
		public RibbonCommandButton(CustomizationElement parent, MenuMacro macro)
			: base(parent)
		{
			RefID = macro == null ? null : macro.ElementID;
		}
	}

	/// <summary>A plain ribbon button.</summary>
	public class RibbonButton : RibbonCommandButton
	{
		internal RibbonButton()
		{
		}

		public RibbonButton(CustomizationElement parent, MenuMacro macro)
			: base(parent, macro)
		{
		}
	}

	/// <summary>A ribbon button that toggles.</summary>
	public class RibbonToggleButton : RibbonCommandButton
	{
		internal RibbonToggleButton()
		{
		}

		public RibbonToggleButton(CustomizationElement parent, MenuMacro macro)
			: base(parent, macro)
		{
		}
	}

	/// <summary>A separator between controls.</summary>
	public class RibbonSeparator : RibbonControl
	{
		internal RibbonSeparator()
		{
		}

		public RibbonSeparator(CustomizationElement parent)
			: base(parent)
		{
		}
	}

	/// <summary>A drop-down whose items come from the host.</summary>
	public class RibbonDataBoundDropDown : RibbonControlBase
	{
		internal RibbonDataBoundDropDown()
		{
		}

		public RibbonDataBoundDropDown(CustomizationElement parent)
			: base(parent)
		{
		}
	}

	/// <summary>A button with a list of buttons.</summary>
	public class RibbonSplitButton : RibbonControlBase
	{
		private RibbonItemCollection _items;
		internal RibbonSplitButtonCommand Command;

		internal RibbonSplitButton()
		{
		}

		public RibbonSplitButton(CustomizationElement parent)
			: base(parent)
		{
		}

		internal override RibbonItemsCollectionBase Items
		{
			get { return _items ??= new RibbonItemCollection(this); }
		}

		internal override IList CollectionFor(ElementBase child)
		{
			if (child is RibbonSplitButtonCommand)
			{
				Command = (RibbonSplitButtonCommand)child;
				return null;
			}
			return base.CollectionFor(child);
		}

		internal override IEnumerable Children()
		{
			yield return Items;
			if (Command != null)
				yield return Command;
		}
	}
}
