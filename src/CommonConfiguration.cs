/*
 * Represents a configuration element under a header section that owns a CommonItems child, creates
 * it when given a parent, and passes post-processing on to it.
 */
namespace Autodesk.AutoCAD.Customization
{
    internal partial class CommonConfiguration : ElementBase
    {
        public CommonItems CommonItems;

        public new HeaderSection Parent
        {
            get { return (base.Parent as HeaderSection); }
            set { base.Parent = value; }
        }

        /// <summary>
        /// Leaves CommonItems null, so PostProcess skips that child.
        /// </summary>
        public CommonConfiguration()
            : base(null)
        {
        }

        public CommonConfiguration(HeaderSection parent)
            : base(parent)
        {
            CommonItems = new CommonItems(this);
        }
        
        internal override void PostProcess(ElementBase parent)
 	    {
            // The cast throws InvalidCastException for any parent element that is not a
            // HeaderSection, while a null parent passes through unchanged.
            base.PostProcess((HeaderSection)parent);
            if (CommonItems != null)
                CommonItems.PostProcess(this);
	    }
    }
}
