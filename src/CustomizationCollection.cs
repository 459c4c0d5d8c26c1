/*
 * Base list for customization elements that holds its owner weakly. It marks that owner modified
 * on each insert, set, remove or clear, except while a file is being parsed or a BeginUpdate batch
 * is open. Removals also drop the removed element's references. EndUpdate closes a batch with a
 * single OnModified call, so bulk edits bracketed by BeginUpdate and EndUpdate report one change.
 */
namespace Autodesk.AutoCAD.Customization {
    using System;
    using System.Collections;
    
    
    public partial class CustomizationCollection : CollectionBase {
        
        /// <summary>
        /// A flag, not a count: one EndUpdate closes any number of BeginUpdate calls.
        /// </summary>
        private bool _beginUpdate;
        
        /// <summary>
        /// Weak, so the collection does not keep its owner alive; Owner reads null once the owner
        /// is collected.
        /// </summary>
        private WeakReference _owner;
        
        public void BeginUpdate() {
            this._beginUpdate = true;
        }
        
        public void EndUpdate() {
            // Fires only when a batch was open, so an EndUpdate without a BeginUpdate changes
            // nothing.
            if (this._beginUpdate) {
                this.OnModified();
            }
            this._beginUpdate = false;
        }
        
        /// <summary>
        /// The element that holds the collection; held weakly.
        /// </summary>
        public CustomizationElement Owner {
            get { return this._owner == null ? null : this._owner.Target as CustomizationElement; }
            set { this._owner = value == null ? null : new WeakReference(value); }
        }

        /// <summary>
        /// The item at that index.
        /// </summary>
        public CustomizationElement this[int index] {
            get { return (CustomizationElement)this.List[index]; }
            set { this.List[index] = value; }
        }

        /// <summary>
        /// Marks the owner modified, unless a file is being parsed.
        /// </summary>
        protected virtual void OnModified() {
            // IsParsing is checked again here because EndUpdate and the Clone methods of
            // subclasses call this method directly.
            if (!CustomizationSection.IsParsing && this.Owner != null)
                this.Owner.SetIsModified();
        }

        protected override void OnInsertComplete(int index, object obj) {
            if (!this._beginUpdate && !CustomizationSection.IsParsing)
                this.OnModified();
        }

        /// <summary>
        /// Drops the UIDs of a removed element and the references to it.
        /// </summary>
        internal void RemoveReferences(object obj) {
            // An obj that is not a CustomizationElement reaches DropReferences as null.
            ElementBase.DropReferences(obj as CustomizationElement);
        }

        public int Add(object value) {
            return this.List.Add(value);
        }

        public int IndexOf(object value) {
            return this.List.IndexOf(value);
        }

        public bool Contains(object value) {
            return this.List.Contains(value);
        }

        public void Insert(int index, object value) {
            this.List.Insert(index, value);
        }

        public void Remove(int index) {
            this.List.RemoveAt(index);
        }

        public void Remove(object value) {
            this.List.Remove(value);
        }

        /// <summary>
        /// Puts obj where val stands; an element hands its UID on to its replacement.
        /// </summary>
        public void Replace(object val, object obj) {
            ElementBase.ReplaceItem(this, val, obj);
        }

        /// <summary>
        /// Inserts the items in their order from that index.
        /// </summary>
        public void InsertRange(int index, ICollection items) {
            // index advances per item so order is kept: index 2 with items a, b puts a at 2 and b
            // at 3. Each insert reports its own change unless a batch is open.
            foreach (object item in items)
                this.List.Insert(index++, item);
        }

        protected CustomizationCollection(CustomizationElement owner) {
            this.Owner = owner;
        }

        protected override void OnRemoveComplete(int index, object obj) {
            if (((this._beginUpdate 
                        == false) 
                        && (CustomizationSection.IsParsing == false))) {
                this.OnModified();
            }
            // Runs even during parsing or a batch, so references to a removed element are dropped
            // in every case.
            this.RemoveReferences(obj);
        }
        
        protected override void OnSetComplete(int index, object old, object obj) {
            if (((this._beginUpdate 
                        == false) 
                        && (CustomizationSection.IsParsing == false))) {
                this.OnModified();
            }
        }

        /// <summary>
        /// CollectionBase.Clear raises no per-item removal, so cleared elements do not pass through
        /// RemoveReferences.
        /// </summary>
        protected override void OnClearComplete() {
            if (!this._beginUpdate && !CustomizationSection.IsParsing)
                this.OnModified();
        }
        
        /// <summary>
        /// Rebinds the owner, replacing the weak reference.
        /// </summary>
        internal virtual void PostProcessCollection(CustomizationElement owner) {
            this.Owner = owner;
        }
        
        protected virtual void OnInsert(int index, CustomizationElement value) {
            if (((CustomizationSection.IsParsing == false) 
                        && (this.Owner != null))) {
                ElementBase owner = this.Owner;
                if ((owner is HeaderSection)) {
                    owner = owner.Parent;
                }
            }
        }
    }
}
