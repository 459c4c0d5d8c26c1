using System.Resources;
using System.Reflection;
using System.Security.Policy;
using System.Security;

namespace Autodesk.AutoCAD.Customization
{
	/// <summary/>
	internal class MyResourceManager : ResourceManager
	{
		/// <summary/>
		public MyResourceManager(string baseName, Assembly assembly) : base(baseName, assembly)
		{
		}
	}
	
	/// <summary/>
	internal class LocalAPIResources
    {
        /// <summary/>
		public LocalAPIResources()
		{						
		}
	}
}
