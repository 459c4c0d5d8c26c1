/*
 * Ribbon items held by any customization element, using the base class's position-based cloning.
 */
namespace Autodesk.AutoCAD.Customization {
    public class RibbonItemCollection : RibbonItemsCollectionBase {
        
        internal RibbonItemCollection() : 
                base(null) {
        }
        
        internal RibbonItemCollection(CustomizationElement owner) : 
                base(owner) {
        }
    }
}
