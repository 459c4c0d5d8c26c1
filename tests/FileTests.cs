/*
 * Tests reading and writing customization files. It opens a file by path, by search folder and by
 * search path list, as a template, with items skipped, and read-only. It builds a model holding
 * every element kind, with distinct values set by reflection, which must come back unchanged after
 * a save and a read and must write the same text twice. It checks that edits to a hand-written
 * file survive a save. It checks the exceptions that missing, foreign and unsupported files raise,
 * which name the file or the version.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;
using Autodesk.AutoCAD.Customization;

namespace Customization.Tests
{
	public class FileTests
	{
		internal static string Data(string name)
		{
			// Test data files lie in a data folder beside the test assembly.
			return Path.Combine(AppContext.BaseDirectory, "data", name);
		}

		internal static string NewFolder()
		{
			// The folder is named with a new GUID, so each call gets a folder of its own under the
			// temp directory.
			string dir = Path.Combine(Path.GetTempPath(), "cui-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		/// <summary>Every element of the section, the workspace configuration among them.</summary>
		static List<ElementBase> Elements(CustomizationSection cs)
		{
			// The order matters: AssertSameModel pairs the two lists position by position.
			return cs.HeaderSection.Descendants().Concat(cs.Workspaces.WorkspaceConfigurations.Sections).Concat(cs.MenuGroup.Descendants()).ToList();
		}

		/// <summary>A section with every element kind, each value of each set to a value of its own.</summary>
		internal static CustomizationSection BuildFullModel()
		{
			var cs = new CustomizationSection();
			MenuGroup mg = cs.MenuGroup;
			var macro = new MenuMacro(new MacroGroup("G", true, mg), "Line", "^C^C_line", "tag", "help", MacroType.Text, "s.bmp", "l.bmp", "tip");
			var pop = new PopMenu("File", null, "F", mg);
			new PopMenuItem(macro, "Line", pop, -1);
			new PopMenuRef { Parent = pop }.AddToParent(-1);
			new PopMenu("Context", null, "C", mg).IsShortcutMenu = true;
			var tb = new Toolbar("Draw", mg);
			new ToolbarButton(tb, macro, -1);
			new ToolbarFlyout(tb, tb, true, -1);
			new ToolbarControl(tb, "Layer", -1);
			var tp = new ToolPanel("Tools", mg);
			new ToolbarButton(tp, macro, -1);
			new Panel("P", new PanelSet("Set", mg), new ToolPanelRef { ToolPanelID = tp.ElementID }, new ToolPanelRef { ToolPanelID = tp.ElementID });
			new ImageMenuItem(new ImageMenu(mg, "Img"), macro, "lib", "name", "slide", -1);
			new ScreenMenuItem(new ScreenMenu(mg, "Scr"), macro);
			new TabletMenuItem(new TabletMenu(mg), macro);
			new ButtonItem(new ButtonGroup("Mouse", false, mg), macro);
			new ButtonItem(new ButtonGroup("Digitizer", true, mg), macro);
			new MenuAccelerator(macro, "over", mg);
			new TemporaryOverride(mg, macro, macro);
			new DoubleClickAction(mg, null, "LINE", "value", macro);
			new ObjectProperty(new ObjectType(mg, null, "Line", true, true), "Color");
			var tip = new ObjectType { IsRolloverTooltip = true, Parent = mg };
			tip.AddToParent(-1);
			new ObjectProperty(tip, "Layer");
			var qat = new QuickAccessToolbar("Quick", mg);
			new RibbonCommandButton(qat, macro);
			new QuickAccessToolbarStandardItem(qat);
			var panel = new RibbonPanelSource("Panel", mg.RibbonRoot);
			var row = new RibbonRow(panel);
			new RibbonButton(row, macro);
			new RibbonToggleButton(row, macro);
			new RibbonSeparator(row);
			new RibbonGalleryControl(row);
			new RibbonControl(row);
			new RibbonDataBoundDropDown(row);
			new RibbonControlBase(row);
			new QuickAccessToolbarStandardItem(row);
			var split = new RibbonSplitButton(row);
			new RibbonCommandButton(split, macro);
			new RibbonSplitButtonCommand(split);
			new RibbonRow(new RibbonFoldPanel(new RibbonRowPanel(panel)));
			new RibbonPanelBreak(panel);
			new RibbonDialogBoxLauncher(panel);
			new RibbonPanelSourceReference(new RibbonTabSource("Home", mg.RibbonRoot));
			new RibbonTabSelector { Parent = mg.RibbonRoot }.AddToParent(-1);
			mg.LspFiles.Add("a.lsp");
			cs.HeaderSection.CommonConfiguration.CommonItems.PartialCuiFiles.Add("p.cui");
			var ws = new Workspace(cs) { Name = "WS" };
			new WorkspaceToolbar(ws, tb.ElementID, "G");
			new WorkspacePopMenu(ws, pop.ElementID, "G");
			new WorkspaceQuickAccessToolbar(ws, qat.ElementID, "G");
			ws.DockableWindows.Add(new WorkspaceDockableWindow());
			new WSRibbonPanelSourceReference(new WSRibbonTabSourceReference(ws.WorkspaceRibbonRoot, "t", "G"), "p", "G");
			cs.Workspaces.WorkspaceConfigurations.Sections.Add(new WorkspaceConfig("cfg", "data"));
			// n counts the values handed out, so each string and int property gets a value of its
			// own; for example, the first string is v1 and the next int is 2. A value that lands
			// on the wrong property after a round trip then fails AssertSameModel.
			int n = 0;
			foreach (ElementBase e in Elements(cs))
				foreach (PropertyInfo p in e.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (p.SetMethod != null && p.GetIndexParameters().Length == 0 && p.Name != "IsShortcutMenu" && p.Name != "IsModified")
					{
						Type t = p.PropertyType;
						// Strings get v plus the count, ints the count, bools true and enums their
						// second value; a property of any other type is left alone.
						object v = t == typeof(string) ? "v" + ++n : t == typeof(int) ? ++n : t == typeof(bool) ? true : t.IsEnum ? Enum.GetValues(t).GetValue(1) : null;
						if (v != null)
							p.SetValue(e, v);
					}
			return cs;
		}

		/// <summary>Both sections hold the same elements in the same order, with the same values.</summary>
		internal static void AssertSameModel(CustomizationSection expected, CustomizationSection actual)
		{
			List<ElementBase> x = Elements(expected), y = Elements(actual);
			// Same element types in the same order come first, so the field loop below can pair
			// x[i] with y[i].
			Assert.Equal(x.Select(e => e.GetType()), y.Select(e => e.GetType()));
			for (int i = 0; i < x.Count; i++)
				for (Type t = x[i].GetType(); t != null; t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object a = Value(f.GetValue(x[i])), b = Value(f.GetValue(y[i]));
						// _isModified is the one field allowed to differ.
						Assert.True(f.Name == "_isModified" || Equals(a, b), t.Name + "." + f.Name + ": " + a + " != " + b);
					}
		}

		/// <summary>A value to compare: plain values as they are, lists as their strings or item types.</summary>
		static object Value(object v)
		{
			// Strings and value types compare by value.
			if (v == null || v is string || v is ValueType)
				return v;
			var list = v as IEnumerable;
			// Other lists reduce to a joined text of their strings or item type names, so
			// referenced elements compare by kind, not by identity; any other object becomes null
			// and so always matches.
			return list == null ? null : string.Join("|", list.Cast<object>().Select(o => o as string ?? o.GetType().Name));
		}

		[Fact]
		public void EachConstructorOptionOpensTheFileAsItSays()
		{
			string dir = NewFolder(), file = Path.Combine(dir, "Small.cui");
			File.Copy(Data("Small.cui"), file);
			var cs = new CustomizationSection(file);
			Assert.Equal(file, cs.CUIFileName);
			Assert.Equal("SMALL", cs.MenuGroup.Name);
			var tb = (Toolbar)cs.LookupElement("TB_DRAW");
			Assert.Same(cs.MenuGroup, tb.Parent);
			Assert.Equal(ToolbarOrient.Vertical, tb.Orientation);
			Assert.Equal("MM_CIRCLE", tb.ToolbarItems[1].RefID);
			Assert.Same(tb, cs.LookupElement("TBB_CIRCLE").Parent);
			Assert.Equal("Draws a line", ((MenuMacro)cs.LookupElement("MM_LINE")).Macro.ToolTip.BasicContent);
			Assert.Same(cs, ((Workspace)cs.LookupElement("WS_1")).Parent);
			Assert.Equal(10, ((WorkspaceToolbar)cs.LookupElement("WST_1")).XVal);
			Assert.Equal("RP_DRAW", ((RibbonTabSource)cs.LookupElement("RT_HOME")).Items[0].RefID);
			Assert.Equal("extra.cui", cs.HeaderSection.CommonConfiguration.CommonItems.PartialCuiFiles[0]);
			Assert.Equal("small.mnl", cs.MenuGroup.LspFiles[0]);
			Assert.Equal(1, cs.CuiFileVersion.UserVersion);
			// A freshly opened file is neither read-only nor modified in any part.
			Assert.False(cs.ReadOnly || cs.MenuGroup.IsModified || cs.HeaderSectionIsModified || cs.WorkspacesAreModified);

			// A bare file name is found in the search folder; a missing path is retried by file
			// name only under each folder of the list until one holds it.
			Assert.Equal(file, new CustomizationSection("Small.cui", dir).CUIFileName);
			Assert.Equal(file, new CustomizationSection(Path.Combine(dir, "gone", "Small.cui"), new[] { Path.Combine(dir, "gone"), dir }).CUIFileName);

			// As a template the menu group and ribbon root are skipped, so the group has no name,
			// toolbars or panels, while the workspace still loads.
			var template = new CustomizationSection(file, true);
			Assert.Single(template.Workspaces);
			Assert.Null(template.MenuGroup.Name);
			Assert.Empty(template.MenuGroup.Toolbars);
			Assert.Empty(template.MenuGroup.RibbonRoot.PanelSources);

			// Skipping ToolbarRoot and Drafting empties the toolbars and the workspaces, while the
			// pop menu remains.
			var skipped = new CustomizationSection(file, null, false, false, null, new[] { "ToolbarRoot", "Drafting" });
			Assert.Empty(skipped.MenuGroup.Toolbars);
			Assert.Empty(skipped.Workspaces);
			Assert.Single(skipped.MenuGroup.PopMenus);

			// The bytes are kept to show that a refused save of a read-only section, even after an
			// edit, leaves the file untouched.
			byte[] before = File.ReadAllBytes(file);
			var readOnly = new CustomizationSection(file, false, true);
			new Toolbar("More", readOnly.MenuGroup);
			Assert.True(readOnly.ReadOnly);
			Assert.False(readOnly.Save());
			Assert.Equal(before, File.ReadAllBytes(file));
		}

		[Fact]
		public void EveryElementKindSurvivesSaveAndRead()
		{
			CustomizationSection cs = BuildFullModel();
			string dir = NewFolder(), first = Path.Combine(dir, "first.cui"), second = Path.Combine(dir, "second.cui");
			// A built section has no file name yet, so Save refuses and SaveAs must set one.
			Assert.False(cs.Save());
			Assert.True(cs.SaveAs(first));
			Assert.Equal(first, cs.CUIFileName);
			var read = new CustomizationSection(first);
			AssertSameModel(cs, read);
			Assert.True(read.SaveAs(second));
			// Writing the read section again must give the same text, so reading keeps everything
			// that writing put out.
			Assert.Equal(File.ReadAllText(first), File.ReadAllText(second));
		}

		[Fact]
		public void AHandWrittenFileChangedAndSavedKeepsAllItHeld()
		{
			string file = Path.Combine(NewFolder(), "Small.cui");
			File.Copy(Data("Small.cui"), file);
			var cs = new CustomizationSection(file);
			var added = new Toolbar("Modify", cs.MenuGroup);
			((Toolbar)cs.LookupElement("TB_DRAW")).Name = "Drawing";
			Assert.True(cs.Save());
			var reopened = new CustomizationSection(file);
			// Every element of the original must come back under its UID with its name.
			foreach (CustomizationElement e in cs.MenuGroup.Descendants().Concat(cs.HeaderSection.Descendants()).OfType<CustomizationElement>())
				Assert.Equal(e.Name, reopened.LookupElement(e.ElementID).Name);
			Assert.Equal("Drawing", reopened.LookupElement("TB_DRAW").Name);
			Assert.Equal("Modify", reopened.LookupElement(added.ElementID).Name);
		}

		[Fact]
		public void MissingForeignAndUnsupportedFilesFailSayingWhich()
		{
			string dir = NewFolder();
			// open writes the text under that name and returns the action that opens it, so the
			// read runs inside Assert.Throws.
			Func<string, string, Action> open = (name, text) =>
			{
				File.WriteAllText(Path.Combine(dir, name), text);
				return () => new CustomizationSection(Path.Combine(dir, name));
			};
			Assert.Contains("none.cui was not found", Assert.Throws<FileNotFoundException>(() => new CustomizationSection(Path.Combine(dir, "none.cui"))).Message);
			Assert.Contains("is not a customization file", Assert.Throws<InvalidDataException>(open("text.cui", "plain text")).Message);
			Assert.Contains("not CustSection", Assert.Throws<InvalidDataException>(open("other.cui", "<Project />")).Message);
			string small = File.ReadAllText(Data("Small.cui"));
			// Changing one version number in the sample makes it 0.2.2 or 1.3.2, which the reader
			// rejects in a message naming that version.
			Assert.Contains("0.2.2 is not supported", Assert.Throws<FileIncompatibleException>(open("old.cui", small.Replace("MinorVersion=\"3\"", "MinorVersion=\"2\""))).Message);
			Assert.Contains("1.3.2 is not supported", Assert.Throws<FileIncompatibleException>(open("new.cui", small.Replace("MajorVersion=\"0\"", "MajorVersion=\"1\""))).Message);
		}
	}
}
