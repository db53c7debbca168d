/*
 * Holds the isometric settings for one style and round-trips them through XML with one shared
 * XmlSerializer. Plain options sit on the class, while LDT, LDS, cutback elbow, fixed-length pipe,
 * BOM column and BOM description options live in section objects. Each section has its own
 * Modified flag; IsModified combines these with this object's flag, and ClearModified resets all
 * of them. Named paths are kept in an ordered list plus a lookup cache that FindPath fills and the
 * IsoPaths setter empties. FromXmlFile and ToXmlFile clear every flag, while Clone and CopyFrom
 * deep-copy through the setters and leave the result modified.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.ProcessPower.PnP3dIsoDbx
{
	/// <summary>
	/// Sets the root element name used by the shared serializer.
	/// </summary>
	[XmlRoot("PnPClientIsoSettings")]
	public class PnPClientIsoSettings
	{
		/// <summary>
		/// Date format enum.
		/// </summary>
		public enum DateStyle { eBritishFormat, eEuropeanFormat, eAmericanFormat, eStandardFormat }

		/// <summary>
		/// Starts true, so a new or deserialized object counts as changed until ClearModified runs.
		/// It is private, so the serializer skips it.
		/// </summary>
		[XmlIgnore]
		private bool Modified { get; set; } = true;
		private string m_xmlFileName;
		
		/// <summary>
		/// Keeps path entries in insertion order for serialization, while the hashtable below only
		/// caches name lookups that FindPath and AddPath add.
		/// </summary>
		private ArrayList m_isoPaths;
		private Hashtable m_nameToPathHashTable = new Hashtable();

		private string m_isoSamplePcfPath;
		private PnPIsoLDTableParameters m_isoLDT;
		private PnPIsoLDSParameters m_isoLDS;
		private PnPIsoCutbackElbowsParameters m_isoCutbackElbows;
		/// <summary>
		/// Only this section and the LDT section (set in the constructor) exist on a new object;
		/// the other sections stay null unless assigned or read from XML.
		/// </summary>
		private PnPIsoFixedLengthPipeParameters m_isoFixedLengthPipes = new PnPIsoFixedLengthPipeParameters();
		private PnPIsoBOMColumns m_isoBOMColumns;
		private PnPIsoBOMDescriptions m_isoBOMDescriptions;

		public String IsoStyleName { get; set; }

		private string m_StyleFilesDirectory = string.Empty;

		private string m_ProdOutputDirectory = string.Empty;

		private string m_QuickOutputDirectory = string.Empty;

		private string m_PCFsOutputDirectory = string.Empty;

		private string m_CustomExistingStatus = string.Empty;

		private bool m_FourDigitYearFormat = false;

		private DateStyle m_DateFormat = DateStyle.eAmericanFormat;

		private bool m_bDisplaySupport = true;

		private List<ConnectionText> m_ConnectionsTexts;

		private bool m_bCutList = false;

		/// <summary>
		/// PnPIsoPath entries carry no flag of their own, so only AddPath, SetLDT and the IsoPaths
		/// setter record path or table changes on this object. Connection texts are checked last,
		/// and any one modified entry makes the result true.
		/// </summary>
		[XmlIgnore]
		public bool IsModified
		{
			get
			{
				if (Modified) return true;
				if (IsoLDTable != null && IsoLDTable.Modified) return true;
				if (IsoLDS != null && IsoLDS.Modified) return true;
				if (IsoCutbackElbows != null && IsoCutbackElbows.Modified) return true;
				if (IsoFixedLengthPipes != null && IsoFixedLengthPipes.Modified) return true;
				if (IsoBOMColumns != null && IsoBOMColumns.Modified) return true;
				if (IsoBOMDescriptions != null && IsoBOMDescriptions.Modified) return true;
				if (ConnectionsTexts != null) return ConnectionsTexts.Any(x => x.Modified);
				return false;
			}
		}

		/// <summary>
		/// Building an XmlSerializer is costly, so one instance for this type is made once and
		/// reused by every load and save.
		/// </summary>
		static XmlSerializer s_serializer = new XmlSerializer(typeof(PnPClientIsoSettings));

		/// <summary>
		/// Combines "..", "Live Preview\Sample PCF\" and "SampleIsoPreview.pcf". Because the middle
		/// part already ends in a separator, Windows gives "..\Live Preview\Sample
		/// PCF\SampleIsoPreview.pcf".
		/// </summary>
		public static string ConstructDefaultSamplePcfPath()
		{
			return Path.Combine("..", ConstantStrings.PreviewSamplePCFLocation, ConstantStrings.PreviewSamplePCF);
		}

		public void ClearModified()
		{
			Modified = false;
			if (IsoLDTable != null) IsoLDTable.Modified = false;
			if (IsoLDS != null) IsoLDS.Modified = false;
			if (IsoCutbackElbows != null) IsoCutbackElbows.Modified = false;
			if (IsoFixedLengthPipes != null) IsoFixedLengthPipes.Modified = false;
			if (IsoBOMColumns != null) IsoBOMColumns.Modified = false;
			if (IsoBOMDescriptions != null) IsoBOMDescriptions.Modified = false;
			if (ConnectionsTexts != null) ConnectionsTexts.ForEach(x => x.Modified = false);
		}

		#region Enums

		#endregion

		#region Properties

		public string StyleFilesDirectory
		{
			get => m_StyleFilesDirectory;

			set
			{
				if (m_StyleFilesDirectory != value)
				{
					Modified = true;
					m_StyleFilesDirectory = value;
				}
			}
		}

		public string ProdOutputDirectory
		{
			get => m_ProdOutputDirectory;

			set
			{
				if (m_ProdOutputDirectory != value)
				{
					Modified = true;
					m_ProdOutputDirectory = value;
				}
			}
		}

		public string QuickOutputDirectory
		{
			get => m_QuickOutputDirectory;

			set
			{
				if (m_QuickOutputDirectory != value)
				{
					Modified = true;
					m_QuickOutputDirectory = value;
				}
			}
		}

		public string PCFsOutputDirectory
		{
			get => m_PCFsOutputDirectory;

			set
			{
				if (m_PCFsOutputDirectory != value)
				{
					Modified = true;
					m_PCFsOutputDirectory = value;
				}
			}
		}

		public string CustomExistingStatus
		{
			get => m_CustomExistingStatus;

			set
			{
				if (m_CustomExistingStatus != value)
				{
					Modified = true;
					m_CustomExistingStatus = value;
				}
			}
		}
		public bool UseFourDigitYearFormat
		{
			get => m_FourDigitYearFormat;
			set
			{
				if (m_FourDigitYearFormat != value)
				{
					Modified = true;
					m_FourDigitYearFormat = value;
				}
			}
		}

		public bool DisplaySupport
		{
			get => m_bDisplaySupport;
			set
			{
				if (m_bDisplaySupport != value)
				{
					Modified = true;
					m_bDisplaySupport = value;
				}
			}
		}

		public bool CutList
		{
			get => m_bCutList;
			set { if (m_bCutList != value) { Modified = true; m_bCutList = value; } }
		}

		public List<ConnectionText> ConnectionsTexts
		{
			get => this.m_ConnectionsTexts;
			set { Modified = true; this.m_ConnectionsTexts = value; }
		}

		public DateStyle DateFormat
		{
			get => m_DateFormat;
			set
			{
				if (m_DateFormat != value)
				{
					Modified = true;
					m_DateFormat = value;
				}
			}
		}
		/// <summary>
		/// Reading this property while it is null or empty stores the default from
		/// ConstructDefaultSamplePcfPath and raises Modified. A plain read can therefore make
		/// IsModified true.
		/// </summary>
		public string IsoSamplePcfPath
		{
			get
			{
				if (string.IsNullOrEmpty(m_isoSamplePcfPath))
				{
					Modified = true;
					m_isoSamplePcfPath = ConstructDefaultSamplePcfPath();
				}
				return m_isoSamplePcfPath;
			}
			set
			{
				if (m_isoSamplePcfPath != value)
				{
					Modified = true;
					m_isoSamplePcfPath = value;
				}
			}
		}

		/// <summary>
		/// Each IsoPath XML element maps to one array entry.
		/// </summary>
		[XmlElement("IsoPath")]
		public PnPIsoPath[] IsoPaths
		{
			// Returns a fresh array, so changes to it don't touch the list, though the PnPIsoPath
			// objects inside are shared.
			get
			{
				if (m_isoPaths == null)
					return null;
				PnPIsoPath[] array = new PnPIsoPath[m_isoPaths.Count];
				m_isoPaths.CopyTo(array);
				return array;
			}
			// A null value is ignored. Otherwise the list is replaced, and the cache is emptied so
			// FindPath can't return entries that are no longer in the list.
			set
			{
				if (value == null)
					return;
				m_isoPaths.Clear();
				m_nameToPathHashTable.Clear();
				foreach (PnPIsoPath pp in value)
					m_isoPaths.Add(pp);
				Modified = true;
			}
		}

		/// <summary>
		/// The section setters compare references, so assigning a different instance with equal
		/// values still raises Modified.
		/// </summary>
		[XmlElement("IsoLDTable")]
		public PnPIsoLDTableParameters IsoLDTable
		{
			get => m_isoLDT;
			set
			{
				if (this.m_isoLDT != value)
				{
					Modified = true;
					this.m_isoLDT = value;
				}
			}
		}

		[XmlElement("IsoLDS")]
		public PnPIsoLDSParameters IsoLDS
		{
			get => m_isoLDS;
			set
			{
				if (this.m_isoLDS != value)
				{
					Modified = true;
					this.m_isoLDS = value;
				}
			}
		}

		[XmlElement("IsoCutbackElbows")]
		public PnPIsoCutbackElbowsParameters IsoCutbackElbows
		{
			get => m_isoCutbackElbows;
			set
			{
				if (this.m_isoCutbackElbows != value)
				{
					Modified = true;
					this.m_isoCutbackElbows = value;
				}
			}
		}

		[XmlElement("IsoFixedLengthPipes")]
		public PnPIsoFixedLengthPipeParameters IsoFixedLengthPipes
		{
			get => m_isoFixedLengthPipes;
			set
			{
				if (this.m_isoFixedLengthPipes != value)
				{
					Modified = true;
					this.m_isoFixedLengthPipes = value;
				}
			}
		}

		[XmlElement("IsoBOMColumns")]
		public PnPIsoBOMColumns IsoBOMColumns
		{
			get => m_isoBOMColumns;
			set
			{
				if (this.m_isoBOMColumns != value)
				{
					Modified = true;
					this.m_isoBOMColumns = value;
				}
			}
		}

		[XmlElement("IsoBOMDescriptions")]
		public PnPIsoBOMDescriptions IsoBOMDescriptions
		{
			get => m_isoBOMDescriptions;
			set
			{
				if (this.m_isoBOMDescriptions != value)
				{
					Modified = true;
					this.m_isoBOMDescriptions = value;
				}
			}
		}

		/// <summary>
		/// Not serialized. Any assignment raises Modified, even the same value.
		/// </summary>
		[XmlIgnore]
		public string XmlFileName
		{
			get => m_xmlFileName;

			set
			{
				m_xmlFileName = value;
				Modified = true;
			}
		}

		#endregion

		#region Constructors
		/// <summary>
		/// The folder defaults go through the setters. Deserialization overwrites them with any
		/// values found in the XML.
		/// </summary>
		public PnPClientIsoSettings()
		{
			this.m_isoPaths = new ArrayList();
			this.m_isoLDT = new PnPIsoLDTableParameters();
			this.m_ConnectionsTexts = new List<ConnectionText>();
			this.StyleFilesDirectory = ConstantStrings.DefaultStyleFilesLocation;
			this.QuickOutputDirectory = ConstantStrings.DefaultQuickIsoLocation;
			this.ProdOutputDirectory = ConstantStrings.DefaultProdIsoLocation;
			this.PCFsOutputDirectory = ConstantStrings.DefaultPCFFilesLocation;
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Updates the value in place when the name is already known, or else appends a new entry
		/// and caches it. Either way it marks this object modified.
		/// </summary>
		public void AddPath(string strPathName, string strPathValue)
		{
			PnPIsoPath pip = FindPath(strPathName);
			if (pip != null)
				pip.PathValue = strPathValue;
			else
			{
				pip = new PnPIsoPath(strPathName, strPathValue);
				m_nameToPathHashTable[strPathName] = pip;
				m_isoPaths.Add(pip);
			}
			Modified = true;
		}

		/// <summary>
		/// Replaces the whole LDT section rather than editing it. The new instance's own flag
		/// starts true.
		/// </summary>
		public void SetLDT(bool Use, string WSName, string HeaderRow, string LNColumn)
		{
			m_isoLDT = new PnPIsoLDTableParameters(Use, WSName, HeaderRow, LNColumn);
			Modified = true;
		}

		/// <summary>
		/// An unknown name gives an empty string, not null.
		/// </summary>
		public string GetPath(string strPathName)
		{
			PnPIsoPath pip = FindPath(strPathName);
			if (pip != null)
				return pip.PathValue;
			return string.Empty;
		}

		/// <summary>
		/// Among entries with the same name, it prefers the first one with a non-empty value, or
		/// else the last match. For example, with ("A","") then ("A","x"), FindPath("A") returns
		/// the second entry and caches it. A miss returns null and caches nothing; a null name
		/// throws from Hashtable.Contains.
		/// </summary>
		public PnPIsoPath FindPath(string strPathName)
		{
			if (m_nameToPathHashTable.Contains(strPathName))
				return (PnPIsoPath)m_nameToPathHashTable[strPathName];

			PnPIsoPath candidate = null;
			foreach (PnPIsoPath pp in m_isoPaths)
				if (pp.PathName == strPathName)
				{
					candidate = pp;
					if (!string.IsNullOrEmpty(pp.PathValue))
						break;
				}
			if (candidate != null)
				m_nameToPathHashTable[strPathName] = candidate;
			return candidate;
		}

		public void ToXmlFile()
		{
			ToXmlFile(m_xmlFileName);
		}

		/// <summary>
		/// Clears the flags only after the writer has closed without throwing, so a failed save
		/// leaves the object marked as modified.
		/// </summary>
		public void ToXmlFile(string filename)
		{
			try
			{
				StreamWriter writer = new StreamWriter(filename);
				ToXmlStreamWriter(writer);
				writer.Close();
				this.ClearModified();
			}
			catch (SystemException)
			{
				throw;
			}
		}

		public void ToXmlStream(Stream stream)
		{
			StreamWriter writer = new StreamWriter(stream);
			ToXmlStreamWriter(writer);
		}

		public void ToXmlStreamWriter(StreamWriter writer)
		{
			s_serializer.Serialize(writer, this);
		}
		#endregion

		#region Static Methods

		/// <summary>
		/// Clearing the flags after loading makes a freshly read file report no changes, since the
		/// setters raised them during deserialization.
		/// </summary>
		public static PnPClientIsoSettings FromXmlFile(string filename)
		{
			StreamReader reader = new StreamReader(filename);
			PnPClientIsoSettings prefs = null;

			try
			{
				prefs = FromXmlStreamReader(reader);
				prefs.ClearModified();
			}
			catch (Exception)
			{

				reader.Close();
				throw;
			}
			reader.Close();
			return prefs;

		}

		/// <summary>
		/// Unlike FromXmlFile, this leaves the flags raised by deserialization. Closing the reader
		/// also closes the caller's stream.
		/// </summary>
		public static PnPClientIsoSettings FromXmlStream(Stream stream)
		{
			StreamReader reader = new StreamReader(stream);
			PnPClientIsoSettings prefs = null;
			try
			{
				prefs = FromXmlStreamReader(reader);
			}
			catch (Exception)
			{
				reader.Close();
				throw;
			}
			reader.Close();
			return prefs;
		}

		public static PnPClientIsoSettings FromXmlStreamReader(StreamReader reader)
		{
			return (PnPClientIsoSettings)s_serializer.Deserialize(reader);
		}

		/// <summary>
		/// A fresh object already holds the constructor's defaults, and CopyFrom overwrites them.
		/// </summary>
		public PnPClientIsoSettings Clone()
		{
			PnPClientIsoSettings prefs = new PnPClientIsoSettings();
			prefs.CopyFrom(this);
			return prefs;
		}

		/// <summary>
		/// Every section and connection text is cloned, so the two objects share no mutable state
		/// except through null sections. Because the XmlFileName setter always raises Modified,
		/// this object is always modified afterwards.
		/// </summary>
		public void CopyFrom(PnPClientIsoSettings src)
		{
			IsoStyleName = src.IsoStyleName;
			StyleFilesDirectory = src.StyleFilesDirectory;
			ProdOutputDirectory = src.ProdOutputDirectory;
			QuickOutputDirectory = src.QuickOutputDirectory;
			PCFsOutputDirectory = src.PCFsOutputDirectory;
			CustomExistingStatus = src.CustomExistingStatus;
			UseFourDigitYearFormat = src.UseFourDigitYearFormat;
			DisplaySupport = src.DisplaySupport;
			CutList = src.CutList;
			ConnectionsTexts = src.ConnectionsTexts?.Select(x => x.Clone()).ToList();
			DateFormat = src.DateFormat;
			// Reading the source's getter can store the default path in the source and mark the
			// source modified.
			IsoSamplePcfPath = src.IsoSamplePcfPath;
			// Rebuilds each path as a new PnPIsoPath. Going through the IsoPaths setter also
			// empties this object's lookup cache.
			IsoPaths = src.IsoPaths.Select(x => new PnPIsoPath(x.PathName, x.PathValue)).ToArray();
			this.IsoLDTable = src.IsoLDTable?.Clone();
			this.IsoLDS = src.IsoLDS?.Clone();
			this.IsoCutbackElbows = src.IsoCutbackElbows?.Clone();
			this.IsoFixedLengthPipes = src.IsoFixedLengthPipes?.Clone();
			this.IsoBOMColumns = src.IsoBOMColumns?.Clone();
			this.IsoBOMDescriptions = src.IsoBOMDescriptions?.Clone();
			this.XmlFileName = src.XmlFileName;
		}
		#endregion
	}
}
