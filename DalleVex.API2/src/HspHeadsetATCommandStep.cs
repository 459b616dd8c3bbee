using System.Collections;

namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class HspHeadsetATCommandStep
    {
        internal readonly IHspHeadsetATCommandStep Instance;
        internal HspHeadsetATCommandStep(IHspHeadsetATCommandStep instance) : base() 
        {
            Instance = instance;
        }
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
        public string ATCommand
        {
            get
                {
                    return Instance.ATCommand;
			}
            set
                {
                    Instance.ATCommand = value;
			}
		}
        public double Delay
        {
            get
                {
                    return Instance.Delay;
			}
            set
                {
                    Instance.Delay = value;
			}
		}
        public BluetoothAtCommandWait Wait
        {
            get
                {
                    return Instance.Wait;
			}
            set
                {
                    Instance.Wait = value;
			}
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
        public SequenceStepType StepType
        {
            get
                {
                    return Instance.StepType;
			}
		}
        public bool CanDelete
        {
            get
                {
                    return Instance.CanDelete;
			}
		}
        public int StepIndex
        {
            get
                {
                    return Instance.StepIndex;
			}
		}
        public void Delete()
        {
            Instance.Delete();
		}
        public bool CopyToClipboard()
        {
            return Instance.CopyToClipboard();
        }
        public void MoveTo(int index)
        {
            Instance.MoveTo(index);
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class HspHeadsetATCommandStepCollection : IEnumerable
    {
        internal readonly IHspHeadsetATCommandStepCollection Instance;
        internal HspHeadsetATCommandStepCollection(IHspHeadsetATCommandStepCollection instance) : base() 
        {
            Instance = instance;
        }
        public int Count
        {
            get
                {
                    return Instance.Count;
			}
		}

        public HspHeadsetATCommandStep this[int index]
        { 
            get
            {
                return new HspHeadsetATCommandStep(Instance[index]);
            }
        }
        public HspHeadsetATCommandStep Add()
        {
            return new HspHeadsetATCommandStep(Instance.Add());
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        } 
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class HspHeadsetStep
    {
        internal readonly IHspHeadsetStep Instance;
        internal HspHeadsetStep(IHspHeadsetStep instance) : base() 
        {
            Instance = instance;
        }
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
        public BluetoothHspHsCommand Command
        {
            get
                {
                    return Instance.Command;
			}
            set
                {
                    Instance.Command = value;
			}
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
        public SequenceStepType StepType
        {
            get
                {
                    return Instance.StepType;
			}
		}
        public bool CanDelete
        {
            get
                {
                    return Instance.CanDelete;
			}
		}
        public int StepIndex
        {
            get
                {
                    return Instance.StepIndex;
			}
		}
        public void Delete()
        {
            Instance.Delete();
		}
        public bool CopyToClipboard()
        {
            return Instance.CopyToClipboard();
        }
        public void MoveTo(int index)
        {
            Instance.MoveTo(index);
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class HspHeadsetStepCollection : IEnumerable
    {
        internal readonly IHspHeadsetStepCollection Instance;
        internal HspHeadsetStepCollection(IHspHeadsetStepCollection instance): base() 
        {
            Instance = instance;
        }
        public int Count
        {
            get
                {
                    return Instance.Count;
			}
		}

        public HspHeadsetStep this[int index]
        { 
            get
            {
                return new HspHeadsetStep(Instance[index]);
            }
        }
        public HspHeadsetStep Add()
        {
            return new HspHeadsetStep(Instance.Add());
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        } 
    }
}
