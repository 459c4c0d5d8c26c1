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
		/// Reads the file into the section. A file of an unsupported version fails with
		/// FileIncompatibleException, one that is no customization file with InvalidDataException.
		/// </summary>
		internal void Read(string fileName)
		{
			try
			{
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

		/// <summary>Writes the section to the file.</summary>
		internal void Write(string fileName)
		{
			using (Stream stream = File.Create(fileName))
				new CUIParser(_cs).Serialize(stream, _cs, PlainNamespaces);
		}
	}
}
