namespace Autodesk.AutoCAD.Customization {
    using System;
    using System.Collections;
    
    
    public partial class MenuGroupItemsCollection : CollectionBase {
        
        private WeakReference _owner;
        
        internal MenuGroupItemsCollection(MenuGroup owner) {
            this.Owner = owner;
        }

        protected override void OnRemoveComplete(int index, object obj) {
            if ((CustomizationSection.IsParsing == false)) {
                this.OnModified();
            }
            this.RemoveReferences(obj);
        }
        
        protected override void OnSetComplete(int index, object old, object obj) {
            if ((CustomizationSection.IsParsing == false)) {
                this.OnModified();
            }
        }
        
        internal virtual void PostProcessCollection(MenuGroup owner) {
            this.Owner = owner;
        }
        
        public virtual CustomizationElement Clone(
                    CustomizationElement source, 
                    CustomizationElement reference, 
                    ref ContainerCloneAction cloneAction) {
            return null;
        }
    }
}
