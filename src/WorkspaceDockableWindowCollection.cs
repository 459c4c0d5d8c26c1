namespace Autodesk.AutoCAD.Customization {
    /// <summary>
    /// Collection holding <see cref="Autodesk.AutoCAD.Customization.WorkspaceDockableWindow"/>.
    /// </summary>
    public class WorkspaceDockableWindowCollection : CustomizationCollection {
        
        internal string Name;
        
        /// <summary>
        /// Gets or sets the owning workspace.
        /// </summary>
        /// <value>Gets or sets the owning workspace.</value>
        public new Workspace Owner {
            get {
                return ((Workspace)(base.Owner));
            }
            set {
                base.Owner = value;
            }
        }
        
        internal WorkspaceDockableWindowCollection() : 
                base(null) {
        }
        
        internal WorkspaceDockableWindowCollection(Workspace owner) : 
                base(owner) {
        }
    }
}
