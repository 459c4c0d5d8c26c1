namespace Autodesk.AutoCAD.Customization {
    /// <summary>
    /// This class contains a collection of ButtonGroup objects.
    /// </summary>
    public partial class ButtonGroupCollection : MenuGroupItemsCollection {
        
        /// <summary>
        /// Default constructor.
        /// </summary>
        internal ButtonGroupCollection() : 
                base(null) {
        }
        
        /// <summary>
        /// This constructor allows specification of the MenuGroup object.
        /// </summary>
        internal ButtonGroupCollection(MenuGroup owner, BUTTONPREFIX prefix) : 
                base(owner) {
            this._internalPrefix = prefix;
        }
        
        /// <summary>
        /// Gets the prefix.
        /// </summary>
        internal BUTTONPREFIX Prefix {
            get {
                return this.prefix;
            }
        }
        
        internal BUTTONPREFIX prefix;

        internal BUTTONPREFIX _internalPrefix {
            get {
                return this.prefix;
            }
            set {
                this.prefix = value;
            }
        }
    }
    
    
    /// <summary>
    /// This class contains a collection of MouseButtonGroup objects.
    /// </summary>
    public class MouseButtonGroupCollection : ButtonGroupCollection {
        
        /// <summary>
        /// Default constructor.
        /// </summary>
        internal MouseButtonGroupCollection() {
        }
        
        /// <summary>
        /// This constructor allows specification of the MenuGroup object.
        /// </summary>
        internal MouseButtonGroupCollection(MenuGroup owner, BUTTONPREFIX prefix) : 
                base(owner, prefix) {
        }
    }
    
    
    /// <summary>
    /// This class contains a collection of DigitizerButtonGroup objects.
    /// </summary>
    public class DigitizerButtonGroupCollection : ButtonGroupCollection {
        
        /// <summary>
        /// Default constructor.
        /// </summary>
        internal DigitizerButtonGroupCollection() {
        }
        
        /// <summary>
        /// This constructor allows specification of the MenuGroup object.
        /// </summary>
        internal DigitizerButtonGroupCollection(MenuGroup owner, BUTTONPREFIX prefix) : 
                base(owner, prefix) {
        }
    }
}
