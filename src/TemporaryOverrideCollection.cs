/*
 * Temporary overrides of a menu group.
 */
namespace Autodesk.AutoCAD.Customization {
    using System;
    
    
    public partial class TemporaryOverrideCollection : MenuGroupItemsCollection {
        
        internal TemporaryOverrideCollection() : 
                base(null) {
        }
        
        internal TemporaryOverrideCollection(MenuGroup owner) : 
                base(owner) {
        }
        
        public void Remove(TemporaryOverride val) {
            // An absent override is ignored; removal goes through Remove(int), so the group is
            // marked modified and references are dropped.
            if (this.Contains(val)) {
                this.Remove(this.IndexOf(val));
            }
        }
    }
}
