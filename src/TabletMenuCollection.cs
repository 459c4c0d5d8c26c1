/*
 * Tablet menus of a menu group, with the change tracking and cloning of MenuGroupItemsCollection.
 */
namespace Autodesk.AutoCAD.Customization {
    public class TabletMenuCollection : MenuGroupItemsCollection {
        
        internal TabletMenuCollection() : 
                base(null) {
        }
        
        internal TabletMenuCollection(MenuGroup owner) : 
                base(owner) {
        }
    }
}
