namespace Autodesk.AutoCAD.Customization {
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    
    public partial class PropertyCollection : CustomizationCollection, INotifyCollectionChanged 
    {
        private ObjectPropertyBase _newProperty;
        private NotifyCollectionChangedEventHandler collectionChanged;
        private bool _intialized;
        
        public PropertyCollection(ObjectType owner) : 
                base(owner) {
        }
        
        public PropertyCollection(ObjectPropertyBase owner) : 
                base(owner) 
        {
        }
        
        public void Remove(ObjectPropertyBase val) {
            if (this.Contains(val)) {
                this.Remove(this.IndexOf(val));
            }
            this.OnCollectionChanged(NotifyCollectionChangedAction.Reset );
        }

        protected override void OnClear()
        {
            this.OnCollectionChanged(NotifyCollectionChangedAction.Reset);
            base.OnClear();
        }
        
        public ObjectType ObjectTypeInfo 
        {
          get
          {
            return (ObjectType)this.Owner.Parent;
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
    }
}
