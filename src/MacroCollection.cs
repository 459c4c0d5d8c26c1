namespace Autodesk.AutoCAD.Customization {
    using System;
    using System.Collections;

    /// <summary>
    /// A collection of Macro items
    /// </summary>
    public class MacroCollection : ICollection
    {
        private ArrayList List = new ArrayList();

        public MacroCollection()
        {
        }

        /// <summary>
        /// Returns a Macro object at the given index
        /// </summary>
        public Macro this[int index]  
        {
            get  
            {
                return ( (Macro)(List[index]) );
            }
        }

        /// <summary>
        /// Returns the index of the given Macro object.
        /// </summary>
        public int IndexOf(Macro val)
        {
            return List.IndexOf(val) ;
        }

        /// <summary>
        /// Returns true if the given Macro object is in the collection.
        /// </summary>
        public bool Contains(Macro val)
        {
            return List.Contains(val) ;
        }

        /// <summary>
        /// Copies the collection to an array starting at a given index.
        /// </summary>
        public void CopyTo(Array array, int index)
        {
            List.CopyTo(array, index) ;
        }

        /// <summary>
        /// Returns the number of items in the collection.
        /// </summary>
        public int Count
        {
            get 
            { 
                return List.Count ; 
            }
        }

        /// <summary>
        /// Returns true if the collection has been synchronized (i.e. used in several threads.)
        /// </summary>
        public bool IsSynchronized
        {
            get 
            { 
                return List.IsSynchronized ; 
            }
        }

        /// <summary>
        /// Returns an object to synchronize access to the collection.
        /// </summary>
        public object SyncRoot
        {
            get 
            { 
                return List.SyncRoot ; 
            }    
        }

        /// <summary>
        /// Returns an enumerator to enumerate the items in the collection.
        /// </summary>
        public IEnumerator GetEnumerator()  
        {
            return List.GetEnumerator() ;
        }
    }
	
   
}
