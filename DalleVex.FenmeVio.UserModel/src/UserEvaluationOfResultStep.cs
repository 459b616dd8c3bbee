/*
 * Adapts a pass/fail prompt step for the user's evaluation of a result. It exposes the selected
 * result, alert sound, timeout, icon and the user's pass outcome as properties, and each getter
 * and setter wraps one read or write of Step in InvokeServices.DoInvoke. The alert, timeout, icon
 * and selected name can be changed, while the result id, the name list and the pass outcome are
 * read-only.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;

namespace DalleVex.FenmeVio.UserModel
{
    class UserEvaluationOfResultStep : PromptStepBase<PassFailStepKind>, IUserEvaluationOfResultStep
    {
        public UserEvaluationOfResultStep(PassFailStepKind stepKind, SequenceStepCollectionKind stepCollection)
            : base(stepKind, stepCollection)
        { }

        /// <summary>
        /// Internal, so only code in this assembly sees the numeric id of the selected result;
        /// outside callers work with ResultName instead.
        /// </summary>
        internal Int64 ResultId
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    return Step.GetSelectedResultId();
                });
            }
        }

        public string ResultName
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    return Step.GetSelectedResultName();
                });
            }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    Step.SetSelectedResultName(value);
                });
            }
        }

        public string[] ResultNames
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    return Step.GetResultNames();
                });
            }
        }

        public bool PlayAlertSound
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    return Step.PlayAlertSound.Value;
                });
            }
            set
            {
                // Like the other value setters here, the lambda returns the assigned value only
                // because an assignment is an expression; the setter ignores it.
                InvokeServices.DoInvoke(() =>
                {
                    return Step.PlayAlertSound.Value = value;
                });
            }
        }

        public bool TimeoutEnabled
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    return Step.TimeoutEnabled.Value;
                });
            }
            set
            {
                // The timeout switch and the length in TimeoutInSeconds are separate step values,
                // and neither setter changes the other.
                InvokeServices.DoInvoke(() =>
                {
                    return Step.TimeoutEnabled.Value = value;
                });
            }
        }

        public double TimeoutInSeconds
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    return Step.TimeoutSeconds.Value;
                });
            }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    // Stored as a double, so fractional seconds such as 2.5 pass through
                    // unchanged; no range check is made here.
                    return Step.TimeoutSeconds.Value = value;
                });
            }
        }

        public MessageBoxIcon Icon
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    return Step.Icon.Value;
                });
            }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    return Step.Icon.Value = value;
                });
            }
        }

        /// <summary>
        /// No setter: the outcome is read from the step's UserPass value, so this wrapper can
        /// report it but never record it.
        /// </summary>
        public bool UserPassed
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    return Step.UserPass.Value;
                });
            }
        }
    }
}
