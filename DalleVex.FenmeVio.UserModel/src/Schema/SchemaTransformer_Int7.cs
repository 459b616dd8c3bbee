/*
 * Runs one Int7 conversion step per call, chosen by the minor version of the project file. Each
 * step finds elements anywhere in the document by XPath and edits them in place. Steps 2 and 3
 * test whether a marker child already exists and skip elements that already have it.
 * GetMinProjectFileVersion and NeedConversion link this subschema to main project-file versions
 * 5022 and 5024.
 */
using DalleVex.FenmeVio.State;
using DalleVex.Core;
using System;
using System.Collections.Generic;
using System.Xml;
using EqType = DalleVex.API.EQType;
using EqSelection = DalleVex.API.EqStepSelection;
using DalleVex.FenmeVio.State.Facade;

namespace DalleVex.FenmeVio.UserModel.Schema
{
	/// <summary>
	///		Int7 subschema transforms.
	///		Version 1: airgap monitor results needed unique Guids per input
	///		Version 2: convertInputAndOutputEqSequenceSteps
	///		Version 3: import generator eq steps were added to sequences
	///		Version 4: integrated into 5022
	/// </summary>
	internal class SchemaTransformer_Int7 : SubSchemaTransformerBase
	{
		/// <summary>
		/// NeedConversion compares against this value: main version 5024 returns true and 5025
		/// returns false.
		/// </summary>
		private const int ProjectFileIntegrationVersion = 5024;

		public override int MinVer { get { return 0; } }
		public override int MaxVer { get { return 4; } }

		public override string ConfigName => "Int7";

		public override void TransformVersion(ProjectFileState projectFileState,
			IList<int> alreadyConverted,
			OmManager.ProjectConversionLogMessageHandler transformWarningDel)
		{
			// Minor versions 0 and 4, and any other value, match no case and leave the document
			// unchanged.
			switch (projectFileState.Version.Minor)
			{
				case 1: //v1 transform
					CreateNewGuidsForMonitors(projectFileState.XmlDoc);
					break;
				case 2: //v2 Transform
					ConvertInputAndOutputEqSequenceSteps(projectFileState.XmlDoc);
					break;
				case 3://v3 transform
					ConvertImportGenEqSteps(projectFileState.XmlDoc);
					break;
			}
		}

		private void ConvertImportGenEqSteps(XmlDocument xmlDoc)
		{
			foreach (XmlElement genEqSeq in xmlDoc.SelectNodes("//ImportGeneratorEqStep"))
			{
				// A missing EqType marks an unconverted step, so a step that already has one never
				// gets a second set of the three children.
				if (genEqSeq.SelectSingleNode("EqType") == null)
				{
					genEqSeq.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc,
						"EqType", nameof(EqType.Relative)));
					genEqSeq.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc,
						"ResultName", ""));
					genEqSeq.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc,
						"InputChannel", "0"));
				}
			}
		}

		/// <summary>
		/// Each existing Channel child is moved so that it sits before InputIndex, because
		/// InsertBefore relocates a node that is already in the tree.
		/// </summary>
		private void ConvertInputAndOutputEqSequenceSteps(XmlDocument xmlDoc)
		{
			//make old files have Channel before InputIndex
			foreach(XmlElement inputSeq in xmlDoc.SelectNodes("//ImportInputEqStep"))
				inputSeq.InsertBefore(inputSeq.SelectSingleNode("Channel"), inputSeq.SelectSingleNode("InputIndex"));
			foreach (XmlElement outputSeq in xmlDoc.SelectNodes("//ImportOutputEqStep"))
			{
				// A missing Selection marks an unconverted step. Selection is set to FromFile, and
				// EqHandle gets an empty Null child.
				if (outputSeq.SelectSingleNode("Selection") == null)
				{
					//add Selection and EqHandle(null)
					outputSeq.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Selection", nameof(EqSelection.FromFile)));
					XmlElement eqHandle = xmlDoc.CreateElement("EqHandle");
					eqHandle.AppendChild(xmlDoc.CreateElement("Null"));
					outputSeq.AppendChild(eqHandle);
				}
			}
		}

		/// <summary>
		///		airgap monitor results needed unique Guids per input
		/// </summary>
		/// <param name="xmlDoc"></param>
		private void CreateNewGuidsForMonitors(XmlDocument xmlDoc)
		{
			//setAttribute GUID for nonFirst Freq Input FFT monitors
			foreach (XmlElement fftResult in xmlDoc.SelectNodes("//FreqDomainMonitor/FFTMonitorResult"))
			{
				// Only results whose Input parses above 0 get the attribute, and all of them get
				// the same fixed literal. Results with Input 0 or with no Input attribute are left
				// unchanged.
				if (fftResult.HasAttribute("Input") && XmlProtectedDocument.ParseInt(fftResult.GetAttribute("Input")) > 0)
					fftResult.SetAttribute("GUID", "2928B36E-393C-4FD8-B798-D453DC7C9002");
			}

			foreach (XmlElement tdmMonResult in xmlDoc.SelectNodes("//ScopeMonitorResultsCollection/ScopeMonitorResult"))
			{
				if (tdmMonResult.HasAttribute("Input") && XmlProtectedDocument.ParseInt(tdmMonResult.GetAttribute("Input")) > 0)
					tdmMonResult.SetAttribute("GUID", "3EAFB4F1-6AFB-435A-BFC7-3EAD941C0E97");
			}
		}

		/// <summary>
		/// With MaxVer 4, every valid sub-version returns 5022 here. For example, sub-version 3
		/// returns 5022, and only a value above 4 would return 5024.
		/// </summary>
		public override int GetMinProjectFileVersion(int subSchemaVersion)
		{
			if (subSchemaVersion <= 4) return 5022;
		    return ProjectFileIntegrationVersion;
		}

		public override bool NeedConversion(int mainSchemaVersion)
		{
		    return mainSchemaVersion <= ProjectFileIntegrationVersion;
		}
	}
}
