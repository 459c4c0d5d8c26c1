/*
 * Screen menus of a menu group, with the change tracking and cloning of MenuGroupItemsCollection.
 */
namespace Autodesk.AutoCAD.Customization {
    public class ScreenMenuCollection : MenuGroupItemsCollection {
        
        internal ScreenMenuCollection() : 
                base(null) {
        }
        
        internal ScreenMenuCollection(MenuGroup owner) : 
                base(owner) {
        }
    }
}
