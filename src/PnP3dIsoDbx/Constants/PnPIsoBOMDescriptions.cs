using System;
using System.Xml;
using System.Xml.Serialization;

namespace Autodesk.ProcessPower.PnP3dIsoDbx
{
	// BOM Long Description Type
	public enum BOMLongDescriptionType{
		Family, 
		Size
	} ;

	public class PnPIsoBOMDescriptions
	{
		#region Variables

		private BOMLongDescriptionType  m_strDescriptionType;

		#endregion

		[XmlIgnore]
		public bool Modified { get; set; } = true;

		#region Constructors

		public PnPIsoBOMDescriptions()
		{
		}
		#endregion

		#region Properties

		[XmlAttribute("DescriptionType")]
		public BOMLongDescriptionType DescriptionType
		{
			get => m_strDescriptionType;

			set
			{
				if (m_strDescriptionType != value)
				{
					Modified = true;
					m_strDescriptionType = value;
				}
			}
		}
		#endregion

		#region Public Methods

		public PnPIsoBOMDescriptions Clone()
		{
			return new PnPIsoBOMDescriptions
			{
				DescriptionType = this.DescriptionType,
			};
		}

		#endregion
	}
}
