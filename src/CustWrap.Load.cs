using System;
using System.IO;
using System.Xml.Serialization;

namespace Autodesk.AutoCAD.Customization
{
	internal partial class CustWrap
	{
		/// <summary>Namespaces for the files written: none, so the elements stay plain.</summary>
		internal static readonly XmlSerializerNamespaces PlainNamespaces = new XmlSerializerNamespaces(new[] { new System.Xml.XmlQualifiedName(string.Empty, string.Empty) });

		/// <summary>
		/// Reads the file, a package or XML, into the section. A file of an unsupported version fails with
		/// FileIncompatibleException, one that is no customization file with InvalidDataException.
		/// </summary>
		internal void Read(string fileName)
		{
			try
			{
				if (IsPackage(fileName))
					using (MenuPackage package = MenuPackage.Open(fileName, false))
						package.Read(_cs);
				else
					using (Stream stream = File.OpenRead(fileName))
						new CUIParser(_cs).Deserialize(stream);
			}
			catch (InvalidOperationException e)
			{
				if (e.InnerException is FileIncompatibleException)
					throw e.InnerException;
				throw new InvalidDataException(fileName + " is not a customization file: " + (e.InnerException ?? e).Message, e);
			}
		}

		/// <summary>Writes the section to the file, as a package when it is one.</summary>
		internal void Write(string fileName)
		{
			if (IsPackage(fileName))
				using (MenuPackage package = MenuPackage.Open(fileName, true))
					package.Write(_cs);
			else
				using (Stream stream = File.Create(fileName))
					new CUIParser(_cs).Serialize(stream, _cs, PlainNamespaces);
		}

		/// <summary>True for the name of a package (EXTENSION_OPC); other names are XML files (EXTENSION_XML).</summary>
		private static bool IsPackage(string fileName)
		{
			return string.Equals(Path.GetExtension(fileName), EXTENSION_OPC, StringComparison.OrdinalIgnoreCase);
		}
	}
}
