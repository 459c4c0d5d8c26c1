namespace Autodesk.AutoCAD.Customization {
    using System;
    
    /// <summary>
    /// A collection of quick access toolbar objects.
    /// </summary>
    public partial class QuickAccessToolbarCollection : MenuGroupItemsCollection {
        
        /// <summary>
        /// Default constructor.
        /// </summary>
        internal QuickAccessToolbarCollection() : 
                base(null) {
        }
        
        /// <summary>
        /// This constructor allows the specification of the collection's owner
        /// (which is nearly always a MenuGroup object.)
        /// </summary>
        internal QuickAccessToolbarCollection(MenuGroup owner) : 
                base(owner) {
        }
        
        public QuickAccessToolbar Clone(
                    QuickAccessToolbar source, 
                    QuickAccessToolbar reference) {
            int index = -1;
            if ((reference != null)) {
                index = this.IndexOf(reference);
            }
            QuickAccessToolbar clone = new QuickAccessToolbar(source, this.Owner, index);
            return clone;
        }
        
        /// <summary>
        /// The quick access toolbar that has the alias; null when none has.
        /// </summary>
        internal QuickAccessToolbar FindToolbarWithAlias(string alias) {
            foreach (QuickAccessToolbar tb in this)
                if (tb.Aliases.Contains(alias))
                    return tb;
            return null;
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
