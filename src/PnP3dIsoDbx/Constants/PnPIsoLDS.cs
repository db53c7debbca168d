/*
 * Holds one LDS on/off option serialized as the "use" attribute. Its Modified flag starts true,
 * and PnPClientIsoSettings reads and clears it.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Autodesk.ProcessPower.PnP3dIsoDbx
{
	public class PnPIsoLDSParameters 
	{
		#region Variables

		// LDS parameters
		private bool m_bUse;

		#endregion

		[XmlIgnore]
		public bool Modified { get; set; } = true;

		#region Constructors

		public PnPIsoLDSParameters()
		{
		}

		public PnPIsoLDSParameters(bool use)
		{
			m_bUse = use;
		}

		#endregion

		#region Properties

		[XmlAttribute("use")]
		public bool UseLDS
		{
			get => m_bUse;

			set
			{
				if (m_bUse != value)
				{
					Modified = true;
					m_bUse = value;
				}
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Copies through the constructor, so the copy's flag starts true.
		/// </summary>
		public PnPIsoLDSParameters Clone()
		{
			return new PnPIsoLDSParameters(this.UseLDS);
		}
		#endregion
	}
}
