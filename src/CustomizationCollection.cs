namespace Autodesk.AutoCAD.Customization {
    using System;
    using System.Collections;
    
    
    public partial class CustomizationCollection : CollectionBase {
        
        private bool _beginUpdate;
        
        private WeakReference _owner;
        
        public void BeginUpdate() {
            this._beginUpdate = true;
        }
        
        public void EndUpdate() {
            if (this._beginUpdate) {
                this.OnModified();
            }
            this._beginUpdate = false;
        }
        
        protected CustomizationCollection(CustomizationElement owner) {
            this.Owner = owner;
        }

        protected override void OnRemoveComplete(int index, object obj) {
            if (((this._beginUpdate 
                        == false) 
                        && (CustomizationSection.IsParsing == false))) {
                this.OnModified();
            }
            this.RemoveReferences(obj);
        }
        
        protected override void OnSetComplete(int index, object old, object obj) {
            if (((this._beginUpdate 
                        == false) 
                        && (CustomizationSection.IsParsing == false))) {
                this.OnModified();
            }
        }
        
        internal virtual void PostProcessCollection(CustomizationElement owner) {
            this.Owner = owner;
        }
        
        protected virtual void OnInsert(int index, CustomizationElement value) {
            if (((CustomizationSection.IsParsing == false) 
                        && (this.Owner != null))) {
                ElementBase refItemsPanelSet = this.Owner;
                if ((refItemsPanelSet is HeaderSection)) {
                    refItemsPanelSet = refItemsPanelSet.Parent;
                }
            }
        }
    }
}
