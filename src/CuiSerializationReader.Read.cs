using System;
using System.Collections.ObjectModel;

namespace Autodesk.AutoCAD.Customization
{
	internal partial class CuiSerializationReader
	{
		/// <summary>The ribbon items read so far.</summary>
		private Collection<RibbonItem> mRibbonControlItems;

		protected override void InitIDs()
		{
			throw new NotImplementedException("issue 3: Open and save .cui files");
		}

		/// <summary>Reads the whole CustSection into the section.</summary>
		internal void Read_GenericRootElementHandler(CustomizationSection cs)
		{
			throw new NotImplementedException("issue 3: Open and save .cui files");
		}
	}
}
