using System.Windows;

namespace Autodesk.AutoCAD.Customization
{
	/// <summary>
	/// RibbonRoot
	/// </summary>
	public partial class RibbonRoot : CustomizationElement
	{
		/// <summary>
		/// Constructor.  
		/// </summary>
		internal RibbonRoot(MenuGroup parent) : base(parent) { }

		internal MenuGroup MenuGroup
		{
			get
			{
				return Parent as MenuGroup;
			}
		} 
	}

	/// <summary>
	/// A class representing a ribbon tab selector.
	/// </summary>
	public class RibbonTabSelector : RibbonItem
	{
		internal override void PostProcess(ElementBase parent)
		{
			base.PostProcess(parent);
		}
		
		/// <summary/>
		public override void FillPropertyBag(IPropertyBag i)
        {
        }
	}
	
	/// <summary>
	/// A subelement of a ribbon panel.
	/// </summary>
	public partial class RibbonPanelSourceReference : RibbonItem
	{
		/// <summary>
		/// For internal use only.
		/// </summary>
		internal RibbonPanelSourceReference() : base(null) {}

		/// <summary>
		/// Creates a reference contained in the given tab.
		/// </summary>
		public RibbonPanelSourceReference(RibbonTabSource i) : base(i) {}
	}
	
	/// <summary>
	/// RibbonGalleryControl
	/// </summary>
	public class RibbonGalleryControl : RibbonControl, IImageContainer
	{
		/// <summary>
		/// For internal use only.
		/// </summary>
		internal RibbonGalleryControl() : base(null) {}

		/// <summary>
		/// Creates a gallery control with the given parent.
		/// </summary>
		public RibbonGalleryControl(CustomizationElement i) : base(i) {}
    }

	/// <summary>
	/// Contains data for a ribbon element containing a command reference.
	/// </summary>
	public abstract class RibbonCommandHolder : RibbonItem, IReference
	{
		/// <summary>
		/// For internal use only.
		/// </summary>
		internal RibbonCommandHolder() : base(null) {}
        
		/// <summary>
		/// For internal use only.
		/// </summary>
		public RibbonCommandHolder(CustomizationElement parent) : base(parent) {}

		/// <summary>
		/// Marks the parent as modified.
		/// </summary>
		public override void SetIsModified()
		{
			if (Parent != null)
			{
				Parent.SetIsModified();
			}
		}
	}
	
	/// <summary>
	/// RibbonDialogBoxLauncher
	/// </summary>
	public class RibbonDialogBoxLauncher : RibbonCommandHolder
	{
		/// <summary>
		/// For internal use only.
		/// </summary>
		internal RibbonDialogBoxLauncher() : base(null) {}

		/// <summary>
		/// Creates a launcher contained in the given panel.
		/// </summary>
		public RibbonDialogBoxLauncher(RibbonPanelSource i) : base(i) {}
    }
    
	/// <summary>
	/// Ribbon split button command
	/// </summary>
	public class RibbonSplitButtonCommand : RibbonCommandHolder
	{
		/// <summary>
		/// For internal use only.
		/// </summary>
		internal RibbonSplitButtonCommand() : base(null) {}

		/// <summary>
		/// Creates a command contained in the given split button.
		/// </summary>
		public RibbonSplitButtonCommand(RibbonSplitButton i) : base(i) {}
    }
}
