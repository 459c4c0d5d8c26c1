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
    }
}
