namespace Autodesk.AutoCAD.Customization {
    public partial class ToolPanelCollection : MenuGroupItemsCollection {
        
        internal ToolPanelCollection() : 
                base(null) {
        }
        
        internal ToolPanelCollection(MenuGroup owner) : 
                base(owner) {
        }
        
        public ToolPanel Clone(ToolPanel source, ToolPanel reference, ref ContainerCloneAction cloneAction) {
            return this.Clone((Toolbar)source, reference, ref cloneAction);
        }
        
        private void stripDuplicateAliases(AliasCollection aliases) {
            if ((aliases != null)) {
                for (int i = (aliases.Count - 1); (0 <= i); i--) {
                    if ((this.FindToolPanelWithAlias(aliases[i]) != null)) {
                        aliases.Remove(i);
                    }
                }
            }
        }
    }
}
