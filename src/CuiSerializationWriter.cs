/*
 * Part of a writer derived from XmlSerializationWriter. It carries a flag for writing full
 * contents or only the header and a flag for objects with subtypes. It also has a dispatcher that
 * passes a ribbon item to the write method for its runtime type, under an element named after that
 * type.
 */
using System.Xml.Serialization;
using System.Xml;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
namespace Autodesk.AutoCAD.Customization {
		internal partial class CuiSerializationWriter : System.Xml.Serialization.XmlSerializationWriter {
		internal bool _writingObjectTypeWithSubtypes;
		private bool _writeFullContents;
		/// <summary>
		/// The headerOnly constructor sets this to the negation of its argument. The parameterless
		/// constructor leaves it false, the same as passing true for headerOnly.
		/// </summary>
		public bool WriteFullContents {
			get {
				return _writeFullContents;
			}
			set {
				_writeFullContents = value;
			}
		}
		public CuiSerializationWriter(bool headerOnly) {
			WriteFullContents = !headerOnly;
		}
		protected override void InitCallbacks() {
		}
		/// <summary>
		/// Tests the types in a fixed order and writes with the first match, always with a null
		/// namespace and both trailing flags false. Because is also matches derived types, a type
		/// listed earlier wins over any base type listed later. An item that is null or matches
		/// none of the types writes nothing.
		/// </summary>
		private void Write_RibbonItem(RibbonItem item) {
			if (item is RibbonPanelSource) {
				Write_RibbonPanelSource("RibbonPanelSource", null, item as RibbonPanelSource, false, false);
				return;
			}
			if (item is RibbonButton) {
				Write_RibbonButton("RibbonButton", null, item as RibbonButton, false, false);
				return;
			}
			if (item is RibbonToggleButton) {
				Write_RibbonToggleButton("RibbonToggleButton", null, item as RibbonToggleButton, false, false);
				return;
			}
			if (item is RibbonCommandButton) {
				Write_RibbonCommandButton("RibbonCommandButton", null, item as RibbonCommandButton, false, false);
				return;
			}
			if (item is RibbonSeparator) {
				Write_RibbonSeparator("RibbonSeparator", null, item as RibbonSeparator, false, false);
				return;
			}
			if (item is RibbonGalleryControl) {
				Write_RibbonGalleryControl("RibbonGalleryControl", null, item as RibbonGalleryControl, false, false);
				return;
			}
			if (item is RibbonControl) {
				Write_RibbonControl("RibbonControl", null, item as RibbonControl, false, false);
				return;
			}
			if (item is RibbonRow) {
				Write_RibbonRow("RibbonRow", null, item as RibbonRow, false, false);
				return;
			}
			if (item is RibbonFoldPanel) {
				Write_RibbonFoldPanel("RibbonFoldPanel", null, item as RibbonFoldPanel, false, false);
				return;
			}
			if (item is RibbonRowPanel) {
				Write_RibbonRowPanel("RibbonRowPanel", null, item as RibbonRowPanel, false, false);
				return;
			}
			if (item is RibbonDataBoundDropDown) {
				Write_RibbonDataBoundDropDown("RibbonDataBoundDropDown", null, item as RibbonDataBoundDropDown, false, false);
				return;
			}
			if (item is RibbonSplitButton) {
				Write_RibbonSplitButton("RibbonSplitButton", null, item as RibbonSplitButton, false, false);
				return;
			}
			if (item is RibbonPanelBreak) {
				Write_RibbonPanelBreak("RibbonPanelBreak", null, item as RibbonPanelBreak, false, false);
				return;
			}
			if (item is QuickAccessToolbarStandardItem) {
				Write_QuickAccessToolbarStandardItem("QuickAccessToolbarStandardItem", null, item as QuickAccessToolbarStandardItem, false, false);
				return;
			}
			if (item is RibbonControlBase) {
				Write_RibbonControlBase("RibbonControlBase", null, item as RibbonControlBase, false, false);
			}
		}
		private void NullStatement() {
		}
		internal CuiSerializationWriter(){}
	}
}
