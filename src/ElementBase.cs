using System;
using System.Windows;
#pragma warning disable CS0419
namespace Autodesk.AutoCAD.Customization {
		public abstract partial class ElementBase {
		
		#region Internals

		internal virtual void PostProcess(ElementBase parent) {
			Parent = parent;
		}

		internal CustWrap GetCUI() {
			if (this is CustomizationSection) {
				return (this as CustomizationSection).CUI;
			}
			// Throws NullReferenceException when the root ancestor is not a CustomizationSection.
			return CustomizationSection.CUI;
		}

		#endregion
		
		#region Constructor

		protected ElementBase(ElementBase parent) {
			if (parent != null) {
				Parent = parent;
			}
		}
		
		#endregion
		
		private WeakReference _parent;

		/// <summary>
		/// The element that holds this one; held weakly, as the parent holds its children.
		/// </summary>
		public ElementBase Parent {
			get { return _parent == null ? null : _parent.Target as ElementBase; }
			set { _parent = value == null ? null : new WeakReference(value); }
		}

		/// <summary>
		/// Records a change of this element: marks it modified.
		/// </summary>
		internal virtual void UpdateRevision() {
			SetIsModified();
		}

		/// <summary>
		/// Sets a field; a change outside parsing updates the revision.
		/// </summary>
		internal void Set<T>(ref T field, T value) {
			if (System.Collections.Generic.EqualityComparer<T>.Default.Equals(field, value))
				return;
			field = value;
			if (!CustomizationSection.IsParsing)
				UpdateRevision();
		}

		/// <summary>
		/// The child elements and collections of elements this element holds.
		/// </summary>
		internal virtual System.Collections.IEnumerable Children() {
			yield break;
		}

		/// <summary>
		/// The collection of this element that holds a child of the given kind; null when none.
		/// </summary>
		internal virtual System.Collections.IList CollectionFor(ElementBase child) {
			return null;
		}

		/// <summary>
		/// Puts this element into its parent's collection: -1 appends, otherwise the position.
		/// </summary>
		internal void AddToParent(int index) {
			var list = Parent == null ? null : Parent.CollectionFor(this);
			if (list == null || list.Contains(this))
				return;
			if (index < 0 || index > list.Count)
				list.Add(this);
			else
				list.Insert(index, this);
		}

		/// <summary>
		/// Post-processes this element and everything below it: parent links, collection owners,
		/// and the UID table of the section.
		/// </summary>
		internal void PostProcessTree(ElementBase parent) {
			PostProcess(parent);
			var ce = this as CustomizationElement;
			if (ce != null)
				ce.Register();
			foreach (object child in Children()) {
				if (child is CustomizationCollection)
					((CustomizationCollection)child).PostProcessCollection(this as CustomizationElement);
				else if (child is MenuGroupItemsCollection)
					((MenuGroupItemsCollection)child).PostProcessCollection(this as MenuGroup);
				if (child is ElementBase)
					((ElementBase)child).PostProcessTree(this);
				else if (child is System.Collections.IEnumerable && !(child is string))
					foreach (object item in (System.Collections.IEnumerable)child)
						if (item is ElementBase)
							((ElementBase)item).PostProcessTree(this);
			}
		}

		/// <summary>
		/// The element and everything below it leave the UID table of the section.
		/// </summary>
		internal static void DropUIDs(CustomizationSection section, ElementBase top) {
			foreach (ElementBase e in top.Descendants())
				if (e is CustomizationElement)
					section.UIDTable.Remove(((CustomizationElement)e).ElementID, (CustomizationElement)e);
		}

		/// <summary>
		/// A removed element leaves the UID table with everything below it; elements that refer to
		/// it drop the reference, and workspace-style references to it leave their collections.
		/// </summary>
		internal static void DropReferences(CustomizationElement removed) {
			var section = removed == null ? null : removed.CustomizationSection;
			if (section == null || CustomizationSection.IsParsing)
				return;
			DropUIDs(section, removed);
			string uid = removed.ElementID;
			foreach (ElementBase e in System.Linq.Enumerable.ToList(section.Descendants())) {
				var r = e as CustomizationElement;
				if (r is TemporaryOverride && ((TemporaryOverride)r).Macro2ID == uid)
					((TemporaryOverride)r).Macro2ID = null;
				if (e is ToolPanelRef && ((ToolPanelRef)e).ToolPanelID == uid)
					((ToolPanelRef)e).ToolPanelID = null;
				if (r == null || r.RefID != uid)
					continue;
				if (!r.RemovedWithTarget)
					r.RefID = null;
				else if (r.OwningCollection != null)
					r.OwningCollection.Remove(r);
			}
		}

		/// <summary>
		/// Puts obj where val stands in the list; an element hands its UID on to its replacement.
		/// Nothing when val is not in the list.
		/// </summary>
		internal static void ReplaceItem(System.Collections.IList list, object val, object obj) {
			int index = list.IndexOf(val);
			if (index < 0)
				return;
			if (val is CustomizationElement && obj is CustomizationElement)
				((CustomizationElement)val).Replace((CustomizationElement)obj);
			if ((index = list.IndexOf(val)) >= 0)
				list[index] = obj;
		}

		/// <summary>
		/// This element and every element below it.
		/// </summary>
		internal virtual System.Collections.Generic.IEnumerable<ElementBase> Descendants() {
			yield return this;
			foreach (object child in Children()) {
				var items = child is ElementBase ? new object[] { child } : child as System.Collections.IEnumerable;
				if (items == null || child is string)
					continue;
				foreach (object item in items)
					if (item is ElementBase)
						foreach (ElementBase e in ((ElementBase)item).Descendants())
							yield return e;
			}
		}

		public CustomizationSection CustomizationSection {
			get {
				if (this is CustomizationSection) return this as CustomizationSection;
				{
					var currentParent = Parent;
					if (currentParent == null)
						return null;
					// Walks to the topmost ancestor. The result is null if that root is not a
					// CustomizationSection.
					while (currentParent.Parent != null) {
						currentParent = currentParent.Parent;
					}
					return currentParent as CustomizationSection;
				}
			}
		}
		
		#region Virtual/Class Overrides

		/// <summary>
		/// Marks each ancestor up to, but not including, the CustomizationSection. This base
		/// version does not mark the element itself.
		/// </summary>
		public virtual void SetIsModified() {
			if (Parent != null && !(Parent is CustomizationSection))
				Parent.SetIsModified();
		}
		
		#endregion
	}
}
#pragma warning restore CS0419
