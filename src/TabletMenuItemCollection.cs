/*
 * Items of a tablet menu. Clone copies an item beside a reference item, and InsertRange keeps only
 * tablet menu items.
 */
namespace Autodesk.AutoCAD.Customization {
    using System;
    using System.Collections;
    
    
    public partial class TabletMenuItemCollection : CustomizationCollection {
        
        protected new TabletMenu Owner {
            get {
                return (base.Owner as TabletMenu);
            }
        }
        
        internal TabletMenuItemCollection(CustomizationElement owner) : 
                base(owner) {
        }
        
        public TabletMenuItem Clone(TabletMenuItem source, TabletMenuItem reference) {
            int index = -1;
            TabletMenuItem clone = null;
            if ((reference != null)) {
                index = this.IndexOf(reference);
                // An absent reference gives null and leaves the menu unmarked.
                if ((index != -1)) {
                    clone = new TabletMenuItem(this.Owner, source, index);
                }
            }
            else {
                clone = new TabletMenuItem(this.Owner, source, -1);
            }
            if ((clone != null)) {
                this.OnModified();
            }
            return clone;
        }
        
	// Inserts the tablet menu items of the list in order, skipping other objects.
	public void InsertRange(int index, ArrayList items)
	{
	  // An ArrayList argument picks this overload over the base ICollection one.
	  int currIndex = index;
	  for(int i=0; i<items.Count; i++)
	  {
		TabletMenuItem item = items[i] as TabletMenuItem;
		if(item != null){
			this.Insert(currIndex, item);
			// Advances only after an insert, so kept items stay adjacent: index 3 with A, a string
			// and B puts A at 3 and B at 4.
			currIndex++;
		}
	  }
	}
    }
}
