/*
 * Stores alias strings for a customization element, with lookups that ignore case. It rides on the
 * element collection's change tracking, so each add or set can mark the owner modified when no
 * file is being parsed.
 */
namespace Autodesk.AutoCAD.Customization {
    using System;
    using System.Collections.Specialized;
    
    
    public partial class AliasCollection : CustomizationCollection {
        
        internal AliasCollection(CustomizationElement owner) : 
                base(owner) {
        }

        /// <summary>
        /// A collection holding the given aliases; none when aliases is null.
        /// </summary>
        internal AliasCollection(CustomizationElement owner, StringCollection aliases) : 
                base(owner) {
            // Owner is already set by the base constructor, so each add here may mark it modified;
            // a null owner makes that a no-op.
            if (aliases != null)
                foreach (string alias in aliases)
                    this.List.Add(alias);
        }

        /// <summary>
        /// The alias at that index.
        /// </summary>
        public new string this[int index] {
            // The base indexer casts to CustomizationElement, so the strings held here are read
            // through this one instead.
            get { return (string)this.List[index]; }
            set { this.List[index] = value; }
        }

        public int Add(string value) {
            return this.List.Add(value);
        }

        /// <summary>
        /// The index of the alias, compared without case; -1 when absent.
        /// </summary>
        public int IndexOf(string val) {
            // Example: with "POP1" stored, IndexOf("pop1") returns 0; Contains rests on this
            // search.
            for (int i = 0; i < this.Count; i++)
                if (string.Equals(this[i], val, StringComparison.OrdinalIgnoreCase))
                    return i;
            return -1;
        }

        internal StringCollection ToStringCollection() {
            StringCollection aliases = new StringCollection();
            foreach (string alias in this.List)
                aliases.Add(alias);
            return aliases;
        }
        
        public bool Contains(string val) {
            if ((this.IndexOf(val) > -1)) {
                return true;
            }
            return false;
        }
    }
}
