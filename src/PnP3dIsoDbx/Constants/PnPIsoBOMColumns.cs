/*
 * Holds a single BOM column option, UseSingleSCHColumn, serialized as an attribute. Its Modified
 * flag starts true, and PnPClientIsoSettings reads and clears it.
 */
using System.Xml.Serialization;

namespace Autodesk.ProcessPower.PnP3dIsoDbx
{
	public class PnPIsoBOMColumns
	{
		#region Variables

		private bool m_bUseSingleSCHColumn;

		#endregion

		[XmlIgnore]
		public bool Modified { get; set; } = true;

		#region Constructors

		public PnPIsoBOMColumns()
		{
		}

		public PnPIsoBOMColumns( bool bUse )
		{
			m_bUseSingleSCHColumn = bUse;
		}

		#endregion

		#region Properties

		[XmlAttribute("UseSingleSCHColumn")]
		public bool UseSingleSCHColumn
		{
			get => m_bUseSingleSCHColumn;

			set
			{
				if (m_bUseSingleSCHColumn != value)
				{
					Modified = true;
					m_bUseSingleSCHColumn = value;
				}
			}
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Goes through the constructor, which sets the field directly; the copy's flag stays at
		/// its default of true.
		/// </summary>
		public PnPIsoBOMColumns Clone()
		{
			return new PnPIsoBOMColumns( UseSingleSCHColumn );
		}

		#endregion
	}
}
