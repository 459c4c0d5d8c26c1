using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Xml.Serialization;

namespace Autodesk.AutoCAD.Customization
{
	sealed partial class MenuPackageIOApplication
	{
		/// <summary>Readies the library for the host: its versions and file extensions.</summary>
		public void Initialize()
		{
			CustomizationSection.SetVersion();
		}

		/// <summary>Undoes Initialize.</summary>
		public void Terminate()
		{
			CustomizationSection.ResetVersion();
		}
	}

	internal partial class CUIParser
	{
		private CustomizationSection _cs;
		private string _rootElementName = "CustSection";
		private bool bMenuPackageSerialization;
		/// <summary>The version of the file being read.</summary>
		internal static FileVersion currentFileVersion;
		/// <summary>The names of the elements not to load.</summary>
		internal static HashSet<string> itemsToSkip;
		private string id_CustSection;
		private string id_WorkspaceRoot;
		private string id_MenuGroup;
		private string id_AcceleratorRoot;
		private string id_OverrideRoot;
		private string id_MouseButtonRoot;
		private string id_PopMenuRoot;
		private string id_ContextPopMenuRoot;
		private string id_ToolbarRoot;
		private string id_DoubleClickRoot;
		private string id_QuickPropertiesRoot;
		private string id_RolloverTooltipRoot;
		private string id_RibbonRoot;
		private string id_QuickAccessToolbarRoot;
		private string id_ToolPanelRoot;
		private string id_PanelSetRoot;
		private string id_ScreenMenuRoot;
		private string id_ImageMenuRoot;
		private string id_TabletMenuRoot;
		private string id_DigitizerButtonRoot;
		private string id_LSPFiles;
	}

	public sealed partial class MenuPackage
	{
		/// <summary>The package file: an OPC package of a menu group part and a ribbon part.</summary>
		private Package _package;

		/// <summary>Opens the package file to read it or, to write it, creates it anew.</summary>
		internal static MenuPackage Open(string fileName, bool write)
		{
			try
			{
				return new MenuPackage { _package = write ? Package.Open(fileName, FileMode.Create) : Package.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read) };
			}
			catch (Exception e) when (e is InvalidDataException || e is FileFormatException)
			{
				throw new FileFormatException(fileName + " is not a customization package: " + e.Message, e);
			}
		}

		/// <summary>The URI of the part of that name.</summary>
		private static Uri PartUri(string name)
		{
			return PackUriHelper.CreatePartUri(new Uri(name, UriKind.Relative));
		}

		/// <summary>The parser of the menu group part: the section, less what stands in other parts.</summary>
		private static CUIParser Parser(CustomizationSection cs)
		{
			return new CUIParser(cs) { MenuPackageSerialization = true };
		}

		/// <summary>Reads the section from the menu group part and its ribbon root from the ribbon part.</summary>
		internal void Read(CustomizationSection cs)
		{
			using (Stream stream = _package.GetPart(PartUri(MenuGroup)).GetStream(FileMode.Open, FileAccess.Read))
				Parser(cs).Deserialize(stream);
			using (Stream stream = _package.GetPart(PartUri(RibbonRoot)).GetStream(FileMode.Open, FileAccess.Read))
				new RibbonInternalCuiParser(cs.MenuGroup).Deserialize(stream);
		}

		/// <summary>Writes the section to the menu group part and its ribbon root to the ribbon part.</summary>
		internal void Write(CustomizationSection cs)
		{
			using (Stream stream = _package.CreatePart(PartUri(MenuGroup), "text/xml", CompressionOption.Normal).GetStream())
				Parser(cs).Serialize(stream, cs, CustWrap.PlainNamespaces);
			using (Stream stream = _package.CreatePart(PartUri(RibbonRoot), "text/xml", CompressionOption.Normal).GetStream())
				new RibbonInternalCuiParser(cs.MenuGroup).Serialize(stream, cs.MenuGroup.RibbonRoot, CustWrap.PlainNamespaces);
		}

		/// <summary>Closes the package.</summary>
		public void Dispose()
		{
			if (_package != null)
				_package.Close();
		}
	}
}
