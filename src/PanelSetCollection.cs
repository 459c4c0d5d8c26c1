/*
 * Internal collection of a menu group's panel sets, with the base change tracking.
 */
namespace Autodesk.AutoCAD.Customization {
    internal class PanelSetCollection : MenuGroupItemsCollection {
        
        internal PanelSetCollection() : 
                base(null) {
        }
        
        internal PanelSetCollection(MenuGroup owner) : 
                base(owner) {
        }
    }
}
