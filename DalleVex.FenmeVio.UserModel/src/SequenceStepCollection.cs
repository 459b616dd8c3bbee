using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>
    /// The steps of a measurement, or those before or after the whole sequence, for scripting
    /// callers: each step wrapped by the class of its kind, the steps of each type as a collection
    /// that adds steps of that type, the steps' check boxes, and copies of steps on the clipboard.
    /// Every state access goes through InvokeServices so it runs where the state lives.
    /// </summary>
    public sealed partial class SequenceStepCollection : MarshalByRefObject, ISequenceStepCollectionBase
    {
        /// <summary>The clipboard format copied steps are kept under (the project tree checks for it).</summary>
        public const string ClipboardFormat = "SequenceStepData";

        private const string ClipboardRoot = "Clipboard";

        private static readonly Dictionary<Type, Func<SequenceStepKind, SequenceStepCollectionKind, ISequenceStep>> Wrappers =
            new Dictionary<Type, Func<SequenceStepKind, SequenceStepCollectionKind, ISequenceStep>>();

        private readonly SequenceStepCollectionKind _steps;

        static SequenceStepCollection()
        {
            Register<PromptStepKind>((k, c) => new PromptStep(k, c));
            Register<ShellStepKind>((k, c) => new ProgramStep(k, c));
            Register<DelayStepKind>((k, c) => new DelayStep(k, c));
            Register<SetAuxControlOutputStepKind>((k, c) => new SetAuxControlOutputStep(k, c));
            Register<SetWindowsOutputDeviceVolumeStepKind>((k, c) => new SetWindowsOutputDeviceVolumeStep(k, c));
            Register<SetWindowsInputDeviceVolumeStepKind>((k, c) => new SetWindowsInputDeviceVolumeStep(k, c));
            RegisterMoreSteps();
        }

        public SequenceStepCollection(SequenceStepCollectionKind steps)
        {
            _steps = steps;
        }

        /// <summary>Registers the wrapper of the steps of the other types (those of a measurement's steps).</summary>
        static partial void RegisterMoreSteps();

        private static void Register<TKind>(Func<TKind, SequenceStepCollectionKind, ISequenceStep> wrap)
            where TKind : SequenceStepKind
        {
            Wrappers[typeof(TKind)] = (kind, steps) => wrap((TKind)kind, steps);
        }

        /// <summary>The step wrapped by the class of its kind.</summary>
        internal static ISequenceStep Wrap(SequenceStepKind step, SequenceStepCollectionKind steps)
        {
            if (!Wrappers.TryGetValue(step.GetType(), out var wrap))
                throw ApiExtensions.MakeException(APError.StepTypeNotAllowedForMeasurement);
            return wrap(step, steps);
        }

        /// <summary>
        /// Puts copies of the steps on the clipboard, in their order. Fixed steps (a measurement's
        /// own) cannot be copied; nothing is copied then, nor when the clipboard refuses. Returns
        /// whether the copy is on the clipboard.
        /// </summary>
        public static bool CopyToClipboard(IEnumerable<SequenceStepKind> steps)
        {
            List<SequenceStepKind> list = steps.ToList();
            if (list.Count == 0 || list.Any(s => s.IsFixedStep))
                return false;
            var document = new XmlDocument();
            XmlElement root = document.CreateElement(ClipboardRoot);
            document.AppendChild(root);
            foreach (SequenceStepKind step in list)
            {
                var copy = new XmlDocument();
                copy.LoadXml(step.GetClipboardData());
                foreach (XmlNode node in copy.DocumentElement.ChildNodes)
                    root.AppendChild(document.ImportNode(node, true));
            }
            try
            {
                UserModelServices.Clipboard.SetData(ClipboardFormat, document.OuterXml);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>The copied steps on the clipboard, or null when it holds none; pasted as one step, the first of them is taken.</summary>
        public static string GetClipboardData()
        {
            return UserModelServices.Clipboard.ContainsData(ClipboardFormat) ? UserModelServices.Clipboard.GetData(ClipboardFormat) as string : null;
        }

        /// <summary>Each copied step of clipboard text, as clipboard text of its own.</summary>
        private static IEnumerable<string> SplitClipboardData(string data)
        {
            var document = new XmlDocument();
            document.LoadXml(data);
            foreach (XmlElement step in document.DocumentElement.ChildNodes.OfType<XmlElement>())
                yield return "<" + ClipboardRoot + ">" + step.OuterXml + "</" + ClipboardRoot + ">";
        }

        public int Count
        {
            get { return InvokeServices.DoInvoke(() => _steps.Length); }
        }

        public ISequenceStep this[int index]
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    UserModelUtils.CheckRange(index, _steps.Length);
                    return Wrap(_steps[index], _steps);
                });
            }
        }

        public IEnumerator GetEnumerator()
        {
            return InvokeServices.DoInvoke(() => _steps.Items.Select(s => Wrap(s, _steps)).ToList()).GetEnumerator();
        }

        public IPromptStepCollection PromptSteps
        {
            get { return new PromptStepCollection(_steps); }
        }

        public IProgramStepCollection ProgramSteps
        {
            get { return new ProgramStepCollection(_steps); }
        }

        public IDelayStepCollection DelaySteps
        {
            get { return new DelayStepCollection(_steps); }
        }

        public ISetAuxControlOutputStepCollection SetAuxControlOutputSteps
        {
            get { return new SetAuxControlOutputStepCollection(_steps); }
        }

        public ISetWindowsOutputDeviceVolumeStepCollection SetWindowsOutputDeviceVolumeSteps
        {
            get { return new SetWindowsOutputDeviceVolumeStepCollection(_steps); }
        }

        public ISetWindowsInputDeviceVolumeStepCollection SetWindowsInputDeviceVolumeSteps
        {
            get { return new SetWindowsInputDeviceVolumeStepCollection(_steps); }
        }

        /// <summary>A copy of the steps' check boxes; it changes the steps only through <see cref="ApplyCheckedState"/>.</summary>
        public ISequenceStepCheckedState GetCheckedState()
        {
            return InvokeServices.DoInvoke(() => new StepCheckedState(_steps.Items.Select(s => new KeyValuePair<string, bool>(s.StepName, s.StepEnabled))));
        }

        /// <summary>Sets the steps' check boxes from a copy, step by step in order, all in one change.</summary>
        public void ApplyCheckedState(ISequenceStepCheckedState checkedState)
        {
            InvokeServices.DoInvoke(() =>
            {
                IReadOnlyList<SequenceStepKind> steps = _steps.Items;
                var state = (StepCheckedState)checkedState;
                if (state.Count != steps.Count)
                    throw ApiExtensions.MakeException(APError.InvalidStepName);
                OmManager.Instance.CommitMultipleChanges(steps.Select((s, i) => s.MakeEnabledChange(state.GetCheckedState(i))).ToList());
            });
        }

        /// <summary>Inserts copies of the steps on the clipboard at <paramref name="insertIndex"/> (0 to Count), in their order.</summary>
        public void PasteStepsFromClipboard(int insertIndex)
        {
            InvokeServices.DoInvoke(() =>
            {
                UserModelUtils.CheckRange(insertIndex, 0, _steps.Length);
                string data = GetClipboardData();
                if (data == null)
                    throw ApiExtensions.MakeException(APError.PasteFromClipboardError);
                int index = insertIndex;
                foreach (string step in SplitClipboardData(data))
                    _steps.InsertStepFromClipboardData(step, index++);
            });
        }

        /// <summary>Puts copies of the checked steps that can be copied on the clipboard.</summary>
        public void CopyCheckedStepsToClipboard()
        {
            InvokeServices.DoInvoke(() =>
            {
                if (!CopyToClipboard(_steps.Items.Where(s => s.StepEnabled && !s.IsFixedStep)))
                    throw ApiExtensions.MakeException(APError.CopyToClipboardError);
            });
        }

        public bool CanAddStep(SequenceStepType stepType)
        {
            return InvokeServices.DoInvoke(() => _steps.CanAddStep(stepType));
        }

        /// <summary>The check boxes of a list of steps, by step name (the first of that name) or index.</summary>
        private sealed class StepCheckedState : MarshalByRefObject, ISequenceStepCheckedState
        {
            private readonly List<KeyValuePair<string, bool>> _states;

            public StepCheckedState(IEnumerable<KeyValuePair<string, bool>> states)
            {
                _states = states.ToList();
            }

            public int Count
            {
                get { return _states.Count; }
            }

            public bool GetCheckedState(string stepName)
            {
                return _states[IndexOf(stepName)].Value;
            }

            public void SetCheckedState(string stepName, bool checkedState)
            {
                int index = IndexOf(stepName);
                _states[index] = new KeyValuePair<string, bool>(stepName, checkedState);
            }

            public bool GetCheckedState(int stepIndex)
            {
                UserModelUtils.CheckRange(stepIndex, _states.Count);
                return _states[stepIndex].Value;
            }

            public void SetCheckedState(int stepIndex, bool checkedState)
            {
                UserModelUtils.CheckRange(stepIndex, _states.Count);
                _states[stepIndex] = new KeyValuePair<string, bool>(_states[stepIndex].Key, checkedState);
            }

            private int IndexOf(string stepName)
            {
                int index = _states.FindIndex(s => s.Key == stepName);
                if (index < 0)
                    throw ApiExtensions.MakeException(APError.InvalidStepName);
                return index;
            }
        }
    }
}
