/*
 * Holds cutback elbow options: whether they use a separate line, a description text, and whether
 * that text is a prefix, a suffix or neither. Each is serialized as an attribute, with a Modified
 * flag that starts true and is raised by the setters.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Autodesk.ProcessPower.PnP3dIsoDbx
{
	/// <summary>
	/// Shared with PnPIsoFixedLengthPipeParameters.
	/// </summary>
	public enum DescriptionFormat
	{
		Suffix,
		Prefix,
		None
	} ;

	public class PnPIsoCutbackElbowsParameters 
	{
		#region Variables

		private bool m_bSeparateLine;
		private string m_strDescription = string.Empty;
		/// <summary>
		/// Explicitly None here. Fixed-length pipes instead fall back to Suffix, the enum's zero
		/// value.
		/// </summary>
		DescriptionFormat m_format = DescriptionFormat.None;

		#endregion

		[XmlIgnore]
		public bool Modified { get; set; } = true;

		#region Constructors

		public PnPIsoCutbackElbowsParameters()
		{
		}

		/// <summary>
		/// Sets the fields directly, bypassing the setters. The flag stays at its initial true.
		/// </summary>
		public PnPIsoCutbackElbowsParameters(bool separateLine, DescriptionFormat format, string descrition)
		{
			m_bSeparateLine = separateLine;
			m_format = format;
			m_strDescription = descrition;

		}

		#endregion

		#region Properties

		/// <summary>
		/// The XML attribute name differs from the property name, so renaming either breaks reading
		/// existing files.
		/// </summary>
		[XmlAttribute("UseSeparateLine")]
		public bool SeparateLine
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
		[XmlAttribute("Format")]
		public DescriptionFormat Format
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

		[XmlAttribute("Description")]
		public string Description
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

		public PnPIsoCutbackElbowsParameters Clone()
		{
			return new PnPIsoCutbackElbowsParameters(this.SeparateLine, this.Format, this.Description);
		}
		#endregion
	}
}
