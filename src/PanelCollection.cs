namespace Autodesk.AutoCAD.Customization {
    public partial class PanelCollection : CustomizationCollection {
        
        protected new PanelSet Owner {
            get {
                return (base.Owner as PanelSet);
            }
        }
        
        internal PanelCollection(CustomizationElement owner) : 
                base(owner) {
        }
        
        private void stripDuplicateAliases(AliasCollection aliases) {
            if ((aliases != null)) {
                for (int i = (aliases.Count - 1); (0 <= i); i--) {
                    if ((this.FindPanelWithAlias(aliases[i]) != null)) {
                        aliases.Remove(i);
                    }
                }
            }
        }
    }
}
