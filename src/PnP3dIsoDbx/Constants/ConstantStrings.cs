/*
 * Gives fixed relative folder fragments, the sample preview PCF file name and two key strings,
 * each as a get-only static property that returns a literal.
 */
using System;

namespace Autodesk.ProcessPower.PnP3dIsoDbx
{
	public static class ConstantStrings
	{
		public static string PreviewSamplePCFLocation
		{
			get => "Live Preview\\Sample PCF\\";
		}
		public static string PreviewSamplePCF
		{
			get => "SampleIsoPreview.pcf";
		}
		public static string DefaultStyleFilesLocation
		{
			get => "\\";
		}
		public static string DefaultQuickIsoLocation
		{
			get => "\\QuickIsos\\";
		}
		public static string DefaultProdIsoLocation
		{
			get => "\\ProdIsos\\";
		}
		public static string DefaultPCFFilesLocation
		{
			get => "\\PCFs";
		}
		public static String LDTFILE
		{
			get => "LDTFile";
		}
		public static string LDSFILE
		{
			get => "LDSFILE";
		}
	}
}
