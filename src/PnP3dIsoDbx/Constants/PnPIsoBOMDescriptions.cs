/*
 * Holds the BOM long-description choice, Family or Size, as a DescriptionType attribute, with a
 * Modified flag that PnPClientIsoSettings reads and clears.
 */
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

		/// <summary>
		/// Left unset, this is Family, the enum's zero value.
		/// </summary>
		private BOMLongDescriptionType  m_descriptionType;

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
			get => m_descriptionType;

			set
			{
				if (m_descriptionType != value)
				{
					Modified = true;
					m_descriptionType = value;
				}
			}
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// When the value is Family, the setter sees no change. The copy is still marked modified
		/// because the flag starts true.
		/// </summary>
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
