namespace Autodesk.AutoCAD.Customization {
    public class WorkspaceCollection : CustomizationCollection {
        
        private WorkspaceConfigurationCollection m_workspaceConfigurations;

        internal WorkspaceConfigurationCollection WorkspaceConfigurations
        {
            get { return m_workspaceConfigurations; }
        }

        /// <summary>
        /// Gets or sets the owner for this collection.
        /// </summary>
        /// <value>Gets or sets the owner for this collection.</value>
        public new HeaderSection Owner {
            get {
                return ((HeaderSection)(base.Owner));
            }
            set {
                base.Owner = value;
            }
        }
        
        internal WorkspaceCollection() : 
                base(null) 
		{
            m_workspaceConfigurations = new WorkspaceConfigurationCollection(this.Owner);
        }
        
        internal WorkspaceCollection(HeaderSection Owner) : 
                base(Owner) {
            m_workspaceConfigurations = new WorkspaceConfigurationCollection(this.Owner);
        }

        /// <summary>
        /// Updates the owner of the workspace when the workspace is inserted in for the first time.
        /// </summary>
        protected override void OnInsertComplete(int index, object obj)
        {
            base.OnInsertComplete(index, obj);
            
            if (Owner != null && obj is Workspace)
            {
                (obj as Workspace).Parent = Owner.Parent;
            }
        }
    }
}
