/*
 * References to ribbon panel sources held by a ribbon tab source, cloned and tracked by
 * RibbonItemsCollectionBase.
 */
namespace Autodesk.AutoCAD.Customization {
    public class RibbonPanelSourceReferenceCollection : RibbonItemsCollectionBase {
        
        internal RibbonPanelSourceReferenceCollection() : 
                base(null) {
        }
        
        internal RibbonPanelSourceReferenceCollection(RibbonTabSource owner) : 
                base(owner) {
        }
    }
}
