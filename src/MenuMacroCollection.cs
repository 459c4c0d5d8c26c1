namespace Autodesk.AutoCAD.Customization {
    using System.Collections;
    
    
    public partial class MenuMacroCollection : CollectionBase {
        
        protected override void OnRemoveComplete(int index, object value) {
            if ((CustomizationSection.IsParsing == false)) {
                this.RemoveReferences(value);
            }
        }
        
        public MenuMacroCollection() {
        }
    }
}
