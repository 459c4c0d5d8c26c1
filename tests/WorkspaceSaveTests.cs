/*
 * Drives the call sequence a host uses to save a workspace layout. It starts the config root,
 * updates the workspace, then its toolbar, pop menu and dockable window entries, adds config
 * fragments and completes. The tests check that each argument lands on the matching property, that
 * the layout survives SaveAs and reload, that a second run updates entries instead of duplicating
 * them, that unknown names yield null, and that toolbars of a loaded partial can be placed. A
 * separate test covers renaming and deleting workspace configs by name.
 */
using System.Collections.Specialized;
using Xunit;
using Autodesk.AutoCAD.Customization;

namespace Customization.Tests
{
	public class WorkspaceSaveTests
	{
		/// <summary>
		/// Every step must report success. The parameter x becomes the toolbar's X value, so a
		/// second run can be told from the first.
		/// </summary>
		private static Workspace SaveLayout(CustomizationSection cs, int x)
		{
			Assert.True(cs.startWorkspaceConfigRoot());
			Workspace ws = cs.UpdateWorkspace("Drafting", "DR", "Menu", "r", "l", "t", "b", "custom", "pal", "note");
			// The toolbar is named "TB_DRAW", the string in the collection given to the Toolbar
			// below, not its name "Draw".
			Assert.NotNull(cs.UpdateWSToolbar("Drafting", "TB_DRAW", "d", x, 20, 300, 40, 1, 2, 3));
			Assert.NotNull(cs.UpdateWSPop("Drafting", "File", "data", 90));
			Assert.NotNull(cs.UpdateESW("Props", "{CLSID}", 1, "n", "k", "br", "cd", 2005, "0,0,9,9", 0, 1, 2, 3, 4, 5, 6, 7, "top", "bottom", "scene", 8));
			Assert.True(cs.UpdateWorkspaceConfig("<A/>", true, false));
			Assert.True(cs.UpdateWorkspaceConfig("<B/>", false, false));
			Assert.True(cs.UpdateWorkspaceComplete());
			return ws;
		}

		[Fact]
		public void TheHostsSaveSequenceWritesTheLayoutIntoTheWorkspace()
		{
			var cs = new CustomizationSection();
			// The toolbar and menu must already exist in the section, because the update calls
			// resolve names against it. Unknown names give null.
			var tb = new Toolbar("Draw", "", "", new StringCollection { "TB_DRAW" }, true, ToolbarOrient.Floating, 0, 0, 0, cs.MenuGroup);
			var pop = new PopMenu("File", null, "F", cs.MenuGroup);
			Workspace ws = SaveLayout(cs, 10);
			Assert.Same(ws, Assert.Single(cs.Workspaces));
			Assert.True(cs.WorkspacesAreModified);
			Assert.Equal(new[] { "DR", "Menu", "r", "l", "t", "b", "custom", "pal", "note" },
				new[] { ws.ShortName, ws.Menu, ws.RightMRU, ws.LeftMRU, ws.TopMRU, ws.BottomMRU, ws.CustomData, ws.Palettes, ws.Note });
			var wst = (WorkspaceToolbar)Assert.Single(ws.WorkspaceToolbars);
			Assert.Equal(tb.ElementID, wst.RefID);
			Assert.Same(wst, cs.LookupElement(wst.ElementID));
			Assert.Equal(new[] { 10, 20, 300, 40, 1, 2, 3 }, new[] { wst.XVal, wst.YVal, wst.Width, wst.Height, wst.DockState, wst.WideDocked, wst.TextRows });
			var wsp = (WorkspacePopMenu)Assert.Single(ws.WorkspacePopMenus);
			Assert.Equal(pop.ElementID, wsp.RefID);
			Assert.Equal(90, wsp.Rotation);
			var dw = (WorkspaceDockableWindow)Assert.Single(ws.DockableWindows);
			// Of the ints 0 to 7 passed after "0,0,9,9", ShowState takes 5 and ShowStateHigh takes
			// 2. WinState takes the trailing 8.
			Assert.Equal(new[] { 5, 2, 8 }, new[] { dw.ShowState, dw.ShowStateHigh, dw.WinState });
			Assert.Equal("scene", dw.SceneMode);
			var config = Assert.Single(cs.Workspaces.WorkspaceConfigurations.Sections);
			// The configuration is named after the workspace.
			Assert.Equal("Drafting", config.Name);
			Assert.Equal("<B/><A/>", config.Data);
			Assert.Same(config, cs.LookupElement(config.ElementID));

			cs.SaveAs(System.IO.Path.Combine(FileTests.NewFolder(), "layout.cui"));
			var back = new CustomizationSection(cs.CUIFileName);
			var backWs = (Workspace)Assert.Single(back.Workspaces);
			Assert.Equal(10, ((WorkspaceToolbar)backWs.WorkspaceToolbars[0]).XVal);
			Assert.Equal(5, ((WorkspaceDockableWindow)backWs.DockableWindows[0]).ShowState);
			Assert.Equal("<B/><A/>", back.Workspaces.WorkspaceConfigurations.Sections[0].Data);
			// After reload, the configuration's parent is the header section.
			Assert.Same(back.HeaderSection, back.Workspaces.WorkspaceConfigurations.Sections[0].Parent);
			string backConfig = back.Workspaces.WorkspaceConfigurations.Sections[0].ElementID;
			// Deleting a configuration also removes its ID from the element lookup.
			back.deleteWorkspaceConfig("Drafting");
			Assert.Null(back.LookupElement(backConfig));

			// Saved again: the workspace, its entries and its configuration are updated, not duplicated.
			Assert.Same(ws, SaveLayout(cs, 50));
			Assert.Single(cs.Workspaces);
			Assert.Equal(50, ((WorkspaceToolbar)Assert.Single(ws.WorkspaceToolbars)).XVal);
			Assert.Single(ws.WorkspacePopMenus);
			Assert.Single(ws.DockableWindows);
			Assert.Equal("<B/><A/>", Assert.Single(cs.Workspaces.WorkspaceConfigurations.Sections).Data);
			// The first run's configuration ID no longer resolves, so the second run replaced that
			// element rather than editing it.
			Assert.Null(cs.LookupElement(config.ElementID));

			// A toolbar or menu that the section does not hold, or an unknown workspace, gives nothing.
			Assert.Null(cs.UpdateWSToolbar("Drafting", "Missing", "d", 0, 0, 0, 0, 0, 0, 0));
			Assert.Null(cs.UpdateWSPop("Drafting", "Missing", "d", 0));
			Assert.Null(cs.UpdateWSToolbar("Other", "Draw", "d", 0, 0, 0, 0, 0, 0, 0));
			// The failed calls left the toolbar list unchanged.
			Assert.Single(ws.WorkspaceToolbars);

			// A loaded partial's toolbar: its entry keeps the position and names the partial's menu group.
			var part = new CustomizationSection();
			part.MenuGroup.Name = "PART";
			var partTb = new Toolbar("Valves", part.MenuGroup);
			// The partial is loaded without merging workspaces, so "Valves" can be found only
			// through the section's partials.
			Assert.True(cs.AddPartialMenu_NoWorkspaceMerge(part));
			Assert.Equal(partTb.ElementID, cs.UpdateWSToolbar("Drafting", "Valves", "d", 70, 0, 0, 0, 0, 0, 0).RefID);
			// Save writes back to the path set by SaveAs. On reload the partial's entry sits at
			// index 1, after the TB_DRAW entry.
			Assert.True(cs.Save());
			var entry = (WorkspaceToolbar)((Workspace)new CustomizationSection(cs.CUIFileName).Workspaces[0]).WorkspaceToolbars[1];
			Assert.Equal((partTb.ElementID, 70, "PART"), (entry.RefID, entry.XVal, entry.MenuGroup));
		}

		/// <summary>
		/// Name matching is case-insensitive ("one" finds "One"). Unknown names are silently
		/// ignored, and a rename marks the header section as modified.
		/// </summary>
		[Fact]
		public void WorkspaceConfigsAreRenamedAndDeletedByName()
		{
			var cs = new CustomizationSection();
			var sections = cs.Workspaces.WorkspaceConfigurations.Sections;
			sections.Add(new WorkspaceConfig("One", "1"));
			sections.Add(new WorkspaceConfig("Two", "2"));
			cs.renameWorkspaceConfig("one", "Three");
			Assert.Equal(new[] { "Three", "Two" }, sections.ConvertAll(c => c.Name));
			Assert.True(cs.HeaderSectionIsModified);
			cs.deleteWorkspaceConfig("THREE");
			cs.deleteWorkspaceConfig("Missing");
			cs.renameWorkspaceConfig("Missing", "Four");
			Assert.Equal("2", Assert.Single(sections).Data);
		}
	}
}
