namespace Autodesk.AutoCAD.Customization {
    /// <summary>
    /// A collection of PopMenu objects.
    /// </summary>
    public partial class PopMenuCollection : MenuGroupItemsCollection {
        
        // This stores the number that will be the suffix for the POP labels
        // of the next pop menu (i.e. if adding a pop menu via the PopMenuCollection.Insert
        // method.)
        //
        internal int nextPopNum = 1;
        
        //This stores the number that will be the suffix for the ID	labels of
        //the next context menu (i.e. if adding a context menu.)
        internal int nextContextNum = 500;
        
        /// <summary>
        /// Default constructor.
        /// </summary>
        internal PopMenuCollection() : 
                base(null) {
        }
        
        /// <summary>
        /// This constructor allows the specification of the collection's owner
        /// (which is nearly always a MenuGroup object.)
        /// </summary>
        internal PopMenuCollection(MenuGroup owner) : 
                base(owner) {
        }
        
        
        /// <summary>
        /// This method is for internal use only.
        /// </summary>
        internal bool AddPopMenu(PopMenu popMenu) {
            return this.AddPopMenu(popMenu, null);
        }

        /// <summary>
        /// Appends the pop menu with the alias given, or, when none is, with the next free
        /// POP number: from nextPopNum for a menu, from nextContextNum for a shortcut menu.
        /// False when the menu is already in the collection.
        /// </summary>
        internal bool AddPopMenu(PopMenu popMenu, string alias) {
            if (popMenu == null || this.Contains(popMenu))
                return false;
            while (alias == null) {
                int num = popMenu.IsShortcutMenu ? this.nextContextNum++ : this.nextPopNum++;
                alias = "POP" + num;
                foreach (PopMenu pm in this)
                    if (pm.Aliases.Contains(alias))
                        alias = null;
            }
            if (!popMenu.Aliases.Contains(alias))
                popMenu.Aliases.Insert(0, alias);
            popMenu.Parent = this.Owner;
            this.Add(popMenu);
            return true;
        }

        /// <summary>
        /// A removed shortcut menu leaves the references to it, and the MNR is to be rebuilt.
        /// </summary>
        protected override void OnRemoveComplete(int index, object obj) {
            base.OnRemoveComplete(index, obj);
            PopMenu popMenu = obj as PopMenu;
            if ((popMenu != null) && popMenu.IsShortcutMenu && (this.Owner != null) && (this.Owner.CustomizationSection != null)) {
                this.Owner.CustomizationSection.SetMNRRebuildRequired();
            }
        }
    }
}
