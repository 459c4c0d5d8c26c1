using System;
using System.Xml.Serialization;
using System.Collections;
using System.Windows;
using System.ComponentModel;
#pragma warning disable 108 // do not require 'new'


namespace Autodesk.AutoCAD.Customization
{
#pragma warning disable 116, 108

	/// <summary>
	/// Data that defines common settings and user-defined variables.
	/// See the CommonConfiguration class for a broader description.
	/// </summary>
	internal partial class CommonItems : CustomizationElement
	{
		/// <summary>
		/// The CommonConfiguration containing this CommonItems
		/// </summary>
		public CommonConfiguration Parent
		{
			get
			{
				return (CommonConfiguration)base.Parent;
			}
			set
			{
				base.Parent = value;
			}
		}

#pragma warning restore 116, 108

	}

	/// <summary>
	/// Class to add an Xlate: and related attributes to a string.
	/// </summary>
	internal class XlateStringRef : ElementBase
	{
		/// <summary>
		/// Constructs a new string reference class
		/// </summary>
		public XlateStringRef() : base(null) { }
	}
	
	/// <summary>
	/// Utility class for managing fully qualified AutoCAD class names.
	/// </summary>
	public class ClassNames
	{

		/// <summary>
		/// Constructor.  Creates a new instance of the class.
		/// </summary>
		public ClassNames() {}
	}
	
	/// <summary>
	/// Utility class
	/// </summary>
	public partial class Util
	{
		/// <summary>
		/// UtilCaseInsensitiveComparer()
		/// </summary>
		internal partial class CaseInsensitiveComparer : IEqualityComparer, IComparer 
		{
			/// <summary>
			/// Creates a new comparer.
			/// </summary>
			public CaseInsensitiveComparer() {}

			/// <summary>Compares the strings of the two objects, ignoring case.</summary>
			public int Compare(object x, object y)
			{
				return string.Compare(x == null ? null : x.ToString(), y == null ? null : y.ToString(), StringComparison.OrdinalIgnoreCase);
			}

			/// <summary>True when the strings of the two objects differ only in case.</summary>
			public new bool Equals(object x, object y)
			{
				return Compare(x, y) == 0;
			}

			public int GetHashCode(object obj)
			{
				return obj == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(obj.ToString());
			}
		}
		
		/// <summary>
		/// Constructor
		/// </summary>
		public Util() { }
	}
	
	internal class StringArrayUtilities
	{
		private StringArrayUtilities() {}
	}
	
	/// <summary>
	/// Defines an action performed when an object is double-clicked.
	/// </summary>
	public partial class DoubleClickAction : CustomizationElement
	{
		/// <summary>
		/// Creates a DoubleClickAction.
		/// </summary>
		public DoubleClickAction() : base(null) {}
	
		/// <summary>
		/// Creates a DoubleClickAction.
		/// </summary>
		/// <param name="parent">MenuGroup parent.</param>
		public DoubleClickAction(MenuGroup parent) : this(parent, null, null, null, null, -1) {}
	
		/// <summary>
		/// Creates a DoubleClickAction.
		/// </summary>
		/// <param name="parent">MenuGroup parent.</param>
		/// <param name="insert">Insertion point.</param>
		public DoubleClickAction(MenuGroup parent, int insert) : this(parent, (string)null, (string)null, null, (MenuMacro)null, insert) {}
	
		/// <summary>
		/// Creates a DoubleClickAction.
		/// </summary>
		/// <param name="parent">MenuGroup parent.</param>
		/// <param name="elementId">Element ID.</param>
		public DoubleClickAction(MenuGroup parent, string elementId) : this(parent, elementId, (string)null, null, (MenuMacro)null, -1) {}
	
		/// <summary>
		/// Creates a DoubleClickAction.
		/// </summary>
		/// <param name="parent">MenuGroup parent.</param>
		/// <param name="elementId">Element ID.</param>
		/// <param name="insert">Insertion point.</param>
		public DoubleClickAction(MenuGroup parent, string elementId, int insert) : this(parent, elementId, (string)null, null, (MenuMacro)null, insert) {}
	
		/// <summary>
		/// Creates a DoubleClickAction.
		/// </summary>
		/// <param name="parent">MenuGroup parent.</param>
		/// <param name="elementId">Element ID.</param>
		/// <param name="objectClass">Object ID.</param>
		/// <param name="propertyValue">Property value.</param>
		public DoubleClickAction(MenuGroup parent, string elementId, string objectClass, string propertyValue) : this(parent, elementId, objectClass, propertyValue, (MenuMacro)null) {}

        /// <summary>
        /// Creates a DoubleClickAction.
        /// </summary>
        /// <param name="parent">MenuGroup parent.</param>
        /// <param name="elementId">Element ID.</param>
        /// <param name="objectClass">Object ID.</param>
        /// <param name="propertyValue">Property value.</param>
        /// <param name="insert">Insertion point.</param>
        public DoubleClickAction(MenuGroup parent, string elementId, string objectClass, string propertyValue, int insert) : this(parent, elementId, objectClass, propertyValue, (MenuMacro)null, insert) {}
 
       /// <summary>
		/// Creates a DoubleClickAction.
		/// </summary>
		/// <param name="parent">MenuGroup parent.</param>
		/// <param name="elementId">Element ID.</param>
		/// <param name="objectClass">Object ID.</param>
		/// <param name="propertyValue">Property value.</param>
		/// <param name="macro">Macro to execute.</param>
		public DoubleClickAction(MenuGroup parent, string elementId, string objectClass, string propertyValue, MenuMacro macro) : this(parent, elementId, objectClass, propertyValue, macro, -1) {}
	    
		/// <summary>
		/// Creates a DoubleClickAction.
		/// </summary>
		/// <param name="parent">MenuGroup parent.</param>
		/// <param name="dca">Copy.</param>
		public DoubleClickAction(MenuGroup parent, DoubleClickAction dca) : this(parent, dca, -1) {}
        
        /// <summary>
        /// The MenuGroup containing this DoubleClickAction
        /// </summary>
        public MenuGroup Parent
        {
            get
            {
                return (MenuGroup)base.Parent;

            }
            set
            {
                base.Parent = value;
            }
        }
    }
	
	/// <summary>
	/// Command reference of a DoubleClickAction.
	/// </summary>
	public class DoubleClickCmd : CustomizationReference
	{
		/// <summary>
		/// DoubleClickAction reference.
		/// </summary>
		public DoubleClickCmd() : base((ElementBase)null) {}
	
		/// <summary>
		/// DoubleClickAction reference.
		/// </summary>
		public DoubleClickCmd(DoubleClickAction parent) : base((ElementBase)parent)
		{
			if (parent != null)
				parent.Command = this;
		}

		internal override void PostProcess(ElementBase parent)
		{
			base.PostProcess((MenuGroup)parent);
		}
	}
    
    /// <summary>
	/// Contains references to content that are tied to object types.
	/// </summary>
	/// <remarks>
	/// When the Object Property Manager retrieves the properties of a specific 
	/// object type, instances of ObjectType containing matching criteria are 
	/// searched for in order to find the specific customized properties 
	/// to display.
	/// </remarks>
	public partial class ObjectType : CustomizationElement, INotifyPropertyChanged, ICustomizationContainer
	{
		/// <summary>
		/// ObjectType constructor
		/// </summary>
        /// <param name="parent"></param>
        /// <param name="insAfter"></param>
        /// <param name="className"></param>
        /// <param name="maintainAspectRatio"></param>
        public ObjectType(MenuGroup parent, string insAfter, string className, bool maintainAspectRatio) : this(parent, insAfter, className, -1, false, maintainAspectRatio) {}
		
		/// <summary>
		/// ObjectType constructor
		/// </summary>
        /// <param name="parent"></param>
        /// <param name="insAfter"></param>
        /// <param name="className"></param>
        /// <param name="properties"></param>
        /// <param name="maintainAspectRatio"></param>
        public ObjectType(MenuGroup parent, string insAfter, string className, bool properties, bool maintainAspectRatio) : this(parent, insAfter, className, -1, properties, maintainAspectRatio) {}

        
        /// <summary>
		/// The MenuGroup containing this ObjectType
		/// </summary>
		public MenuGroup Parent
		{
			get
			{
				return (MenuGroup)base.Parent;
			}
			set
			{
				base.Parent = value;
			}
		}
    }
    

	/// <summary>
	/// Represents a property defined in the CUI file.
	/// </summary>
	public abstract partial class ObjectPropertyBase : CustomizationElement, INotifyPropertyChanged
	{
        internal  ObjectPropertyBase() : base(null) {}
		
		/// <summary>
		/// Represents a property defined in a CUI file
		/// </summary>
		/// <param name="parent">The CustomizationElement containing this ObjectProperty</param>
		public ObjectPropertyBase(CustomizationElement parent)
			: base(parent)
		{
           
		}

        internal override void UpdateRevision()
        {
            if(!CustomizationSection.IsPopulatingQuickProperties)
                base.UpdateRevision();
        }

        internal override void PostProcess(ElementBase parent)
        {
            base.PostProcess(parent);
        }
	}

	/// <summary>
	/// Represents a general property defined in the CUI file.
	/// </summary>
	public partial class ObjectProperty : ObjectPropertyBase
	{
		public override void FillPropertyBag(IPropertyBag i)
        {
        }
	}


	internal class FileReferences
	{       
        public FileReferences() {}
    }
	
	/// <summary>
	/// ToolTipFileReferences class.
	/// </summary>
	internal class ToolTipFileReferences
	{
		/// <summary/>
		public ToolTipFileReferences() {}
	}

	/// <summary>
	/// Utility class
	/// </summary>
	internal class CUISharedUtil
	{
		/// <summary>
		/// CUISharedUtil()
		/// </summary>
		public CUISharedUtil() { }

		static CUISharedUtil()
		{
		}
	}
    
    /// <summary>
	/// Class XmlSerializationWriter2.
    /// </summary>
	internal class XmlSerializationWriter2 : XmlSerializationWriter 
	{
    
		private void NullStatement()
        {
            return;
        }
        
        /// <summary>
        /// Initializes the callbacks.
        /// </summary>
        protected override void InitCallbacks()
        {
        }
        
        /// <summary>
        /// Constructor
        /// </summary>
        public XmlSerializationWriter2() : base() {}
	}

	/// <summary>
	/// Class XmlSerializationReader2.
    /// </summary>
	internal partial class XmlSerializationReader2 : XmlSerializationReader
	{
    
		private void NullStatement()
        {
            return;
        }
        
        /// <summary>
        /// Initializes the callbacks.
        /// </summary>
        protected override void InitCallbacks()
        {
        }
        
        /// <summary>
        /// Initializes the IDs.
        /// </summary>
        protected override void InitIDs()
        {
        }
        
        /// <summary>
        /// Constructor
        /// </summary>
        public XmlSerializationReader2() : base() {}
	}
    
    internal partial class CustomizationModification
    {
        
        private Autodesk.AutoCAD.Customization.CustomizationSection _parent;
       
        private CustomizationSection Parent
        {
            get
            {
                return this._parent;
            }
            set
            {
                if ((this._parent != value) && (value != null))
                {
                    this._parent = value;
                }
            }
        }
		
		private EventHandler _modifiedHandler;

        /// <summary>True while a file is parsed.</summary>
        internal bool IsParsing
        {
            get { return CustomizationSection.IsParsing; }
        }

        /// <summary>Tells the handler that the section changed.</summary>
        internal void OnModified()
        {
            if (_modifiedHandler != null)
                _modifiedHandler(Parent, EventArgs.Empty);
        }
    }
    
    internal class ModificationItem
    {
		
		internal ModificationItem()
		{
		}
	}
	
	/// <summary/>
	internal partial class ModificationCollection : CollectionBase
	{
        private CustomizationModification _owner;
        
        internal ModificationCollection(CustomizationModification owner)
		{
			_owner = owner;
		}
        

		private void OnModified()
		{
			_owner.OnModified();
		}

		/// <summary/>
		protected override void OnRemoveComplete(int index, object value)
		{
			if (!CustomizationSection.IsParsing)
			{
				OnModified();
			}
		}
		
		/// <summary/>
		protected override void OnInsertComplete(int index, object value)
		{
			if(!_owner.IsParsing)
			{
                OnModified();
			}
		}
		
		/// <summary/>
		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			if(!_owner.IsParsing)
			{
                OnModified();
			}
		}
	}
	
	
	
	
	/// <summary>
	/// Utility class
	/// </summary>
	internal class CustWrapMessages
	{
		/// <summary>
		/// CustWrapMessages()
		/// </summary>
		public CustWrapMessages() { }
	}

	/// <summary>
	/// DuplicateContainerException class.
	/// </summary>
	public class DuplicateContainerException : ApplicationException
	{
		/// <summary/>
		public DuplicateContainerException () {}
	}
	
	/// <summary>
	/// KeyClassifier class.
	/// </summary>
    public class KeyClassifier
	{
		/// <summary/>
		public KeyClassifier() {}
	}

    /// <summary>
    /// QuickAccessToolbar
    /// </summary>
    /// <remarks>
    /// Represents a QuickAccessToolbar element in the CUI file.
    /// </remarks>
    public partial class QuickAccessToolbar : CustomizationElement, ICustomizationContainer
	{
        /// <summary>
        /// QuickAccessToolbar()
        /// </summary>
        /// <param name="parent">MenuGroup</param>
        public QuickAccessToolbar(MenuGroup parent) : base(parent)
		{
			ConstructorGuts(null, -1, null);
		}
		
		/// <summary>
        /// QuickAccessToolbar()
		/// </summary>
		/// <param name="id">QAToolbarID</param>
        /// <param name="m">MenuGroup</param>
		public QuickAccessToolbar(String id, MenuGroup m) : base(m)
		{
			ConstructorGuts(id, -1, null);
		}

        /// <summary>
        /// The MenuGroup containing this QuickAccessToolbar
        /// </summary>
        public MenuGroup Parent
        {
            get
            {
                return (MenuGroup)base.Parent;
            }
            set
            {
                base.Parent = value;
            }
        }
    }

	/// <summary>
	/// A base class for ribbon items.  Contains a property
	/// to retrieve the menu group.
	/// </summary>
	public abstract partial class RibbonItem : CustomizationElement
	{
		internal MenuGroup MenuGroup
		{
			get
			{
				return (Parent == null || CustomizationSection == null) ? null : this.CustomizationSection.MenuGroup;
			}
		}

		internal override void PostProcess(ElementBase parent)
		{
			base.PostProcess(parent);
			}
	}

	/// <summary>
	/// RibbonControlBase
	/// </summary>
	public class RibbonControlBase : RibbonItem
	{
		/// <summary>
		/// Creates a RibbonControlBase without a parent.
		/// </summary>
		public RibbonControlBase() : base(null) { }

		/// <summary>
		/// Creates a RibbonControlBase with the given parent.
		/// </summary>
		public RibbonControlBase(CustomizationElement i) : base(i) {}
	}

	/// <summary>
	/// A standard item of the quick access toolbar.
	/// </summary>
	public class QuickAccessToolbarStandardItem : RibbonControlBase
	{
		/// <summary>
		/// Creates an item without a parent.
		/// </summary>
		public QuickAccessToolbarStandardItem() : base(null) {}
		
		/// <summary>
		/// Creates an item with the given parent.
		/// </summary>
		public QuickAccessToolbarStandardItem(CustomizationElement parent) : base(parent) {}
	}

	/// <summary>
	/// QuickAccessToolbarData
	/// </summary>
	public class QuickAccessToolbarData
	{
		/// <summary>
		/// Creates a new instance.
		/// </summary>
		public QuickAccessToolbarData() {}
	}
}
#pragma warning restore 108
