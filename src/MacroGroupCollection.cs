/*
 * Macro groups of a menu group; its only constructor takes an owner.
 */
namespace Autodesk.AutoCAD.Customization {
    public class MacroGroupCollection : MenuGroupItemsCollection {
        
        internal MacroGroupCollection(MenuGroup owner) : 
                base(owner) {
        }
    }
}
