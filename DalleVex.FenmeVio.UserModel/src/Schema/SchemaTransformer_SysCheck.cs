/*
 * Each SignalPathSetup element in the project XML gets a SysCheckAcceptanceLevel element set to
 * Point3dB, placed after its TedsInterface. The step runs only when the subschema version is 0,
 * which takes the file to version 1, the highest this transformer knows.
 */
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Core;
using System;
using System.Collections.Generic;
using System.Xml;
using Point = DalleVex.API.TedsSysCheckAcceptanceLevel;

namespace DalleVex.FenmeVio.UserModel.Schema
{
	/// <summary>
	///		SystemCheck subschema transforms
	///		Version 1: add persistant sys check settings
	/// </summary>
	internal class SchemaTransformer_SysCheck : SubSchemaTransformerBase
	{
		/// <summary>
		/// Files whose main schema version is at or below 5024 go through this transformer, and
		/// every subschema version reports 5024 as its minimum main version.
		/// </summary>
		private const int ProjectFileIntegrationVersion = 5024;

		public override int MinVer { get { return 0; } }
		public override int MaxVer { get { return 1; } }

		public override string ConfigName => "SysCheck";

		public override void TransformVersion(ProjectFileState projectFileState,
			IList<int> alreadyConverted,
			OmManager.ProjectConversionLogMessageHandler transformWarningDel)
		{
			switch (projectFileState.Version.Minor)
			{
				// Versions other than 0 pass through unchanged.
				case 0: AddSysCheckStateVariables(projectFileState.XmlDoc); break;
			}
		}

		private void AddSysCheckStateVariables(XmlDocument xmlDoc)
		{
			// A document with no SignalPathSetup elements is left untouched.
			foreach (XmlElement signalPathSetup in xmlDoc.SelectNodes("//SignalPathSetup"))
			{
				// SysCheckAcceptanceLevel goes directly after TedsInterface; if TedsInterface is
				// absent, InsertAfter with a null reference puts it at the start.
				signalPathSetup.InsertAfter(
					SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "SysCheckAcceptanceLevel",
						nameof(Point.Point3dB)), signalPathSetup.SelectSingleNode("TedsInterface"));
			}
		}

		public override int GetMinProjectFileVersion(int subSchemaVersion) { return ProjectFileIntegrationVersion; }

		public override bool NeedConversion(int mainSchemaVersion) { return mainSchemaVersion <= ProjectFileIntegrationVersion; }
	}
}
