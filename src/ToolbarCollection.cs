namespace Autodesk.AutoCAD.Customization {
    public partial class ToolbarCollection : MenuGroupItemsCollection {
        
        internal ToolbarCollection() : 
                base(null) {
        }
        
        internal ToolbarCollection(MenuGroup owner) : 
                base(owner) {
        }
        
        /// <summary>
        /// A copy of the toolbar before the reference (at the end when none); its aliases, which the
        /// collection already holds, are stripped.
        /// </summary>
        public override CustomizationElement Clone(CustomizationElement source, CustomizationElement reference, ref ContainerCloneAction cloneAction) {
            int index = reference == null ? -1 : this.IndexOf(reference);
            Toolbar clone = new Toolbar((Toolbar)source, this.Owner, index);
            this.stripDuplicateAliases(clone.Aliases);
            cloneAction = ContainerCloneAction.Copied;
            return clone;
        }

        /// <summary>
        /// The toolbar that has the alias; null when none has.
        /// </summary>
        internal Toolbar FindToolbarWithAlias(string alias) {
            foreach (Toolbar tb in this)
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
