/*
 * Ribbon panel sources of a ribbon root, cloned and tracked by RibbonItemsCollectionBase.
 */
namespace Autodesk.AutoCAD.Customization {
    public class RibbonPanelSourceCollection : RibbonItemsCollectionBase {
        
        internal RibbonPanelSourceCollection() : 
                base(null) {
        }
        
        internal RibbonPanelSourceCollection(RibbonRoot owner) : 
                base(owner) {
        }
    }
}
