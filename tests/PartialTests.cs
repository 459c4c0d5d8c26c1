/*
 * Tests for attaching partial customization files to a main section, either by file name with
 * workspace merging or as a loaded section without merging, and for removing them again. Each file
 * comes from the Save helper: a named menu group and one toolbar placed in workspace One.
 */
using System.IO;
using Xunit;
using Autodesk.AutoCAD.Customization;

namespace Customization.Tests
{
	public class PartialTests
	{
		/// <summary>Saves a section of that menu group, with a toolbar in workspace One, as name in the folder.</summary>
		private static CustomizationSection Save(string folder, string name, string group, out Toolbar tb)
		{
			var cs = new CustomizationSection();
			cs.MenuGroup.Name = group;
			tb = new Toolbar("T" + group, cs.MenuGroup);
			cs.CreateWSToolbar(new Workspace(cs) { Name = "One" }, tb, cs);
			cs.SaveAs(Path.Combine(folder, name));
			return cs;
		}

		[Fact]
		public void PartialFilesAreAddedMergedRenamedAndRemoved()
		{
			string folder = FileTests.NewFolder();
			Toolbar mainTb, partTb, dupTb;
			Save(folder, "main.cui", "MAIN", out mainTb);
			Save(folder, "part.cuix", "PART", out partTb);
			Save(folder, "dup.cui", "PART", out dupTb);
			var cs = new CustomizationSection(Path.Combine(folder, "main.cui"));
			var files = cs.HeaderSection.CommonConfiguration.CommonItems.PartialCuiFiles;
			Workspace one = (Workspace)cs.Workspaces[0];

			// The partial file is found beside the main file. Merging appends its toolbar to
			// workspace One under menu group PART, and sets the rebuild, header and workspace
			// flags.
			Assert.True(cs.AddPartialMenu("part.cuix"));
			Assert.Equal(new[] { "part.cuix" }, new[] { files.GetFileNameByIndex(0) });
			Assert.Equal(2, one.WorkspaceToolbars.Count);
			Assert.Equal("PART", ((WorkspaceToolbar)one.WorkspaceToolbars[1]).MenuGroup);
			Assert.True(cs.MNRRebuildRequired && cs.HeaderSectionIsModified && cs.WorkspacesAreModified);
			Assert.False(cs.AddPartialMenu("part.cuix"));
			Assert.False(cs.AddPartialMenu("missing.cui"));
			// The file is not yet attached, but its menu group name PART is already in use, so
			// adding it throws instead of returning false.
			Assert.Throws<DuplicateContainerException>(() => cs.AddPartialMenu("dup.cui"));
			Assert.True(cs.ReplacePartialMenuName(partTb.ElementID, "ID_Renamed"));
			Assert.False(cs.ReplacePartialMenuName("ID_Nothing", "ID_Renamed"));

			Assert.True(cs.Save());
			Assert.True(new CustomizationSection(Path.Combine(folder, "main.cui")).HeaderSection.CommonConfiguration.CommonItems.PartialCuiFiles.Contains("part.cuix"));
			var reopened = new CustomizationSection(Path.Combine(folder, "main.cui"));
			// A reopened section returns true on the same add, yet the partial list still holds a
			// single entry.
			Assert.True(reopened.AddPartialMenu("part.cuix"));
			Assert.Single(reopened.HeaderSection.CommonConfiguration.CommonItems.PartialCuiFiles);
			// Replace(new, old) swaps the name in place at index 0; the next line restores it.
			files.Replace("other.cuix", "part.cuix");
			Assert.Equal("other.cuix", files[0]);
			files.Replace("part.cuix", "other.cuix");

			// Removal drops the file entry and the workspace toolbar that the merge added; a
			// second removal returns false.
			Assert.True(cs.RemovePartialMenu("part.cuix", null));
			Assert.Empty(files);
			Assert.Single(one.WorkspaceToolbars);
			Assert.False(cs.RemovePartialMenu("part.cuix", null));
		}

		[Fact]
		public void ALoadedSectionIsAddedWithoutMergeAndRemoved()
		{
			string folder = FileTests.NewFolder();
			Toolbar tb;
			var main = Save(folder, "main.cui", "MAIN", out tb);
			var part = Save(folder, "part.cui", "PART", out tb);
			// The section becomes a child of main without any change to main's workspaces, and
			// adding it again returns false.
			Assert.True(main.AddPartialMenu_NoWorkspaceMerge(part));
			Assert.Same(main.CUI, part.CUI.ParentCUI);
			Assert.Single(((Workspace)main.Workspaces[0]).WorkspaceToolbars);
			Assert.False(main.AddPartialMenu(part));
			Assert.True(main.RemovePartialMenu(part));
			Assert.Null(part.CUI.ParentCUI);
			Assert.False(main.RemovePartialMenu(part));
			part.ParentCUI = main;
			Assert.Same(main.CUI, part.CUI.ParentCUI);
		}
	}
}
