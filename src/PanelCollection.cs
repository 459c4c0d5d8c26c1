/*
 * Panels of a panel set, with alias lookup across them.
 */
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
        
        /// <summary>
        /// The panel that has the alias; null when none has.
        /// </summary>
        internal Panel FindPanelWithAlias(string alias) {
            // Matching ignores case, as AliasCollection.Contains does; the first panel in list
            // order wins.
            foreach (Panel p in this)
                if (p.Aliases.Contains(alias))
                    return p;
            return null;
        }

        private void stripDuplicateAliases(AliasCollection aliases) {
            if ((aliases != null)) {
                // Walks backward so removing index i leaves the unvisited lower indices in place:
                // for A, B, C with B taken, C stays, B is removed and A stays.
                for (int i = (aliases.Count - 1); (0 <= i); i--) {
                    if ((this.FindPanelWithAlias(aliases[i]) != null)) {
                        aliases.Remove(i);
                    }
                }
            }
        }
    }
}
