namespace Autodesk.AutoCAD.Customization {
    public partial class ToolbarCollection : MenuGroupItemsCollection {
        
        internal ToolbarCollection() : 
                base(null) {
        }
        
        internal ToolbarCollection(MenuGroup owner) : 
                base(owner) {
        }
        
        private void stripDuplicateAliases(AliasCollection aliases) {
            if ((aliases != null)) {
                for (int i = (aliases.Count - 1); (0 <= i); i--) {
                    if ((this.FindToolbarWithAlias(aliases[i]) != null)) {
                        aliases.Remove(i);
                    }
                }
            }
        }
    }
}
