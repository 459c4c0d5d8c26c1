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

		/// <summary>
		/// A changed element takes the library's current revision and is marked modified.
		/// </summary>
		internal override void UpdateRevision()
		{
			if (m_revision != null)
				m_revision = CustomizationSection.GetRev();
			base.UpdateRevision();
		}
	}	// abstract class VersionableElement
}
