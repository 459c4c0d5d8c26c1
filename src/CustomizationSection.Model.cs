using System;
using System.Collections;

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

		/// <summary>True once SetVersion has run.</summary>
		internal static bool IsVersionSet
		{
			get { return _versionSet; }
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
		/// Writes the section to CUIFileName; false for a read-only section.
		/// </summary>
		internal bool Save(bool force)
		{
			throw new NotImplementedException("issue 3: Open and save .cui files");
		}

		private void ConstructorGuts(string fileName, string searchPath, string[] searchPaths, string[] itemsToSkip, bool asTemplate, bool readOnly, bool useSearchPaths)
		{
			throw new NotImplementedException("issue 3: Open and save .cui files");
		}
	}
}
