/*
 * Internal ribbon item collection for a row panel, adding only constructors to
 * RibbonItemCollection.
 */
namespace Autodesk.AutoCAD.Customization {
    internal class RibbonRowPanelItemCollection : RibbonItemCollection {
        
        internal RibbonRowPanelItemCollection() : 
                base(null) {
        }
        
        internal RibbonRowPanelItemCollection(CustomizationElement owner) : 
                base(owner) {
        }
    }
}
