/*
 * Ribbon tab sources of a ribbon root, cloned and tracked by RibbonItemsCollectionBase.
 */
namespace Autodesk.AutoCAD.Customization {
    public class RibbonTabSourceCollection : RibbonItemsCollectionBase {
        
        internal RibbonTabSourceCollection() : 
                base(null) {
        }
        
        internal RibbonTabSourceCollection(RibbonRoot owner) : 
                base(owner) {
        }
    }
}
