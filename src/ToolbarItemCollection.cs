/*
 * Items of a toolbar, with a Clone that copies buttons, flyouts and controls beside a reference
 * item.
 */
namespace Autodesk.AutoCAD.Customization {
    using System;
    
    
    public partial class ToolbarItemCollection : CustomizationCollection {
        
        public ToolbarItemCollection(CustomizationElement owner) : 
                base(owner) {
        }
        
        public ToolbarItemBase Clone(ToolbarItemBase source, ToolbarItemBase reference) {
            int index = -1;
            ToolbarItemBase clone = null;
            if ((reference != null)) {
                // Unlike the menu item collections, a reference that is not found leaves index -1
                // and still produces a clone.
                index = this.IndexOf(reference);
            }
            // Checked in this order; any other item type gives null with no modification reported.
            // The owner must be a Toolbar or null for the casts.
            if ((source is ToolbarButton)) {
                clone = new ToolbarButton(((ToolbarButton)(source)), ((Toolbar)(this.Owner)), index);
            }
            else {
                if ((source is ToolbarFlyout)) {
                    clone = new ToolbarFlyout(((ToolbarFlyout)(source)), ((Toolbar)(this.Owner)), index);
                }
                else {
                    if ((source is ToolbarControl)) {
                        clone = new ToolbarControl(((ToolbarControl)(source)), ((Toolbar)(this.Owner)), index);
                    }
                }
            }
            if ((clone != null)) {
                this.OnModified();
            }
            return clone;
        }
    }
}
