/*
 * Reports the gap between two chart cursors as a delta readout. The X and Y gaps are absolute
 * values, so swapping primary and secondary does not change the result. Y is compared only after
 * the secondary reading is converted into the primary cursor's vertical-axis unit. Each cursor
 * uses either the left or the right axis of the shared result, and the readouts are formatted
 * through those axis models. Every public read goes through InvokeServices.DoInvoke.
 */
using System;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.GraphModel
{
    public class DeltaCursorModel : MarshalByRefObject, IDeltaCursor
    {
        private CursorModel _primary;
        private CursorModel _secondary;
        private IBoolKind_ReadWrite _visible;
        private FenmeVio.UserModel.Results.ResultBase _result;

        internal DeltaCursorModel(FenmeVio.UserModel.Results.ResultBase result,CursorModel primary, CursorModel secondary, IBoolKind_ReadWrite visible)
        {
            _primary = primary;
            _secondary = secondary;
            _visible = visible;
            _result = result;
        }

        public bool Visible
        {
            get => InvokeServices.DoInvoke(() => _visible.Value);
            set
            {
                InvokeServices.DoInvoke(() => _visible.Value = value);
            }
        }
        public double XValue
        {
            // The gap is an absolute difference: a primary at 3.0 and a secondary at 5.5 give 2.5.
            get => InvokeServices.DoInvoke(() => Math.Abs(_primary.XValue - _secondary.XValue));
        }
        public string XText
        {
            get => InvokeServices.DoInvoke(() =>
            _result.XAxisModel.GetStringValue(XValue));
        }
        public double YValue
        {
            get => InvokeServices.DoInvoke(() =>
            {
                // Units from different families cannot be subtracted, so the delta is NaN.
                // Otherwise the secondary Y is rescaled into the primary axis's display unit
                // before the difference is taken.
                if (UnitServices.IsInSameFamily(PrimaryVerticalAxis.DisplayUnit, SecondaryVerticalAxis.DisplayUnit, false))
                {
                    double mod = UnitServices.GetDouble(_result.UnitReferences.Value, _secondary.YValue,
                        SecondaryVerticalAxis.DisplayUnit, PrimaryVerticalAxis.DisplayUnit);
                    return Math.Abs(_primary.YValue - mod);
                }
                return double.NaN;
            });
        }

        private AxisModel PrimaryVerticalAxis => _primary.IsRightAxis ? _result.RightAxisModel : _result.LeftAxisModel;

        private AxisModel SecondaryVerticalAxis =>
            _secondary.IsRightAxis ? _result.RightAxisModel : _result.LeftAxisModel;

        public string YText
        {
            // Formatted with the primary cursor's axis, because YValue is expressed in that axis's
            // unit.
            get => InvokeServices.DoInvoke(() =>
                PrimaryVerticalAxis.GetStringValue(YValue));
        }

        public string[] ValueLabels
        {
            get => InvokeServices.DoInvoke(() =>
            {
                System.Collections.Generic.List<string> tmp = new System.Collections.Generic.List<string>();

                tmp.Add(string.Format("X:{0}", XText));
                tmp.Add(string.Format("Y:{0}", YText));

                // For a frequency X axis the reciprocal gap is shown in seconds, so a dx of 100
                // gives 0.01 s. A zero gap yields positive infinity instead of a division by zero.
                if (_result.XAxisModel.DisplayUnit == Unit.HZ)
                {
                    var invertedX = XValue != 0 ? 1 / XValue : double.PositiveInfinity;
                    tmp.Add(string.Format("1/dx={0}",
                        UnitServices.GetString(_result.UnitReferences.Value,
                            invertedX, Unit.S, Unit.S)));
                }

                return tmp.ToArray();
            });
        }

        public void Dispose()
        {
            // Only drops the references: the cursors, the result and the visibility state are not
            // disposed here.
            _primary = null;
            _secondary = null;
            _result = null;
            _visible = null;
        }
    }
}
