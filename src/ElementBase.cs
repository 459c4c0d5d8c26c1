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
