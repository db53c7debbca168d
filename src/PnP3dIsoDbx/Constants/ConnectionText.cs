/*
 * Holds one connection-text setting: a ShowCoordsName string, a Format string and a list of
 * property field names. Its Modified flag starts true and setters raise it; PnPClientIsoSettings
 * reads and clears the flags on its list of these objects.
 */
using System.Xml.Serialization;
using System.Collections.Specialized;
using System.Linq;

namespace Autodesk.ProcessPower.PnP3dIsoDbx
{
	public class ConnectionText
	{
		private string m_ShowCoordsName = string.Empty;
		[XmlIgnore]
		public bool Modified { get; set; } = true;
		public string ShowCoordsName
		{
			get => this.m_ShowCoordsName;
			set { if (this.m_ShowCoordsName != value) { Modified = true; this.m_ShowCoordsName = value; } }
		}
		
		private StringCollection m_PropertyFields;
		public StringCollection PropertyFields
		{
			get => this.m_PropertyFields;
			set { Modified = true; this.m_PropertyFields = value; }
		}

		private string m_Format = string.Empty;
		public string Format
		{
			get => m_Format;
			set { if (this.m_Format != value) { Modified = true; m_Format = value; } }
		}
		
		public ConnectionText()
		{
			this.Format = string.Empty;
			this.ShowCoordsName = string.Empty;
			this.PropertyFields = new StringCollection();
		}

		public ConnectionText Clone()
		{
			ConnectionText copy = new ConnectionText { ShowCoordsName = this.ShowCoordsName, Format = this.Format };
			// StringCollection is non-generic, so Cast<string> is needed before ToArray. The copy
			// keeps the collection its constructor made, so later edits to either list don't reach
			// the other.
			copy.PropertyFields.AddRange(this.PropertyFields.Cast<string>().ToArray());
			return copy;
		}
		
	}
}
