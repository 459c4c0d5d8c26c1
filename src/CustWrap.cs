using System;
using System.Diagnostics.CodeAnalysis;


namespace Autodesk.AutoCAD.Customization
{
    /// <summary>
	/// Private class that holds the actual logic for parsing a CUI file.
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	internal class CustWrap
	{	
        static String EXTENSION_XML = ".cui";
        static String EXTENSION_OPC = ".cuix";
		
		#region Nested Types

		/// <summary>
		/// Used in the PostProcess of MenuGroup to hold cached image data.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
		internal class CachedImage
		{
			#region Nested Types

			/// <summary>
			/// The types of action that can be performed - Add or Remove.
			/// </summary>
			#pragma warning disable 1591
			public enum ActionType
			{
				Add,
				Remove
			}
			#pragma warning restore 1591

			#endregion
		}

		#endregion
	}
}
