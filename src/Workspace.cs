using System.ComponentModel;

namespace Autodesk.AutoCAD.Customization
{
	/// <summary>
    /// A pop menu within a Workspace
	/// </summary>
#pragma warning disable 618
    public partial class WorkspacePopMenu : CustomizationElement
    {
        /// <summary>
        /// The MenuGroup containing this WorkspacePopMenu
        /// </summary>
        public string MenuGroup;

        internal WorkspacePopMenu() : base(null) { }

        /// <summary>
        /// The Workspace containing this WorkspacePopMenu
        /// </summary>
        public Autodesk.AutoCAD.Customization.Workspace Parent
        {
            get
            {
                return (Autodesk.AutoCAD.Customization.Workspace)base.Parent;
            }
            set
            {
                base.Parent = value;
            }
        }

        internal override void PostProcess(ElementBase parent)
        {
            base.PostProcess((Autodesk.AutoCAD.Customization.Workspace)parent);
        }
    }
#pragma warning restore 618

    /// <summary>
    /// Container for 'Workspace' data in a CUI file.
    /// </summary>
    public partial class Workspace : CustomizationElement
    {
        internal Workspace(Autodesk.AutoCAD.Customization.CustomizationSection parent) : base(parent)
        {
            ConstructorGuts(parent);
        }

        /// <summary>
        /// The CustomizationSection containing this Workspace
        /// </summary>
        public Autodesk.AutoCAD.Customization.CustomizationSection Parent
        {
            get
            {
                return (Autodesk.AutoCAD.Customization.CustomizationSection)base.Parent;
            }
            set
            {
                base.Parent = value;
            }
        }

        /// <summary>
        /// Marks the workspaces of the containing CustomizationSection as modified.
        /// </summary>
        public override void SetIsModified()
        {
            if (Parent != null)
            {
                Parent.SetWorkspacesAreModified();
            }
        }
#pragma warning restore 116, 108
    }
}
