/*
 * Items of a screen menu. Clone makes a copy beside a reference item and marks the menu modified
 * only when a copy was made.
 */
namespace Autodesk.AutoCAD.Customization {
    using System;
    
    
    public partial class ScreenMenuItemCollection : CustomizationCollection {
        
        /// <summary>
        /// Null when the owner is gone or is not a ScreenMenu.
        /// </summary>
        protected new ScreenMenu Owner {
            get {
                return (base.Owner as ScreenMenu);
            }
        }
        
        internal ScreenMenuItemCollection(CustomizationElement owner) : 
                base(owner) {
        }
        
        public ScreenMenuItem Clone(ScreenMenuItem source, ScreenMenuItem reference) {
            int index = -1;
            ScreenMenuItem clone = null;
            if ((reference != null)) {
                index = this.IndexOf(reference);
                // A reference missing from the collection yields null.
                if ((index != -1)) {
                    clone = new ScreenMenuItem(this.Owner, source, index);
                }
            }
            else {
                clone = new ScreenMenuItem(this.Owner, source, -1);
            }
            if ((clone != null)) {
                this.OnModified();
            }
            return clone;
        }
    }
}
