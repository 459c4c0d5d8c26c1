using System.Xml.Serialization;
using System.IO;
using System.Windows;
using System.Diagnostics.CodeAnalysis;



namespace Autodesk.AutoCAD.Customization
{
#pragma warning disable 108
    

    /// <summary>
    /// Internal parser used by the MenuGroup
    /// </summary>
    internal class CUIXParser : XmlSerializer
    {
   		/// <summary>
        /// Overwritten base code to change the default XmlSerializationReader class.
        /// </summary>
        /// <returns>XmlSerializationReader2 instead of XmlSerializationReader</returns>
        protected override XmlSerializationReader CreateReader()
		{
			return new XmlSerializationReader2();
		}

		/// <summary>
        /// Overwritten base code to change the default XmlSerializationWriter class.
        /// </summary>
        /// <returns>XmlSerializationWriter2 instead of XmlSerializationWriter</returns>
        protected override XmlSerializationWriter CreateWriter()
		{
			return new XmlSerializationWriter2();
		}

		static CUIXParser()
		{
		}

	}
    
    /// <summary>
	/// This exception is thrown if an attempt is made to open a cui file with
	/// an unsupported version number (most often a version older than the
	/// one being read).
	/// </summary>
	internal class FileIncompatibleException : System.IO.IOException
	{
		/// <summary/>
		public FileIncompatibleException () {}

		/// <summary>An exception that says which version the file has.</summary>
		public FileIncompatibleException (string message) : base(message) {}
	}
    
	/// <summary>
    /// Internal parser used by the CUIX Package.
	/// </summary>
	internal class QuickAccessToolbarInternalParser : XmlSerializer
    {
       /// <summary>
        /// Creates the parser.
        /// </summary>
        internal QuickAccessToolbarInternalParser() : base() { }
        /// <summary>
        /// Create new reader class
        /// </summary>
        /// <returns>new CuiSerializationReader()</returns>
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader()
        {
            return new CuiSerializationReader();
        }

        /// <summary>
        /// Create a new writer class of CuiSerializationWriter
        /// </summary>
        /// <returns>new CuiSerializationWriter()</returns>
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter()
        {
            return new CuiSerializationWriter();
        }
	}

	/// <summary>
    /// Internal parser used by the CUIX Package.
	/// </summary>
	internal class RibbonInternalCuiParser : XmlSerializer
    {
       /// <summary>
        /// Creates the parser.
        /// </summary>
        internal RibbonInternalCuiParser() : base() { }

        /// <summary>The menu group whose ribbon root is read.</summary>
        private MenuGroup _menuGroup;

        /// <summary>
        /// Creates the parser of the ribbon root of the menu group.
        /// </summary>
        internal RibbonInternalCuiParser(MenuGroup menuGroup) : this() { _menuGroup = menuGroup; }

        /// <summary>
        /// Reads the ribbon root into the menu group's, with IsParsing set.
        /// </summary>
        protected override object Deserialize(XmlSerializationReader reader)
        {
            try
            {
                CustomizationSection.IsParsing = true;
                ((CuiSerializationReader)reader).Read_PartElement(_menuGroup);
            }
            finally
            {
                CustomizationSection.IsParsing = false;
            }
            return _menuGroup.RibbonRoot;
        }

        /// <summary>
        /// Writes the ribbon root as the document element.
        /// </summary>
        protected override void Serialize(object o, XmlSerializationWriter writer)
        {
            ((CuiSerializationWriter)writer).Write_RibbonRootElement((RibbonRoot)o);
        }

        /// <summary>
        /// Create new reader class
        /// </summary>
        /// <returns>new CuiSerializationReader()</returns>
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader()
        {
            return new CuiSerializationReader();
        }

        /// <summary>
        /// Create a new writer class of CuiSerializationWriter
        /// </summary>
        /// <returns>new CuiSerializationWriter()</returns>
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter()
        {
            return new CuiSerializationWriter();
        }
	}

#pragma warning restore 108
}
