/*
 * Object types of a menu group that also notify listeners. After each insert, remove or set, the
 * base change tracking runs and then a Reset CollectionChanged event fires; a clear fires Reset
 * before the base step. Reset carries no items, so listeners re-read the whole collection.
 */
namespace Autodesk.AutoCAD.Customization {
    using System.Collections.Specialized;
    
    public partial class ObjectTypeCollection : MenuGroupItemsCollection, INotifyCollectionChanged 
    {
      /// <summary>
      /// Fixed at construction and exposed read-only through IsRooloverTooltip.
      /// </summary>
      private bool _bIsRooloverTooltip;
      private NotifyCollectionChangedEventHandler collectionChanged;

      public ObjectTypeCollection(MenuGroup owner, bool isRooloverTooltip):base(owner) 
      {
      	_bIsRooloverTooltip = isRooloverTooltip;
      }
      
      public bool IsRooloverTooltip
      {
          get
          {
                return _bIsRooloverTooltip ;
          }
      }

        /// <summary>
        /// Raised when the collection changes.
        /// </summary>
        public event NotifyCollectionChangedEventHandler CollectionChanged {
            add { collectionChanged += value; }
            remove { collectionChanged -= value; }
        }

        internal void OnCollectionChanged(NotifyCollectionChangedAction action) {
            // No event args are built when nobody listens.
            if (collectionChanged != null)
                collectionChanged(this, new NotifyCollectionChangedEventArgs(action));
        }

        protected override void OnInsertComplete(int index, object value)
        {
            // The owner is marked modified before listeners hear of the insert.
            base.OnInsertComplete(index, value);
            this.OnCollectionChanged(NotifyCollectionChangedAction.Reset);
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            base.OnRemoveComplete(index, value);
            this.OnCollectionChanged(NotifyCollectionChangedAction.Reset);
        }

        protected override void OnSetComplete(int index, object oldValue, object newValue)
        {
            base.OnSetComplete(index, oldValue, newValue);
            this.OnCollectionChanged(NotifyCollectionChangedAction.Reset);
        }

        protected override void OnClearComplete()
        {
            // Reset goes out before the owner is marked modified, the reverse of the other three
            // changes.
            this.OnCollectionChanged(NotifyCollectionChangedAction.Reset);
            base.OnClearComplete();
        }
    }
}
