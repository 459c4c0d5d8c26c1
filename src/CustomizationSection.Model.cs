using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Autodesk.AutoCAD.Customization
{
	public partial class CustomizationSection
	{
		/// <summary>
		/// Sets the library's version numbers, the version of the files it writes, and the file
		/// extensions; once, until ResetVersion.
		/// </summary>
		internal static void SetVersion()
		{
			if (_versionSet)
				return;
			Version version = typeof(CustomizationSection).Assembly.GetName().Version;
			_currentMajorVersion = version.Major;
			_currentMinorVersion = version.Minor;
			CUIFileMajorVersion = 0;
			CUIFileMinorVersion = 3;
			CUIFileIncrementalVersion = 2;
			EXTENSION_TEMPLATE = ".mnu";
			EXTENSION_SOURCE = ".mns";
			EXTENSION_COMPILED = ".mnc";
			EXTENSION_RESOURCE = ".mnr";
			EXTENSION_XML = ".cui";
			EXTENSION_OPC = ".cuix";
			EXTENSION_BACKUP = ".bak";
			EXTENSION_BAK = ".bak";
			_versionSet = true;
		}

		/// <summary>
		/// Undoes SetVersion: the library forgets its versions, extensions and host services.
		/// </summary>
		internal static void ResetVersion()
		{
			_versionSet = false;
			_currentMajorVersion = _currentMinorVersion = 0;
			CUIFileMajorVersion = CUIFileMinorVersion = CUIFileIncrementalVersion = 0;
			EXTENSION_TEMPLATE = EXTENSION_SOURCE = EXTENSION_COMPILED = EXTENSION_RESOURCE = null;
			EXTENSION_XML = EXTENSION_OPC = EXTENSION_BACKUP = EXTENSION_BAK = null;
			_hostServices = null;
		}

		/// <summary>
		/// True when the library runs without a host (a build environment): no host services
		/// were handed in.
		/// </summary>
		internal static bool IsBldEnv()
		{
			return _hostServices == null;
		}

		/// <summary>Tells the listener, if any, that the section changed.</summary>
		internal void FireModifiedEvent()
		{
			if (_eventHandler != null)
				_eventHandler(this, EventArgs.Empty);
		}

		/// <summary>The listener that FireModifiedEvent tells.</summary>
		internal event EventHandler Modified
		{
			add { _eventHandler += value; }
			remove { _eventHandler -= value; }
		}

		internal override IEnumerable Children()
		{
			if (_header != null)
				yield return _header;
			if (_menuGroup != null)
				yield return _menuGroup;
		}

		internal override IList CollectionFor(ElementBase child)
		{
			return child is Workspace && _header != null ? _header.Workspaces : null;
		}

		/// <summary>
		/// Writes the section to CUIFileName; false for a plain save (saveAs false) of a read-only
		/// section, which leaves the file as it was, and for a section without a file name. A written
		/// section is no longer modified.
		/// </summary>
		internal bool Save(bool saveAs)
		{
			if ((ReadOnly && !saveAs) || _fileName == null)
				return false;
			mImpl.Write(_fileName);
			_headerSectionIsModified = _workspacesAreModified = false;
			_menuGroup.IsModified = false;
			return true;
		}

		/// <summary>The file that the section is saved to; SaveAs sets it.</summary>
		internal string CUIFileNameInternal
		{
			set { _fileName = value; }
		}

		/// <summary>
		/// Opens the file: as named, else (useSearchPaths) in searchPath or searchPaths; reads it with
		/// the items to skip left out (and the menu group, asTemplate), then post-processes and
		/// registers every element.
		/// </summary>
		private void ConstructorGuts(string fileName, string searchPath, string[] searchPaths, string[] itemsToSkip, bool asTemplate, bool readOnly, bool useSearchPaths)
		{
			SetVersion();
			mImpl = new CustWrap(this);
			_header = new HeaderSection(this);
			_menuGroup = new MenuGroup(this);
			_fileVersion = new FileVersion(CUIFileMajorVersion, CUIFileMinorVersion, CUIFileIncrementalVersion, IsBldEnv() ? 0 : 1);
			string found = fileName;
			if (!File.Exists(found) && useSearchPaths)
				found = new[] { searchPath }.Concat(searchPaths ?? new string[0]).Where(folder => folder != null)
					.Select(folder => Path.Combine(folder, Path.GetFileName(fileName))).FirstOrDefault(File.Exists);
			if (found == null || !File.Exists(found))
				throw new FileNotFoundException("The customization file " + fileName + " was not found.", fileName);
			string fullFileName = Path.GetFullPath(found);
			Autodesk.AutoCAD.Diagnostics.PERF_PROVIDER_AUTOCAD.EventWriteStartCustomizationSectionConstructorGuts(fullFileName, string.Empty);
			CUIParser.itemsToSkip = new HashSet<string>(itemsToSkip ?? new string[0]);
			if (asTemplate)
				CUIParser.itemsToSkip.UnionWith(new[] { "MenuGroup", "RibbonRoot" });
			try
			{
				mImpl.Read(fullFileName);
			}
			finally
			{
				CUIParser.itemsToSkip.Clear();
			}
			_header.PostProcessTree(this);
			_menuGroup.PostProcessTree(this);
			_fileName = _originalFilename = fullFileName;
			ReadOnly_Internal = readOnly;
			Autodesk.AutoCAD.Diagnostics.PERF_PROVIDER_AUTOCAD.EventWriteEndCustomizationSectionConstructorGuts(fullFileName, string.Empty);
		}
	}
}
