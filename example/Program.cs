// The host's part, and no more: load the plug-in through its interface, open or build a customization,
// add a toolbar to every workspace, save it as .cui and .cuix, reopen both and print what they hold.
using System;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.Customization;
using Autodesk.AutoCAD.Runtime;

class Program
{
	static int Main(string[] args)
	{
		var plugIn = typeof(CustomizationSection).Assembly.GetTypes()
			.Where(t => typeof(IExtensionApplication).IsAssignableFrom(t) && !t.IsInterface)
			.Select(t => (IExtensionApplication)Activator.CreateInstance(t)).Single();
		plugIn.Initialize();
		string folder = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "customization-example");
		Directory.CreateDirectory(folder);
		CustomizationSection cs = args.Length > 1 ? new CustomizationSection(args[1]) : Build();
		var toolbar = new Toolbar("Example", cs.MenuGroup);
		cs.AddWSToolbarToAllWorkspaces(toolbar, cs);
		foreach (string extension in new[] { ".cui", ".cuix" })
		{
			string file = Path.Combine(folder, "Example" + extension);
			cs.SaveAs(file);
			Print(new CustomizationSection(file));
		}
		plugIn.Terminate();
		return 0;
	}

	// A small customization: a macro on a toolbar and a menu, in one workspace.
	static CustomizationSection Build()
	{
		var cs = new CustomizationSection();
		cs.MenuGroup.Name = "EXAMPLE";
		var macro = new MenuMacro(new MacroGroup("EXAMPLE", cs.MenuGroup), "Line", "^C^C_line", "ID_Line");
		new ToolbarButton(new Toolbar("Draw", cs.MenuGroup), macro, -1);
		new PopMenuItem(macro, "Line", new PopMenu("Draw", null, "Draw", cs.MenuGroup), -1);
		cs.startWorkspaceConfigRoot();
		cs.UpdateWorkspace("Drafting", "Drafting", "", "", "", "", "", "", "", "");
		cs.UpdateWorkspaceComplete();
		return cs;
	}

	// A toolbar of another menu group, such as a partial file's, is named by its menu group and uid.
	static void Print(CustomizationSection cs)
	{
		var mg = cs.MenuGroup;
		Console.WriteLine(cs.CUIFileName);
		Console.WriteLine("  toolbars: " + string.Join(", ", mg.Toolbars.Cast<Toolbar>().Select(t => t.Name + " (" + t.ToolbarItems.Count + " items)")));
		Console.WriteLine("  menus: " + string.Join(", ", mg.PopMenus.Cast<PopMenu>().Select(p => p.Name + " (" + p.PopMenuItems.Count + " items)")));
		foreach (Workspace ws in cs.Workspaces)
			Console.WriteLine("  workspace " + ws.Name + ": " + string.Join(", ", ws.WorkspaceToolbars.Cast<WorkspaceToolbar>()
				.Select(w => cs.LookupElement(w.RefID)?.Name ?? w.MenuGroup + " " + w.RefID)));
	}
}
