/*
 * Checks that the perf event writers return true and write lines to the Trace listeners. Both
 * constructor-guts events end with their two strings, and their start and end lines differ. The
 * argument-free event writes a line beginning with "Event " that has no colon. The listener is
 * removed in a finally block so it never captures trace output from other tests.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.Diagnostics;
using Xunit;
using Autodesk.AutoCAD.Customization;

namespace Customization.Tests
{
	public class PerfEventTests
	{
		[Fact]
		public void ConstructorGutsEventsCarryTheirStrings()
		{
			var text = new StringWriter();
			var listener = new TextWriterTraceListener(text);
			Trace.Listeners.Add(listener);
			try
			{
				Assert.True(PERF_PROVIDER_AUTOCAD.EventWriteStartCustomizationSectionConstructorGuts("file.cui", "x"));
				Assert.True(PERF_PROVIDER_AUTOCAD.EventWriteEndCustomizationSectionConstructorGuts("file.cui", "x"));
				Assert.True(PERF_PROVIDER_AUTOCAD.EventWriteStartLoadQuickAccessToolbarEvent());
			}
			finally
			{
				Trace.Listeners.Remove(listener);
			}
			string[] lines = text.ToString().Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
			string[] guts = lines.Where(l => l.EndsWith(": file.cui, x")).ToArray();
			Assert.Equal(2, guts.Length);
			Assert.NotEqual(guts[0], guts[1]);
			Assert.Contains(lines, l => l.StartsWith("Event ") && !l.Contains(':'));
		}
	}
}
