namespace Autodesk.AutoCAD.Customization {
    using System;
    
    
    /// <summary>
    /// This class defines a collection of ImageMenuItem objects.
    /// </summary>
    public partial class ImageMenuItemCollection : CustomizationCollection {
        
        /// <summary>
        /// Gets the owner of this collection.
        /// </summary>
        /// <value>Gets the owner of this collection.</value>
        protected new ImageMenu Owner {
            get {
                return (base.Owner as ImageMenu);
            }
        }
        
        internal ImageMenuItemCollection(CustomizationElement owner) : 
                base(owner) {
        }

        /// <summary>
        /// This method will clone an ImageMenuItem in this collection and insert the clone
        /// either at the end of the collection (if reference is null) or in the index of
        /// the reference item.
        /// </summary>
        /// <param name="source">The ImageMenuItem to clone.</param>
        /// <param name="reference">The reference item next to where the new clone will be placed.</param>
        public ImageMenuItem Clone(ImageMenuItem source, ImageMenuItem reference) {
            int index = -1;
            ImageMenuItem clone = null;
            if ((reference != null)) {
                index = this.IndexOf(reference);
                if ((index != -1)) {
                    clone = new ImageMenuItem(this.Owner, source, index);
                }
            }
            else {
                clone = new ImageMenuItem(this.Owner, source, -1);
            }
            if ((clone != null)) {
                this.OnModified();
            }
            return clone;
        }
    }
}
