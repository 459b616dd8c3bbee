/*
 * Builds up and reshapes the measurand channel settings under each
 * SignalPathInputConnectorSettings, one step per call, chosen by the file's minor version. Step 0
 * creates the channel array with 16 named entries. Later steps copy channel names into the
 * entries, fold the AcousticInputs flag into Measure, turn Assignment numbers into enum names,
 * move acoustic references into per-channel SensitivitySettings, lift the display unit to the
 * array, and add gain. Each step relies on the shape left by earlier ones, for example the 16
 * names SignalPathSetupMeasurandChannelSettings_0 to _15 and a Measure child, so the steps have to
 * run in ascending order.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace DalleVex.FenmeVio.UserModel.Schema
{
	/// <summary>
	///		Measurand subschema transforms
	///		Version 1: add measurand settings
	/// </summary>
	internal class SchemaTransformer_Measurands : SubSchemaTransformerBase
	{
		/// <summary>
		/// GetMinProjectFileVersion always returns this value, and NeedConversion is true for any
		/// main version up to and including it.
		/// </summary>
		private const int ProjectFileIntegrationVersion = 5026;

		public override int MinVer { get { return 0; } }
		/// <summary>
		/// The switch handles minor versions 0 to 6, so version 7 matches no case.
		/// </summary>
		public override int MaxVer { get { return 7; } }

		public override string ConfigName => "Measurands";

		public override void TransformVersion(ProjectFileState projectFileState,
			IList<int> alreadyConverted,
			OmManager.ProjectConversionLogMessageHandler transformWarningDel)
		{
			switch (projectFileState.Version.Minor)
			{
				case 0: AddMeasurandSettings(projectFileState.XmlDoc); break;
				case 1: MoveChannelNamesToMeasurands(projectFileState.XmlDoc); break;
				case 2: RemoveAcousticCheckbox(projectFileState.XmlDoc); break;
				case 3: TypeChangeChannelAssignment(projectFileState.XmlDoc); break;
				case 4: RemoveAcousticReferences(projectFileState.XmlDoc); break;
				case 5: ConvertSensitivityDisplayUnit(projectFileState.XmlDoc); break;
				case 6: AddMeasurandChannelGain(projectFileState.XmlDoc); break;
			}
		}

		private void AddMeasurandChannelGain(XmlDocument xmlDoc)
		{
			// GainDisplayUnit goes right after the array-level DisplayUnit created by step 5, and
			// every channel entry then gets a Gain of 1.0 appended.
			foreach (XmlElement arrayNode in xmlDoc.SelectNodes("//SignalPathSetupMeasurandChannelSettingsArray"))
			{
				arrayNode.InsertAfter(
					SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "GainDisplayUnit",
						"SensitivityDb"),
					arrayNode.SelectSingleNode("DisplayUnit"));

				foreach(object channelNode in arrayNode.SelectNodes("SignalPathSetupMeasurandChannelSettings"))
					((XmlElement)channelNode).AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Gain", "1.0"));
			}
		}

		/// <summary>
		///		For V6, convert the ./SignalPathSetupMeasurandChannelSettingsArray/SensitivitySettings/DisplayUnit
		///		into the ./DisplayUnit (where ./DisplayUnit is created if necessary)
		/// </summary>
		private void ConvertSensitivityDisplayUnit(XmlDocument xmlDoc)
		{
			foreach (XmlElement arrayNode in xmlDoc.SelectNodes("//SignalPathSetupMeasurandChannelSettingsArray"))
			{
				// Only channel _0's unit is used, and it becomes the single unit for the whole
				// array.
				XmlNode InputChannelNode = arrayNode.SelectSingleNode(
						"SignalPathSetupMeasurandChannelSettings[@Name='SignalPathSetupMeasurandChannelSettings_0']");

				// InsertAfter moves channel 0's DisplayUnit out of that channel and places it
				// after NumChannels, so it no longer matches the delete below.
				arrayNode.InsertAfter(InputChannelNode.SelectSingleNode("SensitivitySettings/DisplayUnit"),
						arrayNode.SelectSingleNode("NumChannels"));
			}

			// This deletes the per-channel units left in channels 1 to 15.
			SchemaTransformerHelper.DeleteNodes(xmlDoc, new string[]
			{
				"//SignalPathSetupMeasurandChannelSettings/SensitivitySettings/DisplayUnit"
			});
		}

		private void RemoveAcousticReferences(XmlDocument xmlDoc)
		{
			// Unlike the other steps, this one only matches connector settings that sit directly
			// under SignalPathSetup.
			foreach (XmlElement pathSetup in xmlDoc.SelectNodes("//SignalPathSetup/SignalPathInputConnectorSettings"))
			{
				XmlNode measureNode = pathSetup.SelectSingleNode("Measure");
				XmlNode measChannelArray = pathSetup.SelectSingleNode("SignalPathSetupMeasurandChannelSettingsArray");

				// Pressure is the value step 2 writes when AcousticInputs was true.
				if (measureNode.InnerText == "Pressure")
				{
					//add each channel to Measurand.Sensitivity - new Sensitivity preserves .Guid
					XmlNode AcousticRefsArray = pathSetup.ParentNode.SelectSingleNode("References/AcousticRefsArray");
					string AcousticRefPath;
					// Expects AcousticRefs_0 to _15 and channel entries _0 to _15 to exist,
					// matching the 16 entries built by AddMeasurandSettings.
					for (int i = 0; i < 16; ++i)
					{
						AcousticRefPath = string.Format("AcousticRefs[@Name='AcousticRefs_{0}']", i);
						XmlNode oldAcousticRef = AcousticRefsArray.SelectSingleNode(AcousticRefPath);
						XmlElement sensitivity = SchemaTransformerHelper.MakeNamedElement(
									xmlDoc, "SensitivitySettings", "Sensitivity");
						// Copies the child markup as text, so the channel gets new copies of the
						// children, but attributes of the AcousticRefs element itself are not
						// carried over.
						sensitivity.InnerXml = oldAcousticRef.InnerXml;
						measChannelArray.SelectSingleNode(string.Format(
							"SignalPathSetupMeasurandChannelSettings[@Name='SignalPathSetupMeasurandChannelSettings_{0}']",
							i)).AppendChild(sensitivity);
					}

					//extract the sensitivity's calibration settings into the measurand .CalSettings
					XmlElement calibratorSettings = SchemaTransformerHelper.MakeNamedElement(
							xmlDoc, "CalibratorSettings", "CalibratorSettings");
					// AppendChild moves these three nodes out of AcousticRefsArray into the new
					// element instead of copying them.
					calibratorSettings.AppendChild(AcousticRefsArray.SelectSingleNode("CalibratorLevel"));
					calibratorSettings.AppendChild(AcousticRefsArray.SelectSingleNode("CalibratorFrequency"));
					calibratorSettings.AppendChild(AcousticRefsArray.SelectSingleNode("CalibratorFrequencyTolerance"));
					measChannelArray.AppendChild(calibratorSettings);
				}
				else
				{
					//add each channel to Measurand.Pressure
					for (int i = 0; i < 16; i++)
					{
						// Non-pressure connectors have no references to copy, so each channel gets
						// default values: unit None, sensitivity 1.0, an empty serial number,
						// NominalLevel NaN, and a tolerance of 1 in DynamicRangeDb.
						XmlElement sensitivity = SchemaTransformerHelper.MakeNamedElement(
									xmlDoc, "SensitivitySettings", "Sensitivity");
						sensitivity.AppendChild(SchemaTransformerHelper.MakeSimpleElement(
								xmlDoc, "DisplayUnit", "None"));
						sensitivity.AppendChild(SchemaTransformerHelper.MakeSimpleElement(
								xmlDoc, "Sensitivity", "1.0"));
						sensitivity.AppendChild(SchemaTransformerHelper.MakeSimpleElement(
								xmlDoc, "SerialNum", string.Empty));
						sensitivity.AppendChild(SchemaTransformerHelper.MakeSimpleElement(
								xmlDoc, "NominalLevel", "NaN"));
						sensitivity.AppendChild(SchemaTransformerHelper.MakeSimpleElement(
								xmlDoc, "ToleranceDisplayUnit", "DynamicRangeDb"));
						sensitivity.AppendChild(SchemaTransformerHelper.MakeSimpleElement(
								xmlDoc, "Tolerance", "1"));
						measChannelArray.SelectSingleNode(string.Format(
								"SignalPathSetupMeasurandChannelSettings[@Name='SignalPathSetupMeasurandChannelSettings_{0}']",
								i)).AppendChild(sensitivity);
					}

					//also add in default calibration settings
					XmlElement calibratorSettings = SchemaTransformerHelper.MakeNamedElement(
							xmlDoc, "CalibratorSettings", "CalibratorSettings");
					// The default calibrator is a level of 1.0, frequency NaN and a tolerance of
					// 10.0.
					calibratorSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(
							xmlDoc, "CalibratorLevel", "1.0"));
					calibratorSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(
							xmlDoc, "CalibratorFrequency", "NaN"));
					calibratorSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(
							xmlDoc, "CalibratorFrequencyTolerance", "10.0"));
					measChannelArray.AppendChild(calibratorSettings);
				}
			}

			// This removes every AcousticRefsArray, including those of non-pressure connectors
			// whose data was never read.
			SchemaTransformerHelper.DeleteNodes(xmlDoc, new string[] { "//AcousticRefsArray" });
		}


		private void TypeChangeChannelAssignment(XmlDocument xmlDoc)
		{
			foreach (XmlElement pathSetup in xmlDoc.SelectNodes("//SignalPathInputConnectorSettings"))
			{
				foreach (XmlElement measChannelNode in pathSetup.SelectNodes(
						"SignalPathSetupMeasurandChannelSettingsArray/SignalPathSetupMeasurandChannelSettings"))
				{
					//change the assignemnt from int to the enum
					XmlNode assignment = measChannelNode.SelectSingleNode("Assignment");
					int oldAssignment;
					// Only numeric text is converted, and text that is already non-numeric is left
					// as it is. For example, "3" becomes the XML string of the InputChannelIndex
					// member whose value is 3.
					if (int.TryParse(assignment.InnerText, out oldAssignment))
						assignment.InnerText = XmlProtectedDocument.EnumToXmlString((InputChannelIndex)oldAssignment);
				}
			}
		}

		private void RemoveAcousticCheckbox(XmlDocument xmlDoc)
		{
			foreach (XmlElement pathSetup in xmlDoc.SelectNodes("//SignalPathInputConnectorSettings"))
			{
				XmlNode acousticCheckbox = pathSetup.SelectSingleNode("AcousticInputs");
				
				// Expects an AcousticInputs child. A true value sets Measure to Pressure, and the
				// flag is removed in either case.
				if (XmlProtectedDocument.ParseBool(acousticCheckbox.InnerText))
					pathSetup.SelectSingleNode("Measure").InnerText = "Pressure";

				pathSetup.RemoveChild(acousticCheckbox);
			}
		}

		private void MoveChannelNamesToMeasurands(XmlDocument xmlDoc)
		{
			//the 0th channel name didn't matter as it is based on the SingleInputChannel
			//and IncludedChannels
			//in version 1+, the (0th or SingleInputChannel) MeasChannel will use its name if measand = voltage
			//or automatically generate one if it TRULY is empty
			foreach (XmlElement pathSetup in xmlDoc.SelectNodes("//SignalPathInputConnectorSettings"))
			{
				// Stays 0 when SingleInputChannel does not parse; Enum.TryParse accepts member
				// names and numeric strings.
				int singleVoltChannel = 0;

				InputChannelIndex oldChannelSetting;
				if (Enum.TryParse(pathSetup.SelectSingleNode("SingleInputChannel").InnerText, out oldChannelSetting))
					singleVoltChannel = (int)oldChannelSetting;

				XmlNode inputChannelNameNode = pathSetup.SelectSingleNode("PathChannelNames");
				XmlNodeList measNameNodes = pathSetup.SelectNodes(
						"SignalPathSetupMeasurandChannelSettingsArray/SignalPathSetupMeasurandChannelSettings/Name");
				for (int i = 0; i < measNameNodes.Count; ++i)
				{
					// Measurand entries beyond the number of path names keep their empty Name.
					if (i < inputChannelNameNode.ChildNodes.Count)
					{
						string channelName;
						// Example: SingleInputChannel parses to 3 and there are 8 path names.
						// Entry 0 takes path name 3, entries 1 to 7 take their own index, and
						// entries 8 to 15 stay empty. A channel of 0, or one out of range, falls
						// back to path name 0.
						if (i == 0 && singleVoltChannel != 0 && inputChannelNameNode.ChildNodes.Count > singleVoltChannel)
						{
							channelName = inputChannelNameNode.ChildNodes[singleVoltChannel].InnerText;
						}
						else
						{
							channelName = inputChannelNameNode.ChildNodes[i].InnerText;
						}
						measNameNodes[i].InnerText = channelName;
					}
				}


				// The old name list is removed once its names have been copied.
				pathSetup.RemoveChild(inputChannelNameNode);
			}
		}

		/// <summary>
		/// Appends AutoChannels true and Measure Auto, then an array with NumChannels 1 and 16
		/// channel entries. There is no check for an existing array, so each matching element gets
		/// one appended.
		/// </summary>
		private void AddMeasurandSettings(XmlDocument xmlDoc)
		{
			foreach (XmlElement pathSetup in xmlDoc.SelectNodes("//SignalPathInputConnectorSettings"))
			{
				//create the new "measurand" settings
				pathSetup.AppendChild(
					SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "AutoChannels", true.ToXmlString()));
				pathSetup.AppendChild(
					SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Measure", "Auto"));

				XmlElement channelArray = SchemaTransformerHelper.MakeNamedElement(
						xmlDoc, "SignalPathSetupMeasurandChannelSettingsArray", "SignalPathSetupMeasurandChannelSettingsArray");
				channelArray.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "NumChannels", "1"));
				// The fixed count of 16 and the _0 to _15 name suffixes are what the later steps
				// look up by exact name.
				for (int i = 0; i < 16; ++i)
				{
					XmlElement measurandChannelSetup = SchemaTransformerHelper.MakeNamedElement(
							xmlDoc, "SignalPathSetupMeasurandChannelSettings", string.Format(
									"SignalPathSetupMeasurandChannelSettings_{0}", i));
					measurandChannelSetup.AppendChild(
						SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Assignment", XmlProtectedDocument.IntToXmlString(i)));
					measurandChannelSetup.AppendChild(
						SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Name", string.Empty));

					channelArray.AppendChild(measurandChannelSetup);
				}
				pathSetup.AppendChild(channelArray);
			}
		}

		public override int GetMinProjectFileVersion(int subSchemaVersion) { return ProjectFileIntegrationVersion; }

		public override bool NeedConversion(int mainSchemaVersion) { return mainSchemaVersion <= ProjectFileIntegrationVersion; }
	}
}
