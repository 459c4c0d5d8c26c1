/*
 * Ribbon tab selectors of a ribbon root, cloned and tracked by RibbonItemsCollectionBase.
 */
namespace Autodesk.AutoCAD.Customization {
    public class RibbonTabSelectorCollection : RibbonItemsCollectionBase {
        
        internal RibbonTabSelectorCollection() : 
                base(null) {
        }
        
        internal RibbonTabSelectorCollection(RibbonRoot owner) : 
                base(owner) {
        }
    }
}
