#pragma warning disable 108 // do not require 'new'

using System;
using System.Xml.Serialization;
using System.Windows;
using System.Diagnostics.CodeAnalysis;

namespace Autodesk.AutoCAD.Customization
{
    /// <summary>
    /// A class used to package a CUI file.
	/// </summary>
	public sealed partial class MenuPackage : IDisposable
    {
		/// <summary>
		/// The name of the MenuGroup file.
		/// </summary>
		internal const string MenuGroup = "MenuGroup.cui";

		/// <summary>
		/// The name of the RibbonRoot file.
		/// </summary>
		public const string RibbonRoot = "RibbonRoot.cui";
    }

	/// <summary>
	/// This base class provides implementations of methods hiding
	/// those offered by the collection - namely those that appear to
	/// modify the string but in fact do not.
	/// </summary>
#pragma warning disable 386
	public partial class CuiFileCollectionBase : System.Collections.Specialized.StringCollection
	{
        /// <summary>
        /// The element that holds the file list.
        /// </summary>
        internal ElementBase Owner { get; set; }

        #region Methods

        /// <summary>
        /// Will trigger an OnModify if the instance is not being parsed.
        /// </summary>
        protected virtual void OnModified() 
		{ 
		    if ((!CustomizationSection.IsParsing) && (Owner != null))
            {
                Owner.SetIsModified();
            }
		}

        /// <summary>
        /// Replace a string with a collection with another string.
        /// </summary>
        /// <param name="replacement"></param>
        /// <param name="target"></param>
        public void Replace(string replacement, string target)
		{
			int pos = IndexOf(target);
			if (pos >= 0)
			{
				this[pos] = replacement;
				OnModified();
			}
		}
        
		/// <summary>
		/// Indicates if the file is contained in the collection.
		/// </summary>
		/// <param name="value">FileName of the partial or lisp file.</param>
		/// <returns>True if the partial file is already in the collection</returns>
		public new bool Contains(string value)
		{
			return ( IndexOf(value) > -1 );
		}

        /// <summary>
        /// Returns the filename associated with the index provided.
        /// </summary>
        /// <param name="index">Specific index of the collection where
        /// the file name is stored.</param>
        /// <returns>The file name stored at the index.</returns>
        public string GetFileNameByIndex(int index)
        {
            return this[index];
        }
		#endregion
    }

	/// <summary>
	/// A collection of lisp files used to simplify exposure of common functions
	/// to the macro language.
	/// </summary>
	public class LspFileCollection : CuiFileCollectionBase
    {
        /// <summary>
        /// For internal use only.
        /// </summary>
        internal LspFileCollection() {}

        /// <summary>
        /// For internal use only.
        /// </summary>
		/// <param name="owner">The owner of the collection object.</param>
        internal LspFileCollection(MenuGroup owner) { Owner = owner; }
#pragma warning restore 116, 108
        #region Methods

        internal virtual void PostProcessCollection(MenuGroup parent)
        {
            Owner = parent;
        }
#pragma warning restore 116, 108
        #endregion
    }

	/// <summary>
	/// A collection of Cui files that provide functionality that can be loaded as needed
	/// for a specific task.
	/// </summary>
	public class PartialCuiFileCollection : CuiFileCollectionBase
    {
        /// <summary>
        /// For internal use only.
        /// </summary>
        internal PartialCuiFileCollection() {}

        /// <summary>
        /// For internal use only.
        /// </summary>
		/// <param name="owner">The owner of the collection object.</param>
        internal PartialCuiFileCollection(CommonItems owner) { Owner = owner; }

        internal virtual void PostProcessCollection(CommonItems parent)
        {
            Owner = parent;
        }
#pragma warning restore 116, 108
    }
#pragma warning restore 386
}
