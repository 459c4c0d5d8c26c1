/*
 * Ribbon panels held by a WSRibbonTabSourceReference owner, with the change tracking of
 * CustomizationCollection.
 */
namespace Autodesk.AutoCAD.Customization {
    public class WorkspaceRibbonPanelCollection : CustomizationCollection {
        
        /// <summary>
        /// The cast throws when the owner is another type; a collected or absent owner reads null.
        /// </summary>
        public new WSRibbonTabSourceReference Owner {
            get {
                return ((WSRibbonTabSourceReference)(base.Owner));
            }
            set {
                base.Owner = value;
            }
        }
        
        internal WorkspaceRibbonPanelCollection() : 
                base(null) {
        }
        
        internal WorkspaceRibbonPanelCollection(WSRibbonTabSourceReference owner) : 
                base(owner) {
        }
    }
}
