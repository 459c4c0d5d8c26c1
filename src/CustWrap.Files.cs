using System;

namespace Autodesk.AutoCAD.Customization
{
	internal partial class CustWrap
	{
		/// <summary>Writes the section to the new file, which becomes CUIFileName.</summary>
		internal bool SaveAs(string newFileName)
		{
			throw new NotImplementedException("issue 3: Open and save .cui files");
		}

	}
}
