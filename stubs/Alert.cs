// Stand-in for the host CAD application's alert box type (aliased as acedAlert in MenuPackage.cs),
// which cannot be had here. The library calls none of its members.
namespace Autodesk.AutoCAD.Internal.InteropServices
{
	public static class Alert
	{
	}
}
