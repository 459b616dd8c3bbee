/*
 * Upgrades a project file's XML for the "Dev_7.0" subschema by editing the XmlDocument in place,
 * one minor version per call. TransformVersion reads the minor part of the file's version and runs
 * only the step written for that minor value. The steps build on each other: step 3 adds trigger
 * elements that step 5 reshapes, step 4 leaves a LevelSlope sibling that step 5 moves, and step 9
 * adds THD+N results that step 11 removes again. The steps that add results check for an existing
 * entry first, so a list that already has one is not given a duplicate. NeedConversion and
 * GetMinProjectFileVersion both compare against the single project-file version constant.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State;
using DalleVex.Om.Common;
using static DalleVex.FenmeVio.State.Facade.OmManager;

namespace DalleVex.FenmeVio.UserModel.Schema
{
   /// <summary>
   /// Transforms project files through the Dev 7.0 subschema versions
   /// </summary>
   internal class SchemaTransformer_Dev_7_0 : SubSchemaTransformerBase
   {
      #region Constants

      /// <summary>
      /// Project-file version that GetMinProjectFileVersion returns for every subschema version,
      /// and the inclusive upper bound NeedConversion uses. For example, main schema 5024 needs
      /// conversion and 5025 does not.
      /// </summary>
      private const int ProjectFileIntegrationVersion = 5024;

      /// <summary>
      /// Element names that AddLevelTrigger and AddTriggerTimeoutToTriggeredAcquisitionSettings
      /// search for at any depth by prefixing "//".
      /// </summary>
      private static string[] TriggeredAcqSettingsKinds = new[]
      {
         "SignalAnalyzerSettings",
         "TriggeredAcquisitionSettings"
      };

      #endregion

      #region SubSchemaTransformerBase

      /// <summary>
      /// Minimum version of schema that we know how to transform (came from)
      /// </summary>
      public override int MinVer
      {
         get { return 0; }
      }

      /// <summary>
      /// Maximum version of schema that we know how to transform (came from)
      /// </summary>
      public override int MaxVer
      {
         // Minor 12 lies inside the MinVer..MaxVer range but has no case in the switch below, so a
         // document at 12 passes through TransformVersion unchanged.
         get { return 12; }
      }

      /// <summary>
      /// Converts the passed-in XML file into one at the current version
      /// </summary>
      /// <param name="projectFileState">The project file state.</param>
      /// <param name="alreadyConverted">The version numbers that have already been converted (to avoid conversion loops)</param>
      public override void TransformVersion(ProjectFileState projectFileState, IList<int> alreadyConverted,
         ProjectConversionLogMessageHandler transformWarningDel)
      {
         // Each case is the step for a document currently at that minor version, so one call runs
         // exactly one step. Minor values with no case, such as 0, 2 and 12, match nothing and
         // leave the XML untouched.
         switch(projectFileState.Version.Minor) // version is <major>.<minor>.<patch>
         {
            case 1:
               ConvertFftLength(projectFileState.XmlDoc);
               break;
            case 3:
               AddTransferFunctionTriggerType(projectFileState.XmlDoc);
               break;
            case 4:
               AddLevelTrigger(projectFileState.XmlDoc);
               break;
            case 5:
               MoveSlope(projectFileState.XmlDoc);
               break;
            case 6:
               AddTriggerTimeoutToTriggeredAcquisitionSettings(projectFileState.XmlDoc);
               break;
            case 7:
               AddReferenceWaveformAndCrossCorrelationToAcousticResponseAndContinuousSweep(projectFileState.XmlDoc);
               break;
            case 8:
               AddRubAndBuzzLoudnessResultToAcousticResponse(projectFileState.XmlDoc);
               break;
            case 9:
               AddThdNLevelAndRatioToAcousticResponseContinuousSweepLoudspeakerProductionTest(projectFileState.XmlDoc);
               break;
            case 10:
               ConvertThdNRatioToThdXyResult(projectFileState.XmlDoc);
               break;
            case 11:
               RemoveFiltersAndThdNFromFastSweep(projectFileState.XmlDoc);
               break;
         }
      }
      #endregion

      #region Utility

		/// <summary>
		/// Works in two passes. First it strips the THD+N level and ratio results from the same
		/// result lists that step 9 added them to. Then it deletes five filter settings that sit
		/// directly under every AcousticResponse, Chirp and LoudspeakerTest element. Each removal
		/// is guarded by a null check, so an element that lacks any of these children is simply
		/// left as it is.
		/// </summary>
		private void RemoveFiltersAndThdNFromFastSweep(XmlDocument xmlDoc)
		{
            var kinds = new [] 
				{ 
					"//AcousticResponse", 
					"//Chirp", 
					"//LoudspeakerTest"
				};

            // These are the same five result-list paths that
            // AddThdNLevelAndRatioToAcousticResponseContinuousSweepLoudspeakerProductionTest
            // fills, so every list that step 9 touched is cleaned here.
            var ResultsCollectionPaths = new[]
				{
         		"//AcousticResponse/ChirpBaseSettings/ResultsCollection/ResultTypeList[@Name='PrimaryResults']",
					"//Chirp/ChirpBaseSettings/ResultsCollection/ResultTypeList[@Name='PrimaryResults']",
					"//LoudspeakerTest/LoudspeakerTestSettings/ResultsCollection/ResultTypeList[@Name='PrimaryResults']",
					"//ChirpBaseSettings[@Name='FullAnalysisChirpSettings']/ResultsCollection/ResultTypeList[@Name='OptionalResults']",
					"//ChirpBaseSettings[@Name='AcousticResponseSettings']/ResultsCollection/ResultTypeList[@Name='OptionalResults']",
				};

         foreach (var ResultsCollectionListPath in ResultsCollectionPaths)
         {
            foreach (XmlElement resultsListNode in xmlDoc.SelectNodes(ResultsCollectionListPath))
            {
               // The lookup is by the InternalName of each ResultType entry.
               var thdNLevelVsFrequencyNode = resultsListNode.SelectSingleNode("ResultType[InternalName='ThdNLevelVsFrequency']");
               // SelectSingleNode returns only the first match, so if a list held two entries with
               // this InternalName, only one is removed.
               if(thdNLevelVsFrequencyNode != null) resultsListNode.RemoveChild(thdNLevelVsFrequencyNode);
               var thdNRatioVsFrequencyNode = resultsListNode.SelectSingleNode("ResultType[InternalName='ThdNRatioVsFrequency']");
               if (thdNRatioVsFrequencyNode != null) resultsListNode.RemoveChild(thdNRatioVsFrequencyNode);
            }
         }

         foreach (var kind in kinds)
         {
            // Because each path starts with "//", matching elements are found at any depth. The
            // filter children, however, are searched only as direct children of each matched
            // element.
            foreach(XmlElement configNode in xmlDoc.SelectNodes(kind))
            {
               void RemoveFilters(XmlElement context)
               {
                  var lowpassFilterTypeNode = context.SelectSingleNode("LowpassFilterType");
                  if (lowpassFilterTypeNode != null) context.RemoveChild(lowpassFilterTypeNode);

                  var lowpassCornerFreqNode = context.SelectSingleNode("LowpassCornerFreq");
                  if (lowpassCornerFreqNode != null) context.RemoveChild(lowpassCornerFreqNode);

                  var weightingFilterNode = context.SelectSingleNode("WeightingFilter");
                  if (weightingFilterNode != null) context.RemoveChild(weightingFilterNode);

                  var highpassFilterTypeNode = context.SelectSingleNode("HighpassFilterType");
                  if (highpassFilterTypeNode != null) context.RemoveChild(highpassFilterTypeNode);

                  var highpassFilterFreqNode = context.SelectSingleNode("HighpassFilterFreq");
                  if (highpassFilterFreqNode != null) context.RemoveChild(highpassFilterFreqNode);
               }

               RemoveFilters(configNode);
            }
         }
      }

      /// <summary>
      /// Renames each DataResultConfig whose Name attribute is ThdNRatioVsFrequency to ThdXyResult.
      /// The new settings are then appended to the element that RenameNode returns: Normalize is
      /// set to false and Calculation to the default (zero) value of DistortionRatioCalculation.
      /// </summary>
      private void ConvertThdNRatioToThdXyResult(XmlDocument xmlDoc)
      {
         foreach (var kind in new[]
         {
            "ChirpBaseSettings",
            "LoudspeakerTestSettings",
         })
         {
            // The match is on the Name attribute of DataResultConfig, and only under
            // ResultsListElements of the two settings kinds listed above.
            foreach (XmlElement element in xmlDoc.SelectNodes("//" + kind + "/ResultsCollection/ResultsListElements/DataResultConfig[@Name='ThdNRatioVsFrequency']"))
            {
               var renamedElement = SchemaTransformerHelper.RenameNode(element, "ThdXyResult");
               renamedElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Normalize", false.ToXmlString()));
               renamedElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Calculation", XmlProtectedDocument.EnumToXmlString(default(DistortionRatioCalculation))));
            }
         }
      }

      private void AddTriggerTimeoutToTriggeredAcquisitionSettings(XmlDocument xmlDoc)
      {
         foreach (var kind in TriggeredAcqSettingsKinds)
         {
            foreach (XmlElement element in xmlDoc.SelectNodes("//" + kind))
            {
               var sourceElement = element.SelectSingleNode("TriggerInput");
               // The value is a fixed "30.0". If TriggerInput is missing, InsertAfter gets a null
               // reference node, and XmlNode then inserts the new element as the first child.
               element.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "TriggerTimeout", "30.0"), sourceElement);
            }
         }
      }

      /// <summary>
      /// The first loop handles the LevelTrigger elements that step 4 created. The second loop
      /// gives TransferFnSettings a complete LevelTrigger. The order matters: the second loop's new
      /// LevelTrigger elements already carry a LevelSlope, so running them through the first loop
      /// would give them a second, default LevelSlope.
      /// </summary>
      private void MoveSlope(XmlDocument xmlDoc) // Move the LevelSlope setting into LevelTrigger
      {
         foreach (XmlElement element in xmlDoc.SelectNodes("//LevelTrigger")) // There are cases where we need to find an existing LevelSlope node and move that node to LevelTrigger
         {
            // The search is among the LevelTrigger's siblings, because AddLevelTrigger inserted
            // LevelSlope next to LevelTrigger rather than inside it.
            var sourceElement = element.ParentNode.SelectSingleNode("LevelSlope");
            if (sourceElement != null)
            {
               element.ParentNode.RemoveChild(sourceElement);
               element.AppendChild(sourceElement);
            }
            else // There are cases where we just need to create a LevelSlope node inside of LevelTrigger. We default it to Positive.
            {
               element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "LevelSlope", "Positive"));
            }
         }
		 foreach( XmlElement element in xmlDoc.SelectNodes( "//TransferFnSettings" ) )
         {
            var sourceElement = element.SelectSingleNode("TriggerType");
            // Unlike step 4, this LevelTrigger is built with LevelSlope inside it from the start,
            // because TransferFnSettings never had a sibling LevelSlope to move.
            var rightElement = SchemaTransformerHelper.MakeNamedElement(xmlDoc, "LevelTrigger", "LevelTrigger");
            rightElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "TriggerLevelDisplayUnit", "InstantaneousVolts"));
            rightElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "TriggerLevel", "0.01")); // default is 0.01 V
            rightElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "InputDomain", "Analog"));
            rightElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "LevelSlope", "Positive"));

            // Placed after the TriggerType that AddTransferFunctionTriggerType inserted after
            // CalcMode. If TriggerType is absent, the element goes first.
            element.InsertAfter(rightElement, sourceElement);

            // LevelTriggerInput and LevelTriggerChannel were inserted by step 3 and are dropped
            // here. The Match* elements below are kept but renamed to their Trigger* names.
            var leftElement = element.SelectSingleNode("LevelTriggerInput");
            if (leftElement != null)
            {
               element.RemoveChild(leftElement);
            }

            leftElement = element.SelectSingleNode("LevelTriggerChannel");
            if (leftElement != null)
            {
               element.RemoveChild(leftElement);
            }

            leftElement = element.SelectSingleNode("MatchInputIndex");
            if (leftElement != null)
            {
               SchemaTransformerHelper.RenameNode(leftElement, "TriggerInputIndex");
            }

            leftElement = element.SelectSingleNode("MatchChannel");
            if (leftElement != null)
            {
               SchemaTransformerHelper.RenameNode(leftElement, "TriggerChannel");
            }

            leftElement = element.SelectSingleNode("MatchTimeout");
            if (leftElement != null)
            {
               SchemaTransformerHelper.RenameNode(leftElement, "TriggerTimeout");
            }
         }
      }
      
      /// <summary>
      /// Compares each ResultType's InternalName text with InvariantCulture, which is
      /// case-sensitive. Every ResultType is expected to have an InternalName child; one without it
      /// makes the lookup throw.
      /// </summary>
      private static bool ContainsResult(XmlElement resultTypeList, string resultType)
      {
         foreach (XmlElement resultElement in resultTypeList.SelectNodes("ResultType"))
         {
            if(string.Compare(resultElement.SelectSingleNode("InternalName").InnerText, resultType, StringComparison.InvariantCulture) == 0)
               return true;
         }
         return false;
      }

      /// <summary>
      /// Builds a ResultType with children in a fixed order: Id, InternalName, DisplayString,
      /// XAxis, DataAxis, IsDerived, DisplayType. Id is always "1", whatever the other arguments
      /// are.
      /// </summary>
      private static XmlElement CreateResultTypeElement(XmlDocument xmlDoc, string internalName, string displayString, string xAxis, string dataAxis, bool isDerived, string displayType)
      {
         var resultTypeEl = xmlDoc.CreateElement("ResultType");
         resultTypeEl.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Id", "1"));
         resultTypeEl.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "InternalName", internalName));
         resultTypeEl.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "DisplayString", displayString));
         resultTypeEl.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "XAxis", xAxis));
         resultTypeEl.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "DataAxis", dataAxis));
         resultTypeEl.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "IsDerived", isDerived.ToXmlString()));
         resultTypeEl.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "DisplayType", displayType));
         return resultTypeEl;
      }

      private void AddReferenceWaveformAndCrossCorrelationToAcousticResponseAndContinuousSweep(XmlDocument xmlDoc)
      {//AcousticResponse and Chirp are the same thing, however this xpath selects for both PrimaryResults and OptionalResults so add for both.
         // There is no LoudspeakerTest path here, unlike step 9, so loudspeaker tests do not
         // receive these two results.
         var ResultsCollectionPaths = new[]
         {
            "//AcousticResponse/ChirpBaseSettings/ResultsCollection/ResultTypeList[@Name='PrimaryResults']",
            "//Chirp/ChirpBaseSettings/ResultsCollection/ResultTypeList[@Name='PrimaryResults']",
            "//ChirpBaseSettings[@Name='FullAnalysisChirpSettings']/ResultsCollection/ResultTypeList[@Name='OptionalResults']",
            "//ChirpBaseSettings[@Name='AcousticResponseSettings']/ResultsCollection/ResultTypeList[@Name='OptionalResults']",
         };
         
         foreach (var ResultsCollectionListPath in ResultsCollectionPaths)
         {
            foreach (XmlElement resultsListNode in xmlDoc.SelectNodes(ResultsCollectionListPath))
            {
               // Checking before appending means a list that already holds ReferenceWaveform keeps
               // its existing entry and gets no second copy.
               if (!ContainsResult(resultsListNode, "ReferenceWaveform"))
               {
                  resultsListNode.AppendChild(CreateResultTypeElement(xmlDoc, "ReferenceWaveform", "Reference Waveform", "WaveformTime", "InstantaneousOutputLevel", false, "Xy"));
               }
               if (!ContainsResult(resultsListNode, "CorrelationVsTime"))
               {
                  resultsListNode.AppendChild(CreateResultTypeElement(xmlDoc, "CorrelationVsTime", "Cross Correlation", "Time", "CrossCorrelation", false, "Xy"));
               }
   }
         }
      }
      
      private void AddThdNLevelAndRatioToAcousticResponseContinuousSweepLoudspeakerProductionTest(XmlDocument xmlDoc)
      {//AcousticResponse and Chirp are the same thing, however this xpath selects for both PrimaryResults and OptionalResults so add for both.
         // Same paths as step 7 plus LoudspeakerTest primary results.
         // RemoveFiltersAndThdNFromFastSweep, at step 11, removes these two entries again from
         // exactly these lists.
         var ResultsCollectionPaths = new[]
         {
            "//AcousticResponse/ChirpBaseSettings/ResultsCollection/ResultTypeList[@Name='PrimaryResults']",
            "//Chirp/ChirpBaseSettings/ResultsCollection/ResultTypeList[@Name='PrimaryResults']",
            "//LoudspeakerTest/LoudspeakerTestSettings/ResultsCollection/ResultTypeList[@Name='PrimaryResults']",
            "//ChirpBaseSettings[@Name='FullAnalysisChirpSettings']/ResultsCollection/ResultTypeList[@Name='OptionalResults']",
            "//ChirpBaseSettings[@Name='AcousticResponseSettings']/ResultsCollection/ResultTypeList[@Name='OptionalResults']",
         };

         foreach (var ResultsCollectionListPath in ResultsCollectionPaths)
         {
            foreach (XmlElement resultsListNode in xmlDoc.SelectNodes(ResultsCollectionListPath))
            {
               if (!ContainsResult(resultsListNode, "ThdNLevelVsFrequency"))
               {
                  resultsListNode.AppendChild(CreateResultTypeElement(xmlDoc, "ThdNLevelVsFrequency", "THD+N Level", "Frequency", "ThdNLevel", false, "Xy"));
               }
               if (!ContainsResult(resultsListNode, "ThdNRatioVsFrequency"))
               {
                  resultsListNode.AppendChild(CreateResultTypeElement(xmlDoc, "ThdNRatioVsFrequency", "THD+N Ratio", "Frequency", "ThdNRatio", false, "Xy"));
               }
   }
         }
      }

      private void AddRubAndBuzzLoudnessResultToAcousticResponse(XmlDocument xmlDoc)
      {
         // Only AcousticResponse lists get this result. Chirp and LoudspeakerTest lists are not
         // touched by this step.
         var ResultsCollectionPaths = new[]
         {
            "//AcousticResponse/ChirpBaseSettings/ResultsCollection/ResultTypeList[@Name='PrimaryResults']",
            "//ChirpBaseSettings[@Name='AcousticResponseSettings']/ResultsCollection/ResultTypeList[@Name='OptionalResults']",
         };

         foreach (var ResultsCollectionListPath in ResultsCollectionPaths)
         {
            foreach (XmlElement resultsListNode in xmlDoc.SelectNodes(ResultsCollectionListPath))
            {
               if (!ContainsResult(resultsListNode, "RubAndBuzzLoudness"))
               {
                  resultsListNode.AppendChild(CreateResultTypeElement(xmlDoc, "RubAndBuzzLoudness", "Rub and Buzz Loudness", "Frequency", "Phons", false, "Xy"));
               }
      }
         }
      }

      /// <summary>
      /// TriggerType is "None" only when the MatchPercent text is exactly "0"; any other text,
      /// "0.0" for example, gives "Match". An element without MatchPercent makes this step throw.
      /// </summary>
      private void AddTransferFunctionTriggerType(XmlDocument xmlDoc)
      {
         foreach (XmlElement element in xmlDoc.SelectNodes("//TransferFnSettings"))
         {
            var matchval = "Match";
            var matchPercentNode = element.SelectSingleNode("MatchPercent");
            if(matchPercentNode.InnerText == "0")
               matchval = "None";
            // All three elements are inserted directly after CalcMode in reverse order, so the
            // result reads CalcMode, TriggerType, LevelTriggerInput, LevelTriggerChannel. If
            // CalcMode is missing, each insert goes to the front, and the same relative order
            // still holds.
            element.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "LevelTriggerChannel", "0"), element.SelectSingleNode("CalcMode"));
            element.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "LevelTriggerInput", "0"), element.SelectSingleNode("CalcMode"));
            element.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "TriggerType", matchval), element.SelectSingleNode("CalcMode"));
         }
		 }

      /// <summary>
      /// Adds a LevelTrigger after TriggerType, then a LevelSlope as its next sibling rather than
      /// its child. MoveSlope, at step 5, later moves that LevelSlope into LevelTrigger.
      /// </summary>
      private void AddLevelTrigger(XmlDocument xmlDoc)
      {
         foreach (var kind in TriggeredAcqSettingsKinds)
         {
            foreach (XmlElement element in xmlDoc.SelectNodes("//" + kind))
		    {
               var sourceElement = element.SelectSingleNode("TriggerType");
               var rightElement = SchemaTransformerHelper.MakeNamedElement(xmlDoc, "LevelTrigger", "LevelTrigger");
               rightElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "TriggerLevelDisplayUnit", "InstantaneousVolts"));
               rightElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "TriggerLevel", "0.01"));// default is 0.01 V
               rightElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "InputDomain", "Analog"));
               // If TriggerType is missing, the LevelTrigger becomes the first child, and
               // LevelSlope still follows it.
               element.InsertAfter(rightElement, sourceElement);
               element.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "LevelSlope", "Positive"), rightElement);
            }
         }
      }

      /// <summary>
      /// Converts FftLength from an FFTLength enum to a length in samples
      /// </summary>
      /// <param name="xmlDoc"></param>
      private void ConvertFftLength(XmlDocument xmlDoc)
      {
         foreach (XmlElement element in xmlDoc.SelectNodes("//SignalAnalyzerSettings/FftLength"))
         {
            // The stored text is an FFTLength enum name. It is parsed and replaced by the sample
            // count that Enums.LengthInSamples gives for it. Only FftLength elements that are
            // direct children of SignalAnalyzerSettings are converted.
            var lengthEnum = (FFTLength)XmlProtectedDocument.ParseEnum(typeof(FFTLength), element.InnerText);
            element.InnerText = XmlProtectedDocument.IntToXmlString(Enums.LengthInSamples(lengthEnum)); // translate the enum to a number length in samples
         }
      }

      #endregion
	  /// <summary>
	  /// Returns the minimum project file version that will upgrade the subschema to the desired subschema version
	  /// </summary>
	  /// <param name="subSchemaVersion">The desired subschema version</param>
	  /// <returns></returns>
	  public override int GetMinProjectFileVersion(int subSchemaVersion)
	  {
		  // The argument is not consulted, so every subschema version maps to the same project
		  // file version.
		  return ProjectFileIntegrationVersion;
	  }
	  /// <summary>
	  /// Returns whether a project file at the given main schema version needs conversion
	  /// </summary>
	  /// <param name="mainSchemaVersion">The main schema version of the project file</param>
	  /// <returns></returns>
	  public override bool NeedConversion(int mainSchemaVersion)
	  {
		  // The comparison is inclusive: a file at exactly the integration version still needs
		  // conversion.
		  return  mainSchemaVersion <= ProjectFileIntegrationVersion ;
	  }
	  /// <summary>
	  /// Returns the subschema name
	  /// </summary>
	  public override string ConfigName
	  {
		  get
		  {
			  // Name under which this subschema transformer is identified.
			  return "Dev_7.0";
		  }
	  }
   }
}
