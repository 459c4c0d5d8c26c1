using System;
using System.Collections.Generic;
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
		private string _rootElementName;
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
		/// <summary>Closes the package.</summary>
		public void Dispose()
		{
			throw new NotImplementedException("issue 4: .cuix packages");
		}
	}

	internal partial class XmlSerializationReader2
	{
		protected override void InitIDs()
		{
		}
	}
}
