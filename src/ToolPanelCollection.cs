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
        
        /// <summary>
        /// A tool panel made from the toolbar or tool panel, as the Clone below.
        /// </summary>
        public override CustomizationElement Clone(CustomizationElement source, CustomizationElement reference, ref ContainerCloneAction cloneAction) {
            return this.Clone((Toolbar)source, reference as ToolPanel, ref cloneAction);
        }

        /// <summary>
        /// A tool panel made from the toolbar, before the reference (at the end when none); the
        /// aliases that another tool panel of the collection holds are stripped.
        /// </summary>
        public ToolPanel Clone(Toolbar source, ToolPanel reference, ref ContainerCloneAction cloneAction) {
            int index = reference == null ? -1 : this.IndexOf(reference);
            AliasCollection aliases = new AliasCollection(null, source.Aliases.ToStringCollection());
            this.stripDuplicateAliases(aliases);
            ToolPanel clone = new ToolPanel(source, this.Owner, source.XmlInterfaceVersion, index);
            clone.Aliases = new AliasCollection(clone, aliases.ToStringCollection());
            cloneAction = ContainerCloneAction.Copied;
            return clone;
        }

        /// <summary>
        /// The tool panel that has the alias; null when none has.
        /// </summary>
        internal ToolPanel FindToolPanelWithAlias(string alias) {
            foreach (ToolPanel tp in this)
                if (tp.Aliases.Contains(alias))
                    return tp;
            return null;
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
