/*
 * Tests for .cuix packages. Saving with that extension writes a zip archive whose .cui entries are
 * MenuGroup.cui and RibbonRoot.cui, and reading the package gives the same model as the XML file.
 * Converting XML to a package and back reproduces the XML text, and a .cuix that is not a package
 * throws FileFormatException.
 */
using System.IO;
using System.IO.Compression;
using System.Linq;
using Xunit;
using Autodesk.AutoCAD.Customization;

namespace Customization.Tests
{
	public class PackageTests
	{
		[Fact]
		public void APackageHoldsTwoPartsAndReadsBackAsTheXmlFileDoes()
		{
			CustomizationSection cs = FileTests.BuildFullModel();
			string dir = FileTests.NewFolder(), xml = Path.Combine(dir, "a.cui"), package = Path.Combine(dir, "a.cuix");
			Assert.True(cs.SaveAs(xml));
			Assert.True(cs.SaveAs(package));
			using (ZipArchive zip = ZipFile.OpenRead(package))
				Assert.Equal(new[] { "MenuGroup.cui", "RibbonRoot.cui" }, zip.Entries.Select(e => e.FullName).Where(n => n.EndsWith(".cui")).OrderBy(n => n));
			FileTests.AssertSameModel(cs, new CustomizationSection(package));
			FileTests.AssertSameModel(new CustomizationSection(xml), new CustomizationSection(package));
			// Naming the menu group in the last constructor argument loads the package without its
			// ribbon panel sources.
			Assert.Empty(new CustomizationSection(package, null, false, false, null, new[] { cs.MenuGroup.Name }).MenuGroup.RibbonRoot.PanelSources);
			// The package can still be read while another read handle on it is open.
			using (File.OpenRead(package))
				Assert.Equal(cs.MenuGroup.Name, new CustomizationSection(package).MenuGroup.Name);
		}

		[Fact]
		public void SaveAsConvertsToAPackageAndBack()
		{
			string dir = FileTests.NewFolder(), first = Path.Combine(dir, "first.cui"), package = Path.Combine(dir, "p.cuix"), back = Path.Combine(dir, "back.cui");
			FileTests.BuildFullModel().SaveAs(first);
			new CustomizationSection(first).SaveAs(package);
			new CustomizationSection(package).SaveAs(back);
			Assert.Equal(File.ReadAllText(first), File.ReadAllText(back));
			string text = Path.Combine(dir, "text.cuix");
			File.WriteAllText(text, "plain text");
			Assert.Contains("is not a customization package", Assert.Throws<FileFormatException>(() => new CustomizationSection(text)).Message);
		}
	}
}
