using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;
using System;
using System.Collections.Generic;
using System.Xml;

namespace DalleVex.FenmeVio.UserModel.Schema
{
	/// <summary>
	/// 	DualDomain subschema transforms.
	///
	/// 	Version 2: Moves a TimeDomainMonitor's contents into
	/// 	a ScopeMonitorResultsCollection wrapper.
	/// </summary>
	internal class SchemaTransformer_DualDomain : SubSchemaTransformerBase
	{
		public override int MinVer { get { return 0; } }
		public override int MaxVer { get { return 4; } }

		private const int ProjectFileIntegrationVersion = 5019;

		public override void TransformVersion(ProjectFileState projectFileState,
			IList<int> alreadyConverted, OmManager.ProjectConversionLogMessageHandler transformWarningDel)
		{
			// Only the step from subschema version 2 does any work here; every other minor version
			// passes through with the document unchanged.
			if (projectFileState.Version.Minor == 2)
				MoveTimeDomainMonitorResults(projectFileState.XmlDoc);
		}

		private void MoveTimeDomainMonitorResults(XmlDocument xmlDoc)
		{
			// Each TimeDomainMonitor gets every existing child moved under one new
			// ScopeMonitorResultsCollection_0 wrapper.
			foreach (XmlElement tdm in xmlDoc.SelectNodes("//TimeDomainMonitor"))
			{
				// A monitor that already has the wrapper is skipped, and the pass goes on
				// to any later monitors in document order.
				if (tdm.SelectSingleNode("ScopeMonitorResultsCollection[@Name='ScopeMonitorResultsCollection_0']") != null)
					continue;

				XmlElement collection = SchemaTransformerHelper.MakeNamedElement(xmlDoc, "ScopeMonitorResultsCollection", "ScopeMonitorResultsCollection_0");
				// AppendChild moves a node that already has a parent, so FirstChild changes on
				// every pass and the loop stops once the monitor is empty.
				while (tdm.FirstChild != null)
					collection.AppendChild(tdm.FirstChild);
				tdm.AppendChild(collection);
			}
		}

		public override int GetMinProjectFileVersion(int subSchemaVersion) { return ProjectFileIntegrationVersion; }

		/// <summary>
		/// Files whose main schema version is at or below the integration version still go through
		/// this transformer.
		/// </summary>
		public override bool NeedConversion(int mainSchemaVersion) { return mainSchemaVersion <= ProjectFileIntegrationVersion; }

		public override string ConfigName => "DualDomain2";
	}
}
