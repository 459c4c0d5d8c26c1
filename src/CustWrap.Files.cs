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

		/// <summary>The section whose partial file this one is.</summary>
		internal CustWrap ParentCUI
		{
			get { return _parentCui; }
			set { _parentCui = value; }
		}

		internal bool AddPartialMenu(CustWrap partialCui, bool mergeWorkspaces)
		{
			throw new NotImplementedException("issue 6: Partial customization files");
		}

		internal bool AddPartialMenu(string name)
		{
			throw new NotImplementedException("issue 6: Partial customization files");
		}

		internal bool RemovePartialMenu(CustWrap partialCui)
		{
			throw new NotImplementedException("issue 6: Partial customization files");
		}

		internal bool RemovePartialMenu(string name, string searchPath)
		{
			throw new NotImplementedException("issue 6: Partial customization files");
		}

		internal bool ReplacePartialMenuName(string uidNameOld, string uidNameNew)
		{
			throw new NotImplementedException("issue 6: Partial customization files");
		}
	}
}
