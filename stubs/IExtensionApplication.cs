// Stand-in for the host CAD application's plug-in interface, which the host hands in at load time
// and which cannot be had here. Called members only.
namespace Autodesk.AutoCAD.Runtime
{
	public interface IExtensionApplication
	{
		void Initialize();
		void Terminate();
	}
}
