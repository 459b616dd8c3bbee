namespace DalleVex.API
{
    using System;
    using System.CodeDom.Compiler;
    using System.Windows.Forms;
    using System.Collections;
    using DalleVex.API;
    
    [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class SignalPath : IEnumerable
    {
        
        internal readonly ISignalPath Instance;

        internal SignalPath(ISignalPath instance)
        {
            Instance = instance;
        }

        public string Name
        {
            get
            {
                return Instance.Name;
            }
            set
            {
                Instance.Name = value;
            }
        }

        public int Count
        {
            get
            {
                return Instance.Count;
            }
        }

        public int Index
        {
            get
            {
                return Instance.Index;
            }
        }

        public SequenceMeasurement this[int index]
        {
            get
            {
                return new SequenceMeasurement(Instance[index]);
            }
        }

        public SequenceMeasurement this[string index]
        {
            get
            {
                return new SequenceMeasurement(Instance[index]);
            }
        }

        public bool Checked
        {
            get
            {
                return Instance.Checked;
            }
            set
            {
                Instance.Checked = value;
            }
        }

        public SequenceMeasurement GetMeasurement(int index)
        {
            return new SequenceMeasurement(Instance.GetMeasurement(index));
        }

        public SequenceMeasurement GetMeasurement(string measurementName)
        {
            return new SequenceMeasurement(Instance.GetMeasurement(measurementName));
        }

        public bool Contains(string measurement)
        {
            return Instance.Contains(measurement);
        }

        public bool Contains(MeasurementType measurementType)
        {
            return Instance.Contains(measurementType);
        }

        public void Run()
        {
            Instance.Run();
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
