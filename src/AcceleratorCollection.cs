/*
 * Holds a menu group's accelerators. A removal marks the group modified when no file is being
 * parsed and drops the removed item's references. Clone builds a copy positioned at a reference
 * item.
 */
namespace Autodesk.AutoCAD.Customization {
    using System;
    
    
    public partial class AcceleratorCollection : MenuGroupItemsCollection {
        
        internal AcceleratorCollection() : 
                base(null) {
        }
        
        internal AcceleratorCollection(MenuGroup owner) : 
                base(owner) {
        }
        
        protected override void OnRemoveComplete(int index, object obj) {
            if ((CustomizationSection.IsParsing == false)) {
                this.OnModified();
            }
            this.RemoveReferences(obj);
        }
        
        public MenuAccelerator Clone(MenuAccelerator source, MenuAccelerator reference) {
            // Stays -1 when no reference is given or IndexOf does not find it, so -1 reaches the
            // constructor in both cases.
            int index = -1;
            if ((reference != null)) {
                index = this.IndexOf(reference);
            }
            MenuAccelerator clone = new MenuAccelerator(source, this.Owner, index);
            return clone;
        }
    }
}
