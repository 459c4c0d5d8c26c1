/*
 * Holds a menu group's double-click actions; Clone builds a copy at a reference item's position.
 */
namespace Autodesk.AutoCAD.Customization {
    using System;
    
    
    public partial class DoubleClickCollection : MenuGroupItemsCollection {
        
        internal DoubleClickCollection() : 
                base(null) {
        }
        
        internal DoubleClickCollection(MenuGroup owner) : 
                base(owner) {
        }
        
        public DoubleClickAction Clone(DoubleClickAction source, DoubleClickAction reference) {
            // Stays -1 when there is no reference or it is not found; unlike the item collections,
            // an unknown reference still yields a clone.
            int index = -1;
            if ((reference != null)) {
                index = this.IndexOf(reference);
            }
            DoubleClickAction clone = new DoubleClickAction(this.Owner, source, index);
            return clone;
        }
    }
}
