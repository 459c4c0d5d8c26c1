using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Autodesk.AutoCAD.Customization
{
	internal partial class CustWrap
	{
		/// <summary>The partial files loaded into this section, with the names they are listed under.</summary>
		private readonly Dictionary<CustWrap, string> _partials = new Dictionary<CustWrap, string>();

		/// <summary>The section whose partial file this one is.</summary>
		internal CustWrap ParentCUI
		{
			get { return _parentCui; }
			set { _parentCui = value; }
		}

		/// <summary>The file list of the header's common items, made when the section has none.</summary>
		private PartialCuiFileCollection PartialFiles
		{
			get
			{
				CommonConfiguration config = _cs.HeaderSection.CommonConfiguration;
				if (config.CommonItems == null)
					config.CommonItems = new CommonItems(config);
				return config.CommonItems.PartialCuiFiles;
			}
		}

		/// <summary>
		/// Opens the named file (as named, else beside this section's file) and adds it as a partial
		/// file; false when the file is missing or already loaded.
		/// </summary>
		internal bool AddPartialMenu(string name)
		{
			if (_partials.ContainsValue(name))
				return false;
			string path = name;
			if (!File.Exists(path) && _cs.CUIFileName != null)
				path = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(_cs.CUIFileName)), name);
			if (!File.Exists(path))
				return false;
			return AddPartialMenu(new CustomizationSection(path).CUI, true, name);
		}

		/// <summary>
		/// Adds the loaded section as a partial file of this one, merging its workspace references
		/// into the workspaces of the same name when mergeWorkspaces is true. False when it is
		/// already loaded; DuplicateContainerException when its menu group is already loaded.
		/// </summary>
		internal bool AddPartialMenu(CustWrap partialCui, bool mergeWorkspaces)
		{
			return AddPartialMenu(partialCui, mergeWorkspaces, partialCui._cs.CUIFileName);
		}

		/// <summary>AddPartialMenu, listing the partial under that name.</summary>
		private bool AddPartialMenu(CustWrap partialCui, bool mergeWorkspaces, string listedName)
		{
			if (_partials.ContainsKey(partialCui) || (listedName != null && _partials.ContainsValue(listedName)))
				return false;
			string group = partialCui.MenuGroupName;
			if (FindLoaded(c => string.Equals(c.MenuGroupName, group, StringComparison.OrdinalIgnoreCase)) != null)
				throw new DuplicateContainerException();
			_partials.Add(partialCui, listedName);
			partialCui.ParentCUI = this;
			if (listedName != null && !PartialFiles.Contains(listedName))
			{
				PartialFiles.Add(listedName);
				PartialFiles.Owner.SetIsModified();
			}
			if (mergeWorkspaces)
				MergeWorkspaces(partialCui);
			_cs.SetMNRRebuildRequired();
			return true;
		}

		/// <summary>This section or a loaded partial that matches; null when none does.</summary>
		private CustWrap FindLoaded(Predicate<CustWrap> match)
		{
			if (match(this))
				return this;
			foreach (CustWrap partial in _partials.Keys)
				if (match(partial))
					return partial;
			return null;
		}

		/// <summary>
		/// Copies the workspace references of the partial's workspaces into this section's
		/// workspaces of the same name, where they are not yet.
		/// </summary>
		private void MergeWorkspaces(CustWrap partial)
		{
			foreach (Workspace pws in partial._cs.Workspaces)
			{
				Workspace ws = WorkspaceNamed(pws.Name);
				if (ws == null)
					continue;
				foreach (WorkspaceToolbar r in pws.WorkspaceToolbars)
					if (!HasReference(ws.WorkspaceToolbars, r))
						CopyValues(r, new WorkspaceToolbar(ws, r.RefID, r.MenuGroup));
				foreach (WorkspacePopMenu r in pws.WorkspacePopMenus)
					if (!HasReference(ws.WorkspacePopMenus, r))
						CopyValues(r, new WorkspacePopMenu(ws, r.RefID, r.MenuGroup));
				foreach (WorkspaceQuickAccessToolbar r in pws.WorkspaceQuickAccessToolbars)
					if (!HasReference(ws.WorkspaceQuickAccessToolbars, r))
						CopyValues(r, new WorkspaceQuickAccessToolbar(ws, r.RefID, r.MenuGroup));
				foreach (WSRibbonTabSourceReference r in pws.WorkspaceRibbonRoot.WorkspaceRibbonTabs)
				{
					if (HasReference(ws.WorkspaceRibbonRoot.WorkspaceRibbonTabs, r))
						continue;
					var tab = new WSRibbonTabSourceReference(ws.WorkspaceRibbonRoot, r.RefID, r.MenuGroup);
					CopyValues(r, tab);
					foreach (WSRibbonPanelSourceReference p in r.WorkspaceRibbonPanels)
						CopyValues(p, new WSRibbonPanelSourceReference(tab, p.RefID, p.MenuGroup));
				}
			}
		}

		private static bool HasReference(IEnumerable references, CustomizationElement reference)
		{
			foreach (CustomizationElement r in references)
				if (r.RefID == reference.RefID)
					return true;
			return false;
		}

		/// <summary>Copies the string and value properties of a reference, but its UID.</summary>
		private static void CopyValues(CustomizationElement from, CustomizationElement to)
		{
			foreach (PropertyInfo p in from.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				if (p.CanWrite && p.GetIndexParameters().Length == 0 && p.Name != "ElementID"
					&& (p.PropertyType == typeof(string) || p.PropertyType.IsValueType))
					p.SetValue(to, p.GetValue(from));
		}

		/// <summary>Removes the named partial file (as named, else in searchPath); false when it is not loaded.</summary>
		internal bool RemovePartialMenu(string name, string searchPath)
		{
			string beside = _cs.CUIFileName == null ? null : Path.Combine(Path.GetDirectoryName(Path.GetFullPath(_cs.CUIFileName)), name);
			CustWrap partial = FindLoaded(c => c != this && (SameFile(c._cs.CUIFileName, name) || SameFile(c._cs.CUIFileName, beside)
				|| (searchPath != null && SameFile(c._cs.CUIFileName, Path.Combine(searchPath, name)))));
			return partial != null && RemovePartialMenu(partial);
		}

		private static bool SameFile(string a, string b)
		{
			return a != null && b != null && string.Equals(Path.GetFullPath(a), Path.GetFullPath(b), StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Undoes AddPartialMenu: the partial leaves the file list, and the workspace references
		/// that name its menu group leave the workspaces. False when it is not loaded.
		/// </summary>
		internal bool RemovePartialMenu(CustWrap partialCui)
		{
			string listedName;
			if (!_partials.Remove(partialCui, out listedName))
				return false;
			partialCui.ParentCUI = null;
			PartialFiles.Remove(listedName);
			PartialFiles.Owner.SetIsModified();
			string group = partialCui.MenuGroupName;
			foreach (Workspace ws in _cs.Workspaces)
				foreach (IList references in new IList[] { ws.WorkspaceToolbars, ws.WorkspacePopMenus, ws.WorkspaceQuickAccessToolbars, ws.WorkspaceRibbonRoot.WorkspaceRibbonTabs })
					for (int i = references.Count - 1; i >= 0; i--)
						if (string.Equals(GroupOf(references[i]), group, StringComparison.OrdinalIgnoreCase))
							references.RemoveAt(i);
			_cs.SetMNRRebuildRequired();
			return true;
		}

		/// <summary>The menu group that a workspace reference names.</summary>
		private static string GroupOf(object reference)
		{
			if (reference is WorkspaceToolbar) return ((WorkspaceToolbar)reference).MenuGroup;
			if (reference is WorkspacePopMenu) return ((WorkspacePopMenu)reference).MenuGroup;
			if (reference is WorkspaceQuickAccessToolbar) return ((WorkspaceQuickAccessToolbar)reference).MenuGroup;
			return ((WSRibbonTabSourceReference)reference).MenuGroup;
		}

		/// <summary>
		/// In memory only: the references of the loaded partials that name uidNameOld name
		/// uidNameNew. False when none does.
		/// </summary>
		internal bool ReplacePartialMenuName(string uidNameOld, string uidNameNew)
		{
			bool replaced = false;
			foreach (CustWrap partial in _partials.Keys)
				foreach (ElementBase e in partial._cs.Descendants())
				{
					var r = e as CustomizationElement;
					if (r != null && r.RefID == uidNameOld)
					{
						r.RefID = uidNameNew;
						replaced = true;
					}
				}
			return replaced;
		}
	}
}
