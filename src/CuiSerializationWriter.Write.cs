using System;

namespace Autodesk.AutoCAD.Customization
{
	internal partial class CuiSerializationWriter
	{
		/// <summary>Writes the section, under rootName when one is given.</summary>
		internal void Write_GenericRootElement(object o, string rootName)
		{
			throw new NotImplementedException("issue 3: Open and save .cui files");
		}

		private void Write_RibbonPanelSource(string n, string ns, RibbonPanelSource o, bool isNullable, bool needType)
		{
			throw new NotImplementedException("issue 3: Open and save .cui files");
		}

		private void Write_RibbonButton(string n, string ns, RibbonButton o, bool isNullable, bool needType)
		{
			throw new NotImplementedException("issue 3: Open and save .cui files");
		}

		private void Write_RibbonToggleButton(string n, string ns, RibbonToggleButton o, bool isNullable, bool needType)
		{
			throw new NotImplementedException("issue 3: Open and save .cui files");
		}

		private void Write_RibbonCommandButton(string n, string ns, RibbonCommandButton o, bool isNullable, bool needType)
		{
			throw new NotImplementedException("issue 3: Open and save .cui files");
		}

		private void Write_RibbonSeparator(string n, string ns, RibbonSeparator o, bool isNullable, bool needType)
		{
			throw new NotImplementedException("issue 3: Open and save .cui files");
		}

		private void Write_RibbonGalleryControl(string n, string ns, RibbonGalleryControl o, bool isNullable, bool needType)
		{
			throw new NotImplementedException("issue 3: Open and save .cui files");
		}

		private void Write_RibbonControl(string n, string ns, RibbonControl o, bool isNullable, bool needType)
		{
			throw new NotImplementedException("issue 3: Open and save .cui files");
		}

		private void Write_RibbonRow(string n, string ns, RibbonRow o, bool isNullable, bool needType)
		{
			throw new NotImplementedException("issue 3: Open and save .cui files");
		}

		private void Write_RibbonFoldPanel(string n, string ns, RibbonFoldPanel o, bool isNullable, bool needType)
		{
			throw new NotImplementedException("issue 3: Open and save .cui files");
		}

		private void Write_RibbonRowPanel(string n, string ns, RibbonRowPanel o, bool isNullable, bool needType)
		{
			throw new NotImplementedException("issue 3: Open and save .cui files");
		}

		private void Write_RibbonDataBoundDropDown(string n, string ns, RibbonDataBoundDropDown o, bool isNullable, bool needType)
		{
			throw new NotImplementedException("issue 3: Open and save .cui files");
		}

		private void Write_RibbonSplitButton(string n, string ns, RibbonSplitButton o, bool isNullable, bool needType)
		{
			throw new NotImplementedException("issue 3: Open and save .cui files");
		}

		private void Write_RibbonPanelBreak(string n, string ns, RibbonPanelBreak o, bool isNullable, bool needType)
		{
			throw new NotImplementedException("issue 3: Open and save .cui files");
		}

		private void Write_QuickAccessToolbarStandardItem(string n, string ns, QuickAccessToolbarStandardItem o, bool isNullable, bool needType)
		{
			throw new NotImplementedException("issue 3: Open and save .cui files");
		}

		private void Write_RibbonControlBase(string n, string ns, RibbonControlBase o, bool isNullable, bool needType)
		{
			throw new NotImplementedException("issue 3: Open and save .cui files");
		}
	}
}
