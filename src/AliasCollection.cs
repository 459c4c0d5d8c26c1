namespace Autodesk.AutoCAD.Customization {
    using System;
    
    
    public partial class AliasCollection : CustomizationCollection {
        
        internal AliasCollection(CustomizationElement owner) : 
                base(owner) {
        }
        
        public bool Contains(string val) {
            if ((this.IndexOf(val) > -1)) {
                return true;
            }
            return false;
        }
    }
}
