/*
 * Upgrades a project XML document from an older file version up to a target version by running a
 * registered list of transformers in order. Initialize stores the transformers and the minimum
 * version; Transform calls every transformer's PreTransform on the raw document, then builds a
 * ProjectFileState and hands each major version to whichever transformer's MinVer..MaxVer range
 * covers it. ProjectFileState carries the document, the version reached, per-transformer state and
 * docked-result flags from one transformer to the next. Only the last transformer's PostTransform
 * runs, once, at the end.
 */
using System;
using System.Collections.Generic;
using static DalleVex.FenmeVio.State.Facade.OmManager;
using System.Xml;
using DalleVex.AppServices;
using DalleVex.Core.Services;

namespace DalleVex.FenmeVio.UserModel.Schema
{
    public abstract class SchemaTransformerBase
    {
        //These first two properties define the range of project file versions that we need to
        //apply this transform to
        public abstract int MinVer { get; }
        public abstract int MaxVer { get; }
        /// <summary>
        /// Called once for each major version inside the MinVer..MaxVer range; Transform records
        /// that version in alreadyConverted and increments the major version after each call.
        /// </summary>
        public abstract void TransformVersion(ProjectFileState projectFileState,
            IList<int> alreadyConverted,
            ProjectConversionLogMessageHandler transformWarningDel);
        /// <summary>
        /// Runs for every transformer before any ProjectFileState exists, so it can only act on the
        /// raw document; the default does nothing.
        /// </summary>
        public virtual void PreTransform(bool isFileSavedByABetaBuild, int fileVer, IList<int> alreadyConverted, XmlDocument doc)
        {

        }
        public virtual void PostTransform(ProjectFileState projectFileState, ProjectConversionLogMessageHandler transformWarningDel)
        {
        }
    }
    public class ProjectFileState
	{
		private readonly Dictionary<string, bool> _resultDockedState;
		public readonly bool IsFileSavedByBetaBuild;
		public readonly int FileVersion;
		public readonly XmlDocument XmlDoc;
		private readonly Dictionary<SchemaTransformerBase, object> _transformerState = new Dictionary<SchemaTransformerBase, object>();

		public ProjectFileState(bool isFileSavedByBetaBuild, string appBetaVersion, int fileVer, XmlDocument xmlDoc)
		{
			IsFileSavedByBetaBuild = isFileSavedByBetaBuild;
			FileVersion = fileVer;
			// The minor part starts at 1; Transform compares only the major part, and transformers
			// may move the minor part with the setters below.
			Version = new Version(fileVer, 1);
			XmlDoc = xmlDoc;
			_resultDockedState = new Dictionary<string, bool>();
			if (!String.IsNullOrEmpty(appBetaVersion))
			{
				var betaVersionParts = appBetaVersion.Split('.');
				AppBetaChangelist = Int32.Parse(betaVersionParts[betaVersionParts.Length - 1] );
				AppBetaVersion = betaVersionParts.Length < 5 ? new Version(String.Format(betaVersionParts[0] + "." + betaVersionParts[1]  + ".0." + betaVersionParts[2])) :
					new Version(String.Format(betaVersionParts[0] + "." + betaVersionParts[1]  + "." + betaVersionParts[2] + "." + betaVersionParts[3]));
			}
			else
				AppBetaVersion = new Version();
		}

		public Version AppBetaVersion { get; }
		public int AppBetaChangelist { get;  }
		public Version Version { get; private set; }
		public void SetMajorVersion(int major)
		{
			Version = new Version(major, Version.Minor);
		}
		public void SetMinorVersion(int minor)
		{
			Version = new Version(Version.Major, minor);
		}

		public void IncMajorVersion()
		{
			Version = new Version(Version.Major + 1, Version.Minor);
		}

		public void IncMinorVersion()
		{
			Version = new Version(Version.Major, Version.Minor + 1);
		}

		public void SetResultDocked(string resultGuid, bool isDocked)
		{
			_resultDockedState[resultGuid] = isDocked;
		}

		public IEnumerable<string> DockedResultGuids => _resultDockedState.Keys;

		public bool GetResultDocked(string resultGuid)
		{
		    // A value set during this conversion wins; otherwise the saved system preference for
		    // that result is used.
		    if (_resultDockedState.TryGetValue(resultGuid, out var isDocked))
		        return isDocked;
		    return SystemPreferences.Instance.GetDockedState(resultGuid);
		}

		public void SetState(SchemaTransformerBase transformer, object state)
		{
			_transformerState[transformer] = state;
		}

		/// <summary>
		/// Returns null when this transformer object has stored nothing.
		/// </summary>
		public object GetState(SchemaTransformerBase transformer)
		{
			object state = null;
			_transformerState.TryGetValue(transformer, out state);
			return state;
		}
	}

    static class SchemaTransformer
	{
	    private static int _minMinorVersion;
	    private static SchemaTransformerBase[]  _transformers;


        public static void Initialize(int minMinorVersion, params SchemaTransformerBase[] transformers)
	    {
	        _minMinorVersion = minMinorVersion;
	        _transformers = transformers;
	    }

	    public static bool HasTransform(int fromVer, int toVer)
	    {
	        // The source must be at least the minimum version and the target must lie between the
	        // minimum plus one and 5074; the two versions are not compared with each other.
	        if (fromVer >= _minMinorVersion && toVer >= _minMinorVersion + 1 && toVer <= 5074)
	            return true;
	        return false;
	    }

	    public static bool HasSubSchemaVersion(string subSchemaName, int subSchemaVersion)
	    {
	        foreach (var t in _transformers)
	        {
	            if (t is SchemaTransformerWithSubSchemas simpleTransform &&
	                simpleTransform.HasSubSchema(subSchemaName, subSchemaVersion))
	                return true;
            }
	        return false;
	    }

	    public static ProjectFileState Transform(XmlDocument doc, string appBetaVersion, 
	        int fromVer, int toVer, 
	        Action<int> progressDel,
	        ProjectConversionLogMessageHandler transformWarningDel)

	    {
	        if (!HasTransform(fromVer, toVer))
	            InternalError.Throw("How did you transform a file that didn't have a transform?  Call HasTransform first");

            bool fileWasSavedByABetaBuild = !String.IsNullOrEmpty(appBetaVersion);
            List<int> alreadyConverted =new List<int>();
            foreach (var t in _transformers)
            	t.PreTransform(fileWasSavedByABetaBuild, fromVer, alreadyConverted, doc);
            var fileVer = new ProjectFileState(fileWasSavedByABetaBuild, appBetaVersion, fromVer, doc);
            // Each pass walks the transformers in array order, and the inner loop lets one
            // transformer handle consecutive versions. E.g. with toVer 12, A covering 10-11 and B
            // covering 12: A converts 10 and 11, B converts 12, Major becomes 13 and the loop
            // ends.
            while (fileVer.Version.Major <= toVer)
	        {
                foreach(var t in _transformers )
                {
                    // Maps progress onto 0-50, e.g. version 6 of 12 reports 25.
                    progressDel?.Invoke((int)(fileVer.Version.Major / (float)toVer * 50.0f));
                    while (fileVer.Version.Major >= t.MinVer && fileVer.Version.Major <= t.MaxVer)
                    {
                        t.TransformVersion(fileVer, alreadyConverted, transformWarningDel);
                        alreadyConverted.Add(fileVer.Version.Major);
                        fileVer.IncMajorVersion();
                    }

                }
            }
	        // Runs once, after the loop, and only for the last transformer in the array.
	        _transformers[_transformers.Length - 1].PostTransform(fileVer, transformWarningDel);
            return fileVer;
	    }

	}
}
