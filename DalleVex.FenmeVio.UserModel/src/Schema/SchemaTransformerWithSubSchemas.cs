/*
 * Drives versioned sub-schema conversions alongside a project file's major-version steps.
 * Per-project progress for each sub-schema is kept in a SubSchemaState list, which is cached in
 * ProjectFileState. Each major step advances the sub-schemas, runs the major transform, then
 * advances them again, and PostTransform gives one final pass. After every pass, progress is
 * written to a SubSchemas/SubSchema record in the document.
 */
using System.Collections.Generic;
using System.Xml;
using static DalleVex.FenmeVio.State.Facade.OmManager;
using DalleVex.Core;
using System;

namespace DalleVex.FenmeVio.UserModel.Schema
{
	/// <summary>
	/// GetMinProjectFileVersion gives the lowest project major version at which the step from a
	/// given sub-schema version may run. NeedConversion decides whether the sub-schema is tracked
	/// at all for the file's major version.
	/// </summary>
	abstract class SubSchemaTransformerBase : SchemaTransformerBase
	{
		public abstract int GetMinProjectFileVersion(int subSchemaVersion);
		public abstract bool NeedConversion(int mainSchemaVersion);
		public abstract string ConfigName { get; }
	}

	/// <summary>
	/// Version is the sub-schema version reached so far, and Transformer is resolved lazily by
	/// ConfigName.
	/// </summary>
	class SubSchemaState
	{
		public SubSchemaState(string configName, int version, int lastMajorVersion)
		{
			ConfigName = configName;
			Version = version;
			LastMajorVersion = lastMajorVersion;
		}
		public readonly string ConfigName;
		public int Version;
		public int LastMajorVersion;
		public SubSchemaTransformerBase Transformer;
		/// <summary>
		/// This stays true only for sub-schemas not yet recorded in the file, so PreTransform runs
		/// for them once.
		/// </summary>
		public bool RequiresPreTransform = true;
	}
	abstract class SchemaTransformerWithSubSchemas : SchemaTransformerBase
	{
		readonly List<SubSchemaTransformerBase> _subSchemaTransformers = new List<SubSchemaTransformerBase>();
		protected void AddSubSchemaTransformer(SubSchemaTransformerBase transformer)
		{
			_subSchemaTransformers.Add(transformer);
		}

		protected abstract void TransformMajorVersion(ProjectFileState projectFileState,
			IList<int> alreadyConverted, ProjectConversionLogMessageHandler transformWarningDel);

		/// <summary>
		/// Returns MaxVer of the first transformer whose ConfigName matches case-insensitively, or
		/// -1 when none matches.
		/// </summary>
		public int GetCurrentSubSchemaVersion(string subSchemaName)
		{
			foreach (var aTransformer in _subSchemaTransformers)
			{
				if (String.Compare(aTransformer.ConfigName, subSchemaName, StringComparison.InvariantCultureIgnoreCase) == 0)
				{
					return aTransformer.MaxVer;
				}
			}
			// subschema isn't known version.
			return -1;
		}
		/// <summary>
		/// The version must fall within the transformer's inclusive MinVer..MaxVer range.
		/// </summary>
		public bool HasSubSchema(string subSchemaName, int subSchemaVersion)
		{
			foreach (var aTransformer in _subSchemaTransformers)
			{
				if (String.Compare(aTransformer.ConfigName, subSchemaName, StringComparison.InvariantCultureIgnoreCase) == 0 &&
					aTransformer.MinVer <= subSchemaVersion && aTransformer.MaxVer >= subSchemaVersion)
				{
					return true;
				}
			}
			return false;
		}

		void TransformSubSchema(SubSchemaState subSchemaState, ProjectFileState projectFileState, ProjectConversionLogMessageHandler transformWarningDel)
		{
			if (subSchemaState != null)
			{
				// The matching transformer is cached in the state, so later passes skip this
				// search.
				if (subSchemaState.Transformer == null)
				{
					foreach (var aTransformer in _subSchemaTransformers)
					{
						if (String.Compare(subSchemaState.ConfigName, aTransformer.ConfigName, StringComparison.InvariantCultureIgnoreCase) == 0)
						{
							subSchemaState.Transformer = aTransformer;
							break;
						}
					}
				}
				if (subSchemaState.Version < subSchemaState.Transformer.MaxVer)
				{
					var alreadyConverted = new List<int>();
					if (subSchemaState.RequiresPreTransform)
					{
						subSchemaState.Transformer.PreTransform(projectFileState.IsFileSavedByBetaBuild, projectFileState.FileVersion, alreadyConverted, projectFileState.XmlDoc);
						subSchemaState.RequiresPreTransform = false;
					}
					// Steps run only while the next step is allowed at the current project major
					// version. For example, suppose Version is 3, MaxVer is 5, and
					// GetMinProjectFileVersion gives 55 for 3 and 56 for 4, at major 55. Step 3
					// runs, then the loop stops until a later pass.
					while (subSchemaState.Version < subSchemaState.Transformer.MaxVer && subSchemaState.Transformer.GetMinProjectFileVersion(subSchemaState.Version) <= projectFileState.Version.Major)
					{
						// SetMinorVersion receives the version being converted from, and the state
						// is incremented before TransformVersion runs. So from 3, the minor
						// version is set to 3 and Version becomes 4.
						projectFileState.SetMinorVersion(subSchemaState.Version++);
						subSchemaState.Transformer.TransformVersion(projectFileState, alreadyConverted, transformWarningDel);
					}
				}
			}
			else
			{
				// With no state, every registered transformer gets PreTransform and then one
				// TransformVersion call per version from MinVer to MaxVer inclusive.
				foreach (var aTransformer in _subSchemaTransformers)
				{
					var version = aTransformer.MinVer;
					{
						var alreadyConverted = new List<int>();
						aTransformer.PreTransform(projectFileState.IsFileSavedByBetaBuild, projectFileState.FileVersion, alreadyConverted, projectFileState.XmlDoc);
						for (; version <= aTransformer.MaxVer; version++)
						{
							aTransformer.TransformVersion(projectFileState, alreadyConverted, transformWarningDel);
						}
					}
				}
			}
		}

		IEnumerable<SubSchemaState> GetSubSchemaStates(ProjectFileState projectFileState)
		{
			// The list is created once per project and transformer. The Version values it holds
			// then persist across the repeated passes in TransformVersion and PostTransform.
			var result = projectFileState.GetState(this) as List<SubSchemaState>;
			if (result == null)
			{
				result = new List<SubSchemaState>();
				foreach (var config in _subSchemaTransformers)
				{
					if (config.NeedConversion(projectFileState.Version.Major))
					{
						// If the file already records this sub-schema, its saved Version and
						// LastMajorVersion resume conversion. Its PreTransform is skipped below.
						var node = projectFileState.XmlDoc.SelectSingleNode("//SubSchemas/SubSchema[@Config='" + config.ConfigName + "']");
						if (node != null)
						{
							var subSchemaState = new SubSchemaState(node.Attributes["Config"].Value,
								XmlProtectedDocument.ParseInt(node.Attributes["Version"].Value),
								XmlProtectedDocument.ParseInt(node.Attributes["LastMajorVersion"].Value));
							subSchemaState.RequiresPreTransform = false;
							result.Add(subSchemaState);
						}
						else
						{
							// A sub-schema with no record starts at MinVer, with LastMajorVersion
							// set to the project major required for its first step.
							var subSchemaState = new SubSchemaState(config.ConfigName, config.MinVer, config.GetMinProjectFileVersion(config.MinVer));
							result.Add(subSchemaState);
						}
					}
				}
				projectFileState.SetState(this, result);
			}
			return result;
		}

		/// <summary>
		/// After each sub-schema is advanced, its reached Version and the current project major are
		/// saved. The SubSchemas container is created as the root's first child if needed, and the
		/// SubSchema element is created if needed.
		/// </summary>
		void TransformSubSchemas(ProjectFileState projectFileState, ProjectConversionLogMessageHandler transformWarningDel)
		{
			foreach (SubSchemaState subSchemaState in GetSubSchemaStates(projectFileState))
			{
				TransformSubSchema(subSchemaState, projectFileState, transformWarningDel);
				var node = projectFileState.XmlDoc.SelectSingleNode("//SubSchemas");
				if (node == null)
				{
					// No other subschemas exist prior to converting the current subschema.
					// Create new subschema list.
					node = projectFileState.XmlDoc.CreateElement("SubSchemas");
					projectFileState.XmlDoc.DocumentElement.PrependChild(node);
				}
				var subSchemaNode = (XmlElement)node.SelectSingleNode("SubSchema[@Config='" + subSchemaState.ConfigName + "']");
				if (subSchemaNode == null)
				{
					var subSchemaElement = projectFileState.XmlDoc.CreateElement("SubSchema");
					subSchemaElement.SetAttribute("Config", subSchemaState.ConfigName);
					node.AppendChild(subSchemaElement);
					subSchemaNode = subSchemaElement;
				}
				subSchemaNode.SetAttribute("Version", subSchemaState.Version.ToString());
				subSchemaNode.SetAttribute("LastMajorVersion", projectFileState.Version.Major.ToString());
				subSchemaState.LastMajorVersion = projectFileState.Version.Major;
			}
		}

		/// <summary>
		/// Sealed so the sub-schema passes always surround the major step. The second pass lets
		/// steps that needed the new major version run within the same upgrade.
		/// </summary>
		public sealed override void TransformVersion(ProjectFileState projectFileState, IList<int> alreadyConverted,
			ProjectConversionLogMessageHandler transformWarningDel)
		{
			TransformSubSchemas(projectFileState, transformWarningDel);
			TransformMajorVersion(projectFileState, alreadyConverted, transformWarningDel);
			TransformSubSchemas(projectFileState, transformWarningDel);
		}

		/// <summary>
		/// The base post-processing runs first, then one more pass picks up any sub-schema steps
		/// still allowed.
		/// </summary>
		public override void PostTransform(ProjectFileState projectFileState, ProjectConversionLogMessageHandler transformWarningDel)
		{
			base.PostTransform(projectFileState, transformWarningDel);
			foreach (SubSchemaState subSchemaState in GetSubSchemaStates(projectFileState))
			{
				TransformSubSchema(subSchemaState, projectFileState, transformWarningDel);
			}
		}
	}
}
