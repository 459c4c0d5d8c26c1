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
			string folder = FileTests.NewFolder();
			var output = new StringWriter();
			TextWriter console = Console.Out;
			Console.SetOut(output);
			try
			{
				Assert.Equal(0, Assembly.Load("Example").EntryPoint.Invoke(null, new object[] { new[] { folder } }));
			}
			finally
			{
				Console.SetOut(console);
				CustomizationSection.SetVersion();
			}
			Assert.Equal(2, output.ToString().Split("workspace Drafting: Example").Length - 1);
			Assert.True(File.Exists(Path.Combine(folder, "Example.cuix")));
		}
	}
}
