//-----------------------------------------------------------------------------
//----- MenuPackage.cs : Defines the CUI Menu Package Application
//-----------------------------------------------------------------------------
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Collections.Generic;
#if REFMGD
using Autodesk.AutoCAD.EditorInput;
#else
using acedAlert = Autodesk.AutoCAD.Internal.InteropServices.Alert;
#endif

namespace Autodesk.AutoCAD.Customization
{
	sealed partial class MenuPackageIOApplication : Autodesk.AutoCAD.Runtime.IExtensionApplication
	{
#pragma warning disable 0169
		[System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetModuleHandle")]
		private extern static IntPtr GetModuleHandle(String name);

		[System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetProcAddress")]
		private extern static IntPtr GetProcAddress(IntPtr hModule, String name);
#pragma warning restore 0169
	}

	internal partial class CUIParser : System.Xml.Serialization.XmlSerializer
	{
		static CUIParser()
		{
			currentFileVersion = null;
			itemsToSkip = new HashSet<string>();
		}

		public CUIParser(CustomizationSection cs)
		{
			_cs = cs;
			MenuPackageSerialization = false;
			InitIDs();
		}

		public bool MenuPackageSerialization
		{
			get { return bMenuPackageSerialization; }
			set { bMenuPackageSerialization = value; }
		}

		public string RootElementName
		{
			get { return _rootElementName; }
			set { _rootElementName = value; }
		}

		private void InitIDs()
		{
			id_CustSection = @"http://schemas.autodesk.com/cui/CustomizationSchema.xsd{cs=5}";
			id_WorkspaceRoot = @"http://schemas.autodesk.com/cui/CustomizationSchema.xsd{wsr=#http://schemas.autodesk.com/cui/CustomizationSchema.xsd}WorkspaceRoot";
			id_MenuGroup = @"http://schemas.autodesk.com/cui/CustomizationSchema.xsd{mgrp=#http://schemas.autodesk.com/cui/CustomizationSchema.xsd}MenuGroup";
			id_AcceleratorRoot = @"http://schemas.autodesk.com/cui/CustomizationSchema.xsd{agrp=#http://schemas.autodesk.com/cui/CustomizationSchema.xsd}AcceleratorRoot";
			id_OverrideRoot = @"http://schemas.autodesk.com/cui/CustomizationSchema.xsd{agrp=#http://schemas.autodesk.com/cui/CustomizationSchema.xsd}OverrideRoot";
			id_MouseButtonRoot = @"http://schemas.autodesk.com/cui/CustomizationSchema.xsd{agrp=#http://schemas.autodesk.com/cui/CustomizationSchema.xsd}MouseButtonRoot";
			id_PopMenuRoot = @"http://schemas.autodesk.com/cui/CustomizationSchema.xsd{pop=#http://schemas.autodesk.com/cui/CustomizationSchema.xsd}PopMenuRoot";
			id_ContextPopMenuRoot = @"http://schemas.autodesk.com/cui/CustomizationSchema.xsd{capop=#http://schemas.autodesk.com/cui/CustomizationSchema.xsd}ContextPopMenuRoot";
			id_ToolbarRoot = @"http://schemas.autodesk.com/cui/CustomizationSchema.xsd{tbar=#http://schemas.autodesk.com/cui/CustomizationSchema.xsd}ToolbarRoot";
			id_DoubleClickRoot = @"http://schemas.autodesk.com/cui/CustomizationSchema.xsd{dblclk=#http://schemas.autodesk.com/cui/CustomizationSchema.xsd}DoubleClickRoot";
			id_QuickPropertiesRoot = @"http://schemas.autodesk.com/cui/CustomizationSchema.xsd{qp=#http://schemas.autodesk.com/cui/CustomizationSchema.xsd}QuickPropertiesRoot";
			id_RolloverTooltipRoot = @"http://schemas.autodesk.com/cui/CustomizationSchema.xsd{rot=#http://schemas.autodesk.com/cui/CustomizationSchema.xsd}RolloverTooltipRoot";
			id_RibbonRoot = @"http://schemas.autodesk.com/cui/CustomizationSchema.xsd{ribbon=#http://schemas.autodesk.com/cui/CustomizationSchema.xsd}RibbonRoot";
			id_QuickAccessToolbarRoot = @"http://schemas.autodesk.com/cui/CustomizationSchema.xsd{quicktoolbar=#http://schemas.autodesk.com/cui/CustomizationSchema.xsd}QuickAccessToolbarRoot";
			id_ToolPanelRoot = @"http://schemas.autodesk.com/cui/CustomizationSchema.xsd{ribbon=#http://schemas.autodesk.com/cui/CustomizationSchema.xsd}ToolPanelRoot";
			id_PanelSetRoot = @"http://schemas.autodesk.com/cui/CustomizationSchema.xsd{ribbon=#http://schemas.autodesk.com/cui/CustomizationSchema.xsd}PanelsetRoot";
			id_ScreenMenuRoot = @"http://schemas.autodesk.com/cui/CustomizationSchema.xsd{sm=#http://schemas.autodesk.com/cui/CustomizationSchema.xsd}ScreenMenuRoot";
			id_ImageMenuRoot = @"http://schemas.autodesk.com/cui/CustomizationSchema.xsd{im=#http://schemas.autodesk.com/cui/CustomizationSchema.xsd}ImageMenuRoot";
			id_TabletMenuRoot = @"http://schemas.autodesk.com/cui/CustomizationSchema.xsd{tm=#http://schemas.autodesk.com/cui/CustomizationSchema.xsd}TabletMenuRoot";
			id_DigitizerButtonRoot = @"http://schemas.autodesk.com/cui/CustomizationSchema.xsd{dgts=#http://schemas.autodesk.com/cui/CustomizationSchema.xsd}DigitizerButtonRoot";
			id_LSPFiles = @"http://schemas.autodesk.com/cui/CustomizationSchema.xsd{lsp=#http://schemas.autodesk.com/cui/CustomizationSchema.xsd}LSPFiles";
		}

		protected override object Deserialize(XmlSerializationReader reader)
		{
			try
			{
				CustomizationSection.IsParsing = true;

				((CuiSerializationReader)reader).Read_GenericRootElementHandler(_cs);
			}
			finally
			{
				CustomizationSection.IsParsing = false;
			}

			return _cs;
		}

		protected override XmlSerializationReader CreateReader()
		{
			return new CuiSerializationReader();
		}

		protected override void Serialize(object o, XmlSerializationWriter writer)
		{
			((CuiSerializationWriter)writer).Write_GenericRootElement(o, MenuPackageSerialization ? RootElementName : null);
		}

		protected override XmlSerializationWriter CreateWriter()
		{
			return new CuiSerializationWriter(MenuPackageSerialization);
		}
	}
}
