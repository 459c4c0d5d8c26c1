namespace Autodesk.AutoCAD.Customization {
    public partial class ToolbarCollection : MenuGroupItemsCollection {
        
        internal ToolbarCollection() : 
                base(null) {
        }
        
        internal ToolbarCollection(MenuGroup owner) : 
                base(owner) {
        }
        
        /// <summary>
        /// A copy of the toolbar before the reference (at the end when none); the aliases that another
        /// toolbar of the collection holds are stripped.
        /// </summary>
        public override CustomizationElement Clone(CustomizationElement source, CustomizationElement reference, ref ContainerCloneAction cloneAction) {
            int index = reference == null ? -1 : this.IndexOf(reference);
            AliasCollection aliases = new AliasCollection(null, ((Toolbar)source).Aliases.ToStringCollection());
            this.stripDuplicateAliases(aliases);
            Toolbar clone = new Toolbar((Toolbar)source, this.Owner, index);
            clone.Aliases = new AliasCollection(clone, aliases.ToStringCollection());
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
