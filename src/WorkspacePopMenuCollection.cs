/*
 * Pop menus held by a workspace, with the change tracking of CustomizationCollection.
 */
namespace Autodesk.AutoCAD.Customization {
    public class WorkspacePopMenuCollection : CustomizationCollection {
        
        /// <summary>
        /// The cast throws when the owner is not a Workspace; a collected or absent owner reads
        /// null.
        /// </summary>
        public new Workspace Owner {
            get {
                return ((Workspace)(base.Owner));
            }
            set {
                base.Owner = value;
            }
        }
        
        internal WorkspacePopMenuCollection() : 
                base(null) {
        }
        
        internal WorkspacePopMenuCollection(Workspace owner) : 
                base(owner) {
        }
    }
}
