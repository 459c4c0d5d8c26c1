namespace Autodesk.AutoCAD.Customization {
    using System.Collections.Specialized;
    
    public partial class ObjectTypeCollection : MenuGroupItemsCollection, INotifyCollectionChanged 
    {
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

        protected override void OnInsertComplete(int index, object value)
        {
            base.OnInsertComplete(index, value);
            this.OnCollectionChanged(NotifyCollectionChangedAction.Reset);
        }

        protected override void OnClear()
        {
            this.OnCollectionChanged(NotifyCollectionChangedAction.Reset);
            base.OnClear();
        }
    }
}
