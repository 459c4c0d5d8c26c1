using System;
using System.Diagnostics.CodeAnalysis;


namespace Autodesk.AutoCAD.Customization
{
    /// <summary>
	/// Private class that holds the actual logic for parsing a CUI file.
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	internal partial class CustWrap
	{	
        static String EXTENSION_XML = ".cui";
        static String EXTENSION_OPC = ".cuix";

		/// <summary>The section this implementation works on.</summary>
		private readonly CustomizationSection _cs;

		/// <summary>The section whose partial file this one is; null for a main file.</summary>
		private CustWrap _parentCui;

		internal CustWrap(CustomizationSection cs)
		{
			_cs = cs;
		}
		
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
