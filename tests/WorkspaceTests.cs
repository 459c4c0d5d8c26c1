/*
 * Exercises workspace management on a section named "MAIN" with two workspaces, using a second
 * section "PART" as the source of toolbars, menus, quick access toolbars and ribbon items. The
 * tests cover finding, renaming and deleting workspaces, per-workspace references that are added
 * only once, add and remove across all workspaces, ribbon tab merging, and bulk adding of another
 * section's items. The modified flag is cleared through reflection, so each assertion sees only
 * the change under test.
 */
using System.Reflection;
using Xunit;
using Autodesk.AutoCAD.Customization;

namespace Customization.Tests
{
	public class WorkspaceTests
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so every test starts from fresh sections and
		/// workspaces.
		/// </summary>
		readonly CustomizationSection cs = new CustomizationSection(), other = new CustomizationSection();
		readonly Workspace one, two;

		public WorkspaceTests()
		{
			cs.MenuGroup.Name = "MAIN";
			other.MenuGroup.Name = "PART";
			one = new Workspace(cs) { Name = "One" };
			two = new Workspace(cs) { Name = "Two" };
			// Creating the workspaces sets the modified flag, so it is cleared before any test
			// runs.
			Unmark();
		}

		void Unmark()
		{
			// The private field name must match exactly. Otherwise GetField returns null and
			// SetValue throws.
			typeof(CustomizationSection).GetField("_workspacesAreModified", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(cs, false);
		}

		[Fact]
		public void WorkspacesAreFoundRenamedAndDeleted()
		{
			Assert.Same(one, cs.getWorkspace(one.ElementID));
			// Unknown names change nothing and leave the flag clear.
			cs.renameWorkspace("NOTHERE", "X");
			cs.deleteWorkspace("NOTHERE");
			Assert.False(cs.WorkspacesAreModified);
			cs.deleteWorkspace("Two");
			Assert.Null(cs.getWorkspace(two.ElementID));
			Assert.Same(one, Assert.Single(cs.Workspaces));
			Assert.True(cs.WorkspacesAreModified);
			Unmark();
			// The name lookup is case-insensitive.
			cs.renameWorkspace("one", "First");
			Assert.Equal("First", one.Name);
			Assert.True(cs.WorkspacesAreModified);
		}

		[Fact]
		public void ToolbarMenuAndQuickAccessReferencesAreMadeOncePerWorkspace()
		{
			var tb = new Toolbar("T", other.MenuGroup);
			var pm = new PopMenu("P", null, null, other.MenuGroup);
			var qat = new QuickAccessToolbar("Q", other.MenuGroup);
			// The entry takes the menu group of the section passed in ("PART"), not the owning
			// section's "MAIN".
			var wt = cs.CreateWSToolbar(one, tb, other);
			wt.Data = "d";
			Assert.True(cs.WorkspacesAreModified);
			Assert.Equal(("PART", tb.ElementID), (wt.MenuGroup, wt.RefID));
			// A null data argument matches any entry. A given value must equal the entry's Data,
			// which is set to "d" above.
			Assert.Same(wt, cs.FindWSToolbar(one, tb, null));
			Assert.Same(wt, cs.FindWSToolbar(one, tb, "d"));
			Assert.Null(cs.FindWSToolbar(one, tb, "x"));
			Assert.Null(cs.FindWSToolbar(two, tb, null));
			var wp = cs.CreateWSPop(one, pm, "ctx");
			Assert.Equal("PART", wp.MenuGroup);
			Assert.Same(wp, cs.FindWSPop(one, pm, "ctx"));
			Assert.Null(cs.FindWSPop(one, pm, "x"));
			var wq = cs.CreateWSQuickAccessToolbar(one, qat, other);
			Assert.Same(wq, cs.FindWSQuickAccessToolbar(one, qat, null));
			Assert.Null(cs.FindWSQuickAccessToolbar(two, qat, null));
			// Running twice shows that adding is idempotent. Workspace one already has each entry
			// from the Create calls and still ends up with one of each.
			for (int i = 0; i < 2; i++)
			{
				cs.AddWSToolbarToAllWorkspaces(tb, other);
				cs.AddWSPopToAllWorkspaces(pm, other);
				cs.AddWSQuickAccessToolbarToAllWorkspaces(qat, other);
			}
			foreach (var ws in new[] { one, two })
			{
				Assert.Equal("PART", ((WorkspaceToolbar)Assert.Single(ws.WorkspaceToolbars)).MenuGroup);
				Assert.Single(ws.WorkspacePopMenus);
				Assert.Single(ws.WorkspaceQuickAccessToolbars);
			}
			// A second removal of references that are already gone is not an error.
			for (int i = 0; i < 2; i++)
			{
				cs.RemoveWSToolbarFromAllWorkspaces(tb, other);
				cs.RemoveWSPopFromAllWorkspaces(pm, other);
			}
			Assert.Empty(one.WorkspaceToolbars);
			Assert.Empty(two.WorkspacePopMenus);
			cs.CreateWSPop(one, pm, "a");
			cs.CreateWSPop(one, pm, "b");
			// Removal clears every entry for the menu, including two that differ only in data.
			cs.RemoveWSPopFromAllWorkspaces(pm, other);
			Assert.Empty(one.WorkspacePopMenus);
			cs.SaveAs(System.IO.Path.Combine(FileTests.NewFolder(), "ws.cui"));
			var back = (Workspace)new CustomizationSection(cs.CUIFileName).Workspaces[1];
			// Quick access toolbars were never removed, so after reload Two still holds one.
			Assert.Equal(("Two", 0, 0, 1), (back.Name, back.WorkspaceToolbars.Count, back.WorkspacePopMenus.Count, back.WorkspaceQuickAccessToolbars.Count));
		}

		[Fact]
		public void TabsAreMergedAddedAndRemoved()
		{
			var rr = cs.MenuGroup.RibbonRoot;
			var tab = new RibbonTabSource("Home", rr);
			new RibbonPanelSourceReference(tab).RefID = new RibbonPanelSource("P1", rr).ElementID;
			// Until the tab is in the workspace, find and merge give null and remove gives false,
			// and none of them set the flag.
			Assert.Null(cs.FindWSTab(one, tab, null));
			Assert.Null(cs.MergeWSTab(one, tab));
			Assert.False(cs.RemoveTabFromWorkspace(one, tab));
			Assert.False(cs.WorkspacesAreModified);

			Assert.Single(cs.MergeOrAddTabToWorkspace(one, tab));
			var wt = cs.FindWSTab(one, tab, null);
			Assert.Equal("MAIN", wt.MenuGroup);
			Assert.True(cs.WorkspacesAreModified);
			var p2 = new RibbonPanelSource("P2", rr);
			new RibbonPanelSourceReference(tab).RefID = p2.ElementID;
			// Merging returns only the newly added panel reference, P2.
			Assert.Equal(p2.ElementID, ((WSRibbonPanelSourceReference)Assert.Single(cs.MergeWSTab(one, tab))).RefID);
			Assert.Empty(cs.MergeOrAddTabToWorkspace(one, tab));
			Assert.Single(one.WorkspaceRibbonRoot.WorkspaceRibbonTabs);

			wt.Show = "false";
			// Passing wt as a template copies its Show value and both panel references.
			var copy = cs.CreateWSTab(two, tab, null, wt);
			Assert.Equal("false", copy.Show);
			Assert.Equal(2, copy.WorkspaceRibbonPanels.Count);
			Assert.True(cs.RemoveTabFromWorkspace(one, tab));
			Assert.Empty(one.WorkspaceRibbonRoot.WorkspaceRibbonTabs);
			// The copy belongs to workspace two, so removing it from one leaves two unchanged.
			cs.RemoveWSTab(one, copy);
			Assert.Single(two.WorkspaceRibbonRoot.WorkspaceRibbonTabs);
			cs.RemoveWSTab(two, copy);
			Assert.Empty(two.WorkspaceRibbonRoot.WorkspaceRibbonTabs);
		}

		[Fact]
		public void AnotherSectionsToolbarsMenusAndPanelsJoinEveryWorkspace()
		{
			var mg = other.MenuGroup;
			var tb = new Toolbar("T", mg);
			var pm = new PopMenu("P", null, null, mg);
			// The shortcut menu is expected to be skipped: each workspace gets only pm.
			new PopMenu("Context", null, null, mg).IsShortcutMenu = true;
			var tab = new RibbonTabSource("Tab", mg.RibbonRoot);
			new RibbonPanelSourceReference(tab).RefID = new RibbonPanelSource("Panel", mg.RibbonRoot).ElementID;
			cs.addToolbarsMenusAndPanelsToWorkspace(other);
			// The second call adds nothing, so each workspace keeps single entries.
			cs.addToolbarsMenusAndPanelsToWorkspace(other);
			foreach (var ws in new[] { one, two })
			{
				Assert.Equal(tb.ElementID, ((WorkspaceToolbar)Assert.Single(ws.WorkspaceToolbars)).RefID);
				Assert.Equal(pm.ElementID, ((WorkspacePopMenu)Assert.Single(ws.WorkspacePopMenus)).RefID);
				var wt = (WSRibbonTabSourceReference)Assert.Single(ws.WorkspaceRibbonRoot.WorkspaceRibbonTabs);
				Assert.Equal(("PART", tab.ElementID), (wt.MenuGroup, wt.RefID));
				Assert.Single(wt.WorkspaceRibbonPanels);
			}
			Assert.True(cs.WorkspacesAreModified);
		}
	}
}
