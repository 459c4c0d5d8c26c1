/*
 * Properties of an object type or of another property. A Reset CollectionChanged event is raised
 * on insert and set after the base change tracking, and on clear before it. Removal notifies only
 * through Remove(ObjectPropertyBase), since OnRemoveComplete is not overridden.
 * AscendingNameSorter orders customization items by name, ignoring case.
 */
namespace Autodesk.AutoCAD.Customization {
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    
    public partial class PropertyCollection : CustomizationCollection, INotifyCollectionChanged 
    {
        private ObjectPropertyBase _newProperty;
        private NotifyCollectionChangedEventHandler collectionChanged;
        private bool _intialized;
        
        /// <summary>
        /// Owned by an object type, whose ObjectTypeInfo is the owner itself.
        /// </summary>
        public PropertyCollection(ObjectType owner) : 
                base(owner) {
        }
        
        /// <summary>
        /// Owned by a property; ObjectTypeInfo then reads the property's parent.
        /// </summary>
        public PropertyCollection(ObjectPropertyBase owner) : 
                base(owner) 
        {
        }
        
        /// <summary>
        /// Raised when the collection changes.
        /// </summary>
        public event NotifyCollectionChangedEventHandler CollectionChanged {
            add { collectionChanged += value; }
            remove { collectionChanged -= value; }
        }

        internal void OnCollectionChanged(NotifyCollectionChangedAction action) {
            if (collectionChanged != null)
                collectionChanged(this, new NotifyCollectionChangedEventArgs(action));
        }

        public void Remove(ObjectPropertyBase val) {
            // Raises Reset even when val was absent and nothing was removed; removal through
            // Remove(int) raises none.
            if (this.Contains(val)) {
                this.Remove(this.IndexOf(val));
            }
            this.OnCollectionChanged(NotifyCollectionChangedAction.Reset );
        }

        protected override void OnInsertComplete(int index, object value)
        {
            base.OnInsertComplete(index, value);
            this.OnCollectionChanged(NotifyCollectionChangedAction.Reset);
        }

        protected override void OnSetComplete(int index, object oldValue, object newValue)
        {
            base.OnSetComplete(index, oldValue, newValue);
            this.OnCollectionChanged(NotifyCollectionChangedAction.Reset);
        }

        protected override void OnClearComplete()
        {
            // Reset fires before the owner is marked modified.
            this.OnCollectionChanged(NotifyCollectionChangedAction.Reset);
            base.OnClearComplete();
        }
        
        public ObjectType ObjectTypeInfo 
        {
          get
          {
            // When the owner is not an ObjectType, its parent must be one or the cast throws; a
            // null owner throws as well.
            return (this.Owner as ObjectType) ?? (ObjectType)this.Owner.Parent;
          }
        }
        public bool Initialized
        {
            get 
            {
                return this._intialized;
            }
            set
            {
                this._intialized = value;
            }
        }
    }
    
    /// <summary>
    /// Ascending Comparer for CollectionBase to sort a group and its subgroups by name
    /// </summary>
    public partial class AscendingNameSorter : IComparer {
        
        public AscendingNameSorter() {
        }

        /// <summary>
        /// Orders by the elements' names, ignoring case.
        /// </summary>
        public int Compare(object x, object y) {
            // Null names sort before any other name; "abc" against "ABD" gives a negative result.
            return string.Compare(NameOf(x), NameOf(y), StringComparison.OrdinalIgnoreCase);
        }

        private static string NameOf(object o) {
            // MenuMacro is tested first so its macro's name is used, or null when it has no macro.
            if (o is MenuMacro)
                return ((MenuMacro)o).Macro == null ? null : ((MenuMacro)o).Macro.Name;
            if (o is CustomizationElement)
                return ((CustomizationElement)o).Name;
            if (o is MacroGroup)
                return ((MacroGroup)o).Name;
            // Other objects fall back to ToString; null stays null.
            return o == null ? null : o.ToString();
        }
    }
}
