using System;
using System.IO;

namespace Autodesk.AutoCAD.Customization
{
	internal partial class CustWrap
	{
		/// <summary>Writes the section to the new file, which becomes CUIFileName.</summary>
		internal bool SaveAs(string newFileName)
		{
			_cs.CUIFileNameInternal = Path.GetFullPath(newFileName);
			return _cs.Save(true);
		}
	}
}
