using System;

namespace Autodesk.AutoCAD.Customization
{
	/// <summary>
	/// The base of any CustomizationElement that is required, must be on in a TRUE
	/// CUI EnvelopeDocument, or has a version associated with it (not runtime only)
	/// </summary>
	public abstract partial class VersionableElement : ElementBase
	{
		private Revision m_revision;
		private Revision _compatibleRevision;
		private EventHandler _eventHandler;

		protected VersionableElement(ElementBase parent)
			: this(parent, (Revision)null)
		{
		}

		protected VersionableElement(ElementBase parent, Version c)
			: base(parent)
		{
			if (parent != null)
				m_revision = new Revision(c);
		}

		internal Revision Revision
		{
			get
			{
				return m_revision;
			}
		}

		internal Revision SerializedRevision
		{
			set
			{
				m_revision = value;
			}
		}
	}	// abstract class VersionableElement
}
