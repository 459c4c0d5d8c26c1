namespace Autodesk.AutoCAD.Customization {
    using System;
    
    
    /// <summary>
    /// A collection of PopMenuItemBase objects.
    /// </summary>
    public partial class PopMenuItemCollection : CustomizationCollection {
        
        /// <summary>
        /// This constructor allows the specification of the collection's owner.
        /// </summary>
        public PopMenuItemCollection(CustomizationElement owner) : 
                base(owner) {
        }
        
        
        /// <summary>
        /// Given a PopMenuItemBase object already in the collection, this method will replace
        /// the item.
        /// </summary>
        /// <param name="val">The PopMenuItemBase object already in the collection that
        /// will be replaced.</param>
        /// <param name="obj">The new PopMenuItemBase object to take the place of the
        /// existing item.</param>
        public void Replace(PopMenuItemBase val, PopMenuItemBase obj) {
            int index = this.IndexOf(val);
            if ((index > -1)) {
                val.Replace(obj);
            }
        }
    }
}
