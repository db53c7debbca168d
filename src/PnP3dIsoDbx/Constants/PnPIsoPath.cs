/*
 * Pairs a path name with its value, serialized as the "name" and "path" attributes. It has no
 * change flag, and the parameterless constructor is needed by XmlSerializer.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Autodesk.ProcessPower.PnP3dIsoDbx
{
	public class PnPIsoPath 
	{
		private string m_strPathName;
		private string m_strPathValue;

		public PnPIsoPath() { }

		public PnPIsoPath(string pathname, string pathvalue)
		{
			m_strPathName = pathname;
			m_strPathValue = pathvalue;
		}

		[XmlAttribute("name")]
		public string PathName
		{
			get => m_strPathName;
			set => m_strPathName = value;
		}

		[XmlAttribute("path")]
		public string PathValue
		{
			get => m_strPathValue;
			set => m_strPathValue = value;
		}
	}
}
