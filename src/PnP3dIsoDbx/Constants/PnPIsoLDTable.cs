/*
 * Holds LDT options: an on/off switch, a worksheet name, a header row and a line column. They are
 * serialized as attributes named use, worksheet, headerRow and lineColumn, with a Modified flag
 * that starts true and is raised by the setters.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Autodesk.ProcessPower.PnP3dIsoDbx
{
	public class PnPIsoLDTableParameters 
	{
		#region Variables

		// LDT parameters
		private bool m_bUse;
		/// <summary>
		/// The strings start as null. XmlSerializer omits an attribute whose value is null, so an
		/// unset value doesn't appear in the file.
		/// </summary>
		private string m_strWSName;
		private string m_strHeaderRow;
		private string m_strLNColumn;
		
		#endregion

		[XmlIgnore]
		public bool Modified { get; set; } = true;

		#region Constructors

		public PnPIsoLDTableParameters()
		{
		}

		/// <summary>
		/// Sets the fields directly without the setters. PnPClientIsoSettings.SetLDT builds a fresh
		/// section through this constructor.
		/// </summary>
		public PnPIsoLDTableParameters(bool Use, string WSName,
			string HeaderRow, string LNColumn)
		{
			m_bUse = Use;
			m_strWSName = WSName;
			m_strHeaderRow = HeaderRow;
			m_strLNColumn = LNColumn;
		}

		#endregion

		#region Properties
		
		[XmlAttribute("use")]
		public bool UseLDT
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

		[XmlAttribute("worksheet")]
		public string WorksheetName
		{
			get => m_strWSName;

			set
			{
				if (m_strWSName != value)
				{
					Modified = true;
					m_strWSName = value;
				}
			}
		}

		[XmlAttribute("headerRow")]
		public string HeaderRow
		{
			get => m_strHeaderRow;

			set
			{
				if (m_strHeaderRow != value)
				{
					Modified = true;
					m_strHeaderRow = value;
				}
			}
		}

		[XmlAttribute("lineColumn")]
		public string LineColumn
		{
			get => m_strLNColumn;

			set
			{
				if (m_strLNColumn != value)
				{
					Modified = true;
					m_strLNColumn = value;
				}
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// A field-for-field copy; strings are immutable, so sharing them is harmless.
		/// </summary>
		public PnPIsoLDTableParameters Clone()
		{
			return new PnPIsoLDTableParameters(this.UseLDT, this.WorksheetName, this.HeaderRow, this.LineColumn);
		}
		#endregion
	}
}
