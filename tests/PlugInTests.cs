/*
 * Checks the plug-in side of the customization library. One test captures Trace output while a
 * file is opened and counts the lines that name it. The other finds the assembly's single
 * IExtensionApplication type and checks that Terminate and Initialize clear and restore static
 * values.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.Runtime;
using Xunit;
using Autodesk.AutoCAD.Customization;

namespace Customization.Tests
{
	public class PlugInTests
	{
		[Fact]
		public void OpeningAFileWritesTheConstructorGutsEventsWithItsName()
		{
			var text = new StringWriter();
			var listener = new TextWriterTraceListener(text);
			// Trace.Listeners is process-wide, so the finally block removes this listener even if
			// opening the file throws.
			Trace.Listeners.Add(listener);
			try
			{
				new CustomizationSection(FileTests.Data("Small.cui"));
			}
			finally
			{
				Trace.Listeners.Remove(listener);
			}
			// A line counts only if it contains ": " followed by the full path and ", ". Exactly
			// two such lines must be written.
			Assert.Equal(2, text.ToString().Split('\n').Count(l => l.Contains(": " + FileTests.Data("Small.cui") + ", ")));
		}

		[Fact]
		public void TheHostStartsAndStopsThePlugInThroughItsInterface()
		{
			// Single throws if the assembly holds no implementing type or more than one.
			Type type = typeof(CustomizationSection).Assembly.GetTypes().Single(t => typeof(IExtensionApplication).IsAssignableFrom(t));
			var plugIn = (IExtensionApplication)Activator.CreateInstance(type);
			// Terminate runs first so the null check shows that it cleared the extension.
			// Initialize must then set it back.
			plugIn.Terminate();
			Assert.Null(CustomizationSection.EXTENSION_OPC);
			plugIn.Initialize();
			Assert.Equal(".cuix", CustomizationSection.EXTENSION_OPC);
			Assert.Equal(3, CustomizationSection.CUIFileMinorVersion);
		}
	}
}
