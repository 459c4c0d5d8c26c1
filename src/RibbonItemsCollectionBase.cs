namespace Autodesk.AutoCAD.Customization {
    public abstract class RibbonItemsCollectionBase : CustomizationCollection {
        
        internal RibbonItemsCollectionBase(CustomizationElement owner) : 
                base(owner) {
        }
        
        public virtual CustomizationElement Clone(
                    CustomizationElement source, 
                    CustomizationElement reference, 
                    ref ContainerCloneAction cloneAction) {
            return null;
        }
    }
}
