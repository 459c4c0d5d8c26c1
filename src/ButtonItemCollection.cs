/*
 * Holds a button group's items and clones an item next to a reference item, marking the group
 * modified when a copy is made.
 */
namespace Autodesk.AutoCAD.Customization {
    using System;
    
    
    public partial class ButtonItemCollection : CustomizationCollection {
        
        /// <summary>
        /// Null when the owner is gone or is not a ButtonGroup.
        /// </summary>
        protected new ButtonGroup Owner {
            get {
                return (base.Owner as ButtonGroup);
            }
        }
        
        internal ButtonItemCollection(CustomizationElement owner) : 
                base(owner) {
        }
        
        public ButtonItem Clone(ButtonItem source, ButtonItem reference) {
            int index = -1;
            ButtonItem clone = null;
            if ((reference != null)) {
                index = this.IndexOf(reference);
                // A reference that is not in the collection yields no clone, and null is returned.
                if ((index != -1)) {
                    clone = new ButtonItem(this.Owner, source, index);
                }
            }
            else {
                clone = new ButtonItem(this.Owner, source, -1);
            }
            if ((clone != null)) {
                this.OnModified();
            }
            return clone;
        }
    }
}
