/*
 * Base for ribbon collections whose Clone asks the source to copy itself into the owner at a
 * reference item's index.
 */
namespace Autodesk.AutoCAD.Customization {
    public abstract class RibbonItemsCollectionBase : CustomizationCollection {
        
        internal RibbonItemsCollectionBase(CustomizationElement owner) : 
                base(owner) {
        }
        
        public virtual CustomizationElement Clone(
                    CustomizationElement source, 
                    CustomizationElement reference, 
                    ref ContainerCloneAction cloneAction) {
            // -1 when reference is null or not in the collection.
            int index = reference == null ? -1 : this.IndexOf(reference);
            CustomizationElement clone = source.CopyTo(this.Owner, index);
            cloneAction = ContainerCloneAction.Copied;
            return clone;
        }
    }
}
