namespace DalleVex.API
{
    using System.CodeDom.Compiler;
    using System.Collections;
    
    
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ImportLimitsDataStep
    {
        
        internal readonly IImportLimitsDataStep Instance;
        
        internal ImportLimitsDataStep(IImportLimitsDataStep instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Get/Set Enabled property for this step. 
        /// </summary>
        public bool Enabled
        {
            get
            {
                return Instance.Enabled;
            }
            set
            {
                Instance.Enabled = value;
            }
        }

        /// <summary>
        /// Get/Set the result name for this step. 
        /// </summary>
        public string ResultName
        {
            get
            {
                return Instance.ResultName;
            }
            set
            {
                Instance.ResultName = value;
            }
        }
        
        /// <summary>
        /// Get the names of the available results in the project. 
        /// </summary>
        public string[] ResultNames
        {
            get
            {
                return Instance.ResultNames;
            }
        }
        
        /// <summary>
        /// Returns the selected filename for the limits import step. 
        /// </summary>
        public string FileName
        {
            get
            {
                return Instance.FileName;
            }
            set
            {
                Instance.FileName = value;
            }
        }
        
        /// <summary>
        /// Returns true if the file data is imported as the upper A limit.
        /// </summary>
        public bool ImportToUpperLimit
        {
            get
            {
                return Instance.ImportToUpperLimit;
            }
            set
            {
                Instance.ImportToUpperLimit = value;
            }
        }
        
        /// <summary>
        /// Returns the item used as the upper limit offset curve.
        /// </summary>
        public string UpperLimitOffsetCurve
        {
            get
            {
                return Instance.UpperLimitOffsetCurve;
            }
            set
            {
                Instance.UpperLimitOffsetCurve = value;
            }
        }
        
        /// <summary>
        /// Returns true if the upper limit offset curve has been inverted.
        /// </summary>
        public bool InvertUpperLimitOffsetCurve
        {
            get
            {
                return Instance.InvertUpperLimitOffsetCurve;
            }
            set
            {
                Instance.InvertUpperLimitOffsetCurve = value;
            }
        }
        
        /// <summary>
        /// Returns true if the file data is imported as the lower B limit.
        /// </summary>
        public bool ImportToLowerLimit
        {
            get
            {
                return Instance.ImportToLowerLimit;
            }
            set
            {
                Instance.ImportToLowerLimit = value;
            }
        }
        
        /// <summary>
        /// Returns the project limit item used as the lower limit offset curve.
        /// </summary>
        public string LowerLimitOffsetCurve
        {
            get
            {
                return Instance.LowerLimitOffsetCurve;
            }
            set
            {
                Instance.LowerLimitOffsetCurve = value;
            }
        }
        
        /// <summary>
        /// Returns true if the lower limit offset curve has been inverted.
        /// </summary>
        public bool InvertLowerLimitOffsetCurve
        {
            get
            {
                return Instance.InvertLowerLimitOffsetCurve;
            }
            set
            {
                Instance.InvertLowerLimitOffsetCurve = value;
            }
        }
        
        /// <summary>
        /// Returns a list of available limit offset curves.
        /// </summary>
        public string[] LimitOffsetCurves
        {
            get
            {
                return Instance.LimitOffsetCurves;
            }
        }
        
        /// <summary>
        /// When importing data on more than one track, this select whether
        /// the first track or the second track is imported. When single or both
        /// tracks are imported, this property has no effect.
        /// </summary>
        public bool TrackFirst
        {
            get
            {
                return Instance.TrackFirst;
            }
            set
            {
                Instance.TrackFirst = value;
            }
        }
        
        /// <summary>
        /// Loads a file as a limit offset curve. Optionally
        /// replaces any existing match.
        /// </summary>
        public void LoadLimitOffsetCurve(string fileName, bool replaceIfExists)
        {
            Instance.LoadLimitOffsetCurve(fileName, replaceIfExists);
        }
        
        /// <summary>
        /// Create a custom limit offset curve. Optionally
        /// replaces any existing match.
        /// </summary>
        public void CreateLimitOffsetCurve(string curveName, string xUnit, double[] xValues, string yUnit, double[] yValues, bool replaceIfExists)
        {
            Instance.CreateLimitOffsetCurve(curveName, xUnit, xValues, yUnit, yValues, replaceIfExists);
        }
        
        /// <summary>
        /// Name of the step. Can only be set when IsUserAssignedStepName is true.
        /// </summary>
        public string Name
        {
            get
            {
                return ((ISequenceStep)(Instance)).Name;
            }
            set
            {
                ((ISequenceStep)(Instance)).Name = value;
            }
        }
        
        /// <summary>
        /// Step type
        /// </summary>
        public SequenceStepType StepType
        {
            get
            {
                return ((ISequenceStep)(Instance)).StepType;
            }
        }
        
        /// <summary>
        /// Return true if the current step can be deleted by the user.
        /// </summary>
        public bool CanDelete
        {
            get
            {
                return ((ISequenceStep)(Instance)).CanDelete;
            }
        }
        
        /// <summary>
        /// Returns the index of the step.
        /// </summary>
        public int StepIndex
        {
            get
            {
                return ((ISequenceStep)(Instance)).StepIndex;
            }
        }
        
        /// <summary>
        /// Deletes current step
        /// </summary>
        public void Delete()
        {
            ((ISequenceStep)(Instance)).Delete();
        }
        
        /// <summary>
        /// Copy the selected step to the environment clipboard. 
        /// </summary>
        public bool CopyToClipboard()
        {
            return ((ISequenceStep)(Instance)).CopyToClipboard();
        }
        
        /// <summary>
        /// Moves the referenced step to the current position of the source step. The assumption is that the
        /// source step will also move to a new position at the same time.
        /// </summary>
        public void MoveTo(int index)
        {
            ((ISequenceStep)(Instance)).MoveTo(index);
        }
    }
    
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ImportLimitsDataStepCollection : IEnumerable
    {
        
        internal readonly IImportLimitsDataStepCollection Instance;
        
        internal ImportLimitsDataStepCollection(IImportLimitsDataStepCollection instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Get the total number of records in the collection.
        /// </summary>
        public int Count
        {
            get
            {
                return Instance.Count;
            }
        }
        
        /// <summary>
        /// returns a record found at the given index
        /// </summary>
        public ImportLimitsDataStep this[int index]
        {
            get
            {
                return new ImportLimitsDataStep(Instance[index]);
            }
        }

        /// <summary>
        /// Add a new step to the end of the collection where it will run last in the sequence.
        /// </summary>
        public ImportLimitsDataStep Add()
        {
            return new ImportLimitsDataStep(Instance.Add());
        }
        
        /// <summary>
        /// Returns an enumerator over the steps in the collection.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
    
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ImportOutputEqCurveStep
    {
        
        internal readonly IImportOutputEqCurveStep Instance;
        
        internal ImportOutputEqCurveStep(IImportOutputEqCurveStep instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Get/Set Enabled property for this step. 
        /// </summary>
        public bool Enabled
        {
            get
            {
                return Instance.Enabled;
            }
            set
            {
                Instance.Enabled = value;
            }
        }

        /// <summary>
        /// Get/Set the equalization curve action. 
        /// </summary>
        public EqStepSelection Selection
        {
            get
            {
                return Instance.Selection;
            }
            set
            {
                Instance.Selection = value;
            }
        }

        /// <summary>
        /// Get/Set the target curve for the selected action. 
        /// </summary>
        public string ProjectItemName
        {
            get
            {
                return Instance.ProjectItemName;
            }
            set
            {
                Instance.ProjectItemName = value;
            }
        }
        
        /// <summary>
        /// Retrieves the names of the currently available Eq Curves in the project.
        /// </summary>
        public string[] EqNames
        {
            get
            {
                return Instance.EqNames;
            }
        }
        
        /// <summary>
        /// Returns the file name of the imported eq curve.
        /// </summary>
        public string Filename
        {
            get
            {
                return Instance.Filename;
            }
            set
            {
                Instance.Filename = value;
            }
        }
        
        /// <summary>
        /// Returns true if the eq curve will be inverted during import.
        /// </summary>
        public bool Invert
        {
            get
            {
                return Instance.Invert;
            }
            set
            {
                Instance.Invert = value;
            }
        }
        
        public void LoadEqFromFile(string fileName, bool invertData, bool replaceIfExists)
        {
            Instance.LoadEqFromFile(fileName, invertData, replaceIfExists);
        }
        
        public void LoadEqFromFile(string fileName, bool invertData, bool replaceIfExists, bool renameIfInverted)
        {
            Instance.LoadEqFromFile(fileName, invertData, replaceIfExists, renameIfInverted);
        }
        
        /// <summary>
        /// Name of the step. Can only be set when IsUserAssignedStepName is true.
        /// </summary>
        public string Name
        {
            get
            {
                return ((ISequenceStep)(Instance)).Name;
            }
            set
            {
                ((ISequenceStep)(Instance)).Name = value;
            }
        }
        
        /// <summary>
        /// Step type
        /// </summary>
        public SequenceStepType StepType
        {
            get
            {
                return ((ISequenceStep)(Instance)).StepType;
            }
        }
        
        /// <summary>
        /// Return true if the current step can be deleted by the user.
        /// </summary>
        public bool CanDelete
        {
            get
            {
                return ((ISequenceStep)(Instance)).CanDelete;
            }
        }
        
        /// <summary>
        /// Returns the index of the step.
        /// </summary>
        public int StepIndex
        {
            get
            {
                return ((ISequenceStep)(Instance)).StepIndex;
            }
        }
        
        /// <summary>
        /// Deletes current step
        /// </summary>
        public void Delete()
        {
            ((ISequenceStep)(Instance)).Delete();
        }
        
        /// <summary>
        /// Copy the selected step to the environment clipboard. 
        /// </summary>
        public bool CopyToClipboard()
        {
            return ((ISequenceStep)(Instance)).CopyToClipboard();
        }
        
        /// <summary>
        /// Moves the referenced step to the current position of the source step. The assumption is that the
        /// source step will also move to a new position at the same time.
        /// </summary>
        public void MoveTo(int index)
        {
            ((ISequenceStep)(Instance)).MoveTo(index);
        }
    }
    
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ImportOutputEqCurveStepCollection : IEnumerable
    {
        
        internal readonly IImportOutputEqCurveStepCollection Instance;
        
        internal ImportOutputEqCurveStepCollection(IImportOutputEqCurveStepCollection instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Get the total number of records in the collection.
        /// </summary>
        public int Count
        {
            get
            {
                return Instance.Count;
            }
        }
        
        /// <summary>
        /// returns a record found at the given index
        /// </summary>
        public ImportOutputEqCurveStep this[int index]
        {
            get
            {
                return new ImportOutputEqCurveStep(Instance[index]);
            }
        }

        /// <summary>
        /// Add a new step to the end of the collection where it will run last in the sequence.
        /// </summary>
        public ImportOutputEqCurveStep Add()
        {
            return new ImportOutputEqCurveStep(Instance.Add());
        }
        
        /// <summary>
        /// Returns an enumerator over the steps in the collection.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
    
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ImportResultDataStep
    {
        
        internal readonly IImportResultDataStep Instance;
        
        internal ImportResultDataStep(IImportResultDataStep instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Get/Set Enabled property for this step. 
        /// </summary>
        public bool Enabled
        {
            get
            {
                return Instance.Enabled;
            }
            set
            {
                Instance.Enabled = value;
            }
        }

        /// <summary>
        /// Get/Set the name of the results that should be imported. 
        /// </summary>
        public string ResultName
        {
            get
            {
                return Instance.ResultName;
            }
            set
            {
                Instance.ResultName = value;
            }
        }
        
        /// <summary>
        /// Get the names of the available results in the project. 
        /// </summary>
        public string[] ResultNames
        {
            get
            {
                return Instance.ResultNames;
            }
        }
        
        /// <summary>
        /// Returns the selected filename for the import result step.
        /// </summary>
        public string FileName
        {
            get
            {
                return Instance.FileName;
            }
            set
            {
                Instance.FileName = value;
            }
        }
        
        /// <summary>
        /// Get/Set the notes field associated with the import result step.
        /// </summary>
        public string Notes
        {
            get
            {
                return Instance.Notes;
            }
            set
            {
                Instance.Notes = value;
            }
        }
        
        /// <summary>
        /// Name of the step. Can only be set when IsUserAssignedStepName is true.
        /// </summary>
        public string Name
        {
            get
            {
                return ((ISequenceStep)(Instance)).Name;
            }
            set
            {
                ((ISequenceStep)(Instance)).Name = value;
            }
        }
        
        /// <summary>
        /// Step type
        /// </summary>
        public SequenceStepType StepType
        {
            get
            {
                return ((ISequenceStep)(Instance)).StepType;
            }
        }
        
        /// <summary>
        /// Return true if the current step can be deleted by the user.
        /// </summary>
        public bool CanDelete
        {
            get
            {
                return ((ISequenceStep)(Instance)).CanDelete;
            }
        }
        
        /// <summary>
        /// Returns the index of the step.
        /// </summary>
        public int StepIndex
        {
            get
            {
                return ((ISequenceStep)(Instance)).StepIndex;
            }
        }
        
        /// <summary>
        /// Deletes current step
        /// </summary>
        public void Delete()
        {
            ((ISequenceStep)(Instance)).Delete();
        }
        
        /// <summary>
        /// Copy the selected step to the environment clipboard. 
        /// </summary>
        public bool CopyToClipboard()
        {
            return ((ISequenceStep)(Instance)).CopyToClipboard();
        }
        
        /// <summary>
        /// Moves the referenced step to the current position of the source step. The assumption is that the
        /// source step will also move to a new position at the same time.
        /// </summary>
        public void MoveTo(int index)
        {
            ((ISequenceStep)(Instance)).MoveTo(index);
        }
    }
    
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ImportResultDataStepCollection : IEnumerable
    {
        
        internal readonly IImportResultDataStepCollection Instance;
        
        internal ImportResultDataStepCollection(IImportResultDataStepCollection instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Get the total number of records in the collection.
        /// </summary>
        public int Count
        {
            get
            {
                return Instance.Count;
            }
        }
        
        /// <summary>
        /// returns a record found at the given index
        /// </summary>
        public ImportResultDataStep this[int index]
        {
            get
            {
                return new ImportResultDataStep(Instance[index]);
            }
        }

        /// <summary>
        /// Add a new step to the end of the collection where it will run last in the sequence.
        /// </summary>
        public ImportResultDataStep Add()
        {
            return new ImportResultDataStep(Instance.Add());
        }
        
        /// <summary>
        /// Returns an enumerator over the steps in the collection.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
