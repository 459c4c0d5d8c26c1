/*
 * Runs the Example program on a saved section twice, once with just a folder and once with the
 * folder and a partial file, then checks what it prints about the Drafting workspace and that it
 * writes Example.cuix.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;
using Autodesk.AutoCAD.Customization;

namespace Customization.Tests
{
	public class ExampleTests
	{
		[Fact]
		public void TheExampleSavesAndReopensBothForms()
		{
			string folder = FileTests.NewFolder(), file = Path.Combine(folder, "partial.cui");
			var cs = new CustomizationSection();
			var part = new CustomizationSection();
			part.MenuGroup.Name = "PART";
			var partTb = new Toolbar("Valves", part.MenuGroup);
			cs.CreateWSToolbar(new Workspace(cs) { Name = "Drafting" }, partTb, part);
			cs.SaveAs(file);
			var output = new StringWriter();
			TextWriter console = Console.Out;
			Console.SetOut(output);
			try
			{
				foreach (string[] args in new[] { new[] { folder }, new[] { folder, file } })
					Assert.Equal(0, Assembly.Load("Example").EntryPoint.Invoke(null, new object[] { args }));
			}
			finally
			{
				Console.SetOut(console);
				// Sets the versions and extensions again for later tests, whatever state the
				// example's run left them in.
				CustomizationSection.SetVersion();
			}
			// Splitting on a phrase gives one more piece than it has matches, so 2 means two
			// matches across both runs.
			Assert.Equal(2, output.ToString().Split("workspace Drafting: Example").Length - 1);
			Assert.Equal(2, output.ToString().Split("workspace Drafting: PART " + partTb.ElementID + ", Example").Length - 1);
			Assert.True(File.Exists(Path.Combine(folder, "Example.cuix")));
		}
	}
}
