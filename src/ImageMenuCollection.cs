/*
 * Image menus of a menu group, with the change tracking and cloning of MenuGroupItemsCollection.
 */
namespace Autodesk.AutoCAD.Customization {
    public class ImageMenuCollection : MenuGroupItemsCollection {
        
        internal ImageMenuCollection() : 
                base(null) {
        }
        
        internal ImageMenuCollection(MenuGroup owner) : 
                base(owner) {
        }
    }
}
