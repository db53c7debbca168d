/*
 * Holds the fixed-length pipe options: a separate-line switch, a description format and a
 * description text. Each is serialized as an attribute, with a Modified flag that starts true and
 * is raised by the setters.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Autodesk.ProcessPower.PnP3dIsoDbx
{
	public class PnPIsoFixedLengthPipeParameters
	{
		#region Variables
		/// <summary>
		/// Left unset, this is Suffix, the enum's zero value.
		/// </summary>
		private DescriptionFormat m_format;
		private bool m_bSeparateLine = true;
		/// <summary>
		/// The default description is looked up from the localized resources each time an instance
		/// is built, including before deserialization overwrites it. A null resource culture means
		/// the current UI culture is used.
		/// </summary>
		private string m_strDescription = LocalResources.IDS_CustomPipeDsc;

		#endregion

		[XmlIgnore]
		public bool Modified { get; set; } = true;

		#region Constructors

		public PnPIsoFixedLengthPipeParameters()
		{
		}

		#endregion

		#region Properties

		[XmlAttribute("UseSeparateLineForCustomPipe")]
		public bool SeparateLineForCustomPipe
		{
			get => m_bSeparateLine;
			set
			{
				if (m_bSeparateLine != value)
				{
					Modified = true;
					m_bSeparateLine = value;
				}
			}
		}

		[XmlAttribute("CustomPipeFormat")]
		public DescriptionFormat CustomPipeFormat
		{
			get => m_format;

			set
			{
				if (m_format != value)
				{
					Modified = true;
					m_format = value;
				}
			}
		}

		[XmlAttribute("CustomPipeDescription")]
		public string CustomPipeDescription
		{
			get => m_strDescription;
			set
			{
				if (m_strDescription != value)
				{
					Modified = true;
					m_strDescription = value;
				}
			}
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// The object initializer runs after the field defaults, so each copied value replaces the
		/// default, localized description included.
		/// </summary>
		public PnPIsoFixedLengthPipeParameters Clone()
		{
			return new PnPIsoFixedLengthPipeParameters
			{
				SeparateLineForCustomPipe = this.SeparateLineForCustomPipe,
				CustomPipeFormat = this.CustomPipeFormat,
				CustomPipeDescription = this.CustomPipeDescription

			};
		}

		#endregion
	}
}
