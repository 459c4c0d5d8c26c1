/*
 * Ribbon tabs held by a WSRibbonRoot owner, with the change tracking of CustomizationCollection.
 */
namespace Autodesk.AutoCAD.Customization {
    public class WorkspaceRibbonTabCollection : CustomizationCollection {
        
        /// <summary>
        /// The cast throws when the owner is another type; a collected or absent owner reads null.
        /// </summary>
        public new WSRibbonRoot Owner {
            get {
                return ((WSRibbonRoot)(base.Owner));
            }
            set {
                base.Owner = value;
            }
        }
        
        internal WorkspaceRibbonTabCollection() : 
                base(null) {
        }
        
        internal WorkspaceRibbonTabCollection(WSRibbonRoot owner) : 
                base(owner) {
        }
    }
}
