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

        /// <summary>
        /// The macro at that index.
        /// </summary>
        public MenuMacro this[int index] {
            get { return (MenuMacro)List[index]; }
            set { List[index] = value; }
        }

        public int Add(MenuMacro value) {
            return List.Add(value);
        }

        public int IndexOf(MenuMacro value) {
            return List.IndexOf(value);
        }

        public bool Contains(MenuMacro value) {
            return List.Contains(value);
        }

        public void Insert(int index, MenuMacro value) {
            List.Insert(index, value);
        }

        public void Remove(int index) {
            List.RemoveAt(index);
        }

        public void Remove(MenuMacro value) {
            List.Remove(value);
        }

        /// <summary>
        /// Puts the replacement where the macro stands; it takes the macro's UID.
        /// </summary>
        public void Replace(MenuMacro val, MenuMacro obj) {
            if (IndexOf(val) > -1)
                val.Replace(obj);
        }

        /// <summary>
        /// Inserts the macros in their order from that index.
        /// </summary>
        public void InsertRange(int index, ICollection items) {
            foreach (MenuMacro item in items)
                List.Insert(index++, item);
        }

        /// <summary>
        /// Drops the UID of a removed macro and the references to it.
        /// </summary>
        internal void RemoveReferences(object value) {
            ElementBase.DropReferences(value as MenuMacro);
        }
    }
}
