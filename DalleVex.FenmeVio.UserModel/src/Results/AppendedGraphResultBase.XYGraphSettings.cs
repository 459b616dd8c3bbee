/*
 * Public graph surface of the result: axes, right-axis result management, legend and label flags,
 * indicators, markers and cursors. Most getters wrap their read in InvokeServices.DoInvoke, while
 * the simple flags read and write their setting objects directly. Right-axis results are added and
 * removed through the measurement's context record, keyed by this result's ResultKind, and the
 * secondary result is exposed through SecondaryResult once RightAxisModel is connected.
 */
using System;
using System.Drawing.Drawing2D;
using System.Linq;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using static DalleVex.Core.Services.FakeSpreadsheet;
using DalleVex.Om;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.GraphModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace DalleVex.FenmeVio.UserModel.Results
{
    public partial class AppendedGraphResultBase : ResultBase
    {

        public IGraphAxis XAxis
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    return XAxisModel;
                });
            }
        }

        public IGraphAxis YAxis
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    // YAxis and LeftAxis return the same axis model.
                    return LeftAxisModel;
                });
            }
        }

        public IGraphAxis LeftAxis
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    return LeftAxisModel;
                });
            }
        }

        public IGraphAxis RightAxis
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    return RightAxisModel;
                });
            }
        }


        public bool IsRightAxisResultDefined
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    // The same connection test decides whether RightAxisResult returns
                    // SecondaryResult.
                    return RightAxisModel.IsConnected;
                });
            }
        }

        public void DefineRightAxisResult(MeasurementResultType resultType, TelviRixInputSelection input)
        {
            InvokeServices.DoInvoke(() =>
            {
                // Only result types the context record lists for this result kind may go on the
                // right axis; any other throws before anything is added.
                if (! Measurement.ContextRecord.GetRightAxisResultTypes(ResultKind).Contains(resultType))
                    throw ApiExtensions.MakeException(APError.RightAxisResultNotAllowed);

                // The input selection is converted to an input index for the context record.
                Measurement.ContextRecord.AddSecondaryResult(ResultKind, resultType, input.ToIndex());
            });
        }

        public void DefineRightAxisResult(MeasurementResultType resultType)
        {
            // Defaults to the first input.
            DefineRightAxisResult(resultType, TelviRixInputSelection.Input1);
        }

        public void ClearRightAxisResult()
        {
            InvokeServices.DoInvoke(() =>
            {
                Measurement.ContextRecord.RemoveSecondaryResult(ResultKind);
            });
        }

        public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, TelviRixInputSelection sourceResultInput,
            MeasurementResultType derivedResultType)
        {
            
            InvokeServices.DoInvoke(() =>
            {
                MeasurementContextKind recordTels = Measurement.ContextRecord;

                // The first result in the parent collection with the given type and input is the
                // source; later matches are ignored.
                foreach (ResultBase res in ParentCollection)
                {
                    if (res.ViewType.Equals(sourceResultType) && res.Input == sourceResultInput)
                    {
                        // The derived type is checked against what the source kind allows before
                        // anything is attached.
                        if (!recordTels.GetAvailableDerivedResults(res.ResultKind, true).Contains(derivedResultType))
                        {
                            throw ApiExtensions.MakeException(APError.InvalidSecondaryResultType);
                        }

                        recordTels.AddDerivedResult(res.ResultKind, derivedResultType, 0, ResultKind);

                        // Returning here stops the search, so the error below is reached only when
                        // no source matched.
                        return;
                    }
                }

                throw ApiExtensions.MakeException(APError.InvalidSecondaryResult);
            });
        }

        public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, MeasurementResultType derivedResultType)
        {
            DefineDerivedRightAxisResult(sourceResultType, TelviRixInputSelection.Input1, derivedResultType);
        }


        public IDynamicResultGraph RightAxisResult
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    IDynamicResultGraph result;
                    if (RightAxisModel.IsConnected)
                    {
                        result = SecondaryResult;
                    }
                    else
                    {
                        // An EmptyResult stands in when nothing is connected, so callers always
                        // get a non-null object.
                        result = new EmptyResult();
                    }

                    return result;
                });
            }

        }


        public bool IsRightAxisResult
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    return ResultKind.IsSecondary;
                });
            }
        }

        public VerticalAxis VerticalAxisType
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    // Secondary results report Right, all others Left.
                    return IsSecondary ? VerticalAxis.Right : VerticalAxis.Left;
                });
            }
        }

        /// <summary>
        /// Get/set whether the legend is visible
        /// </summary>
        public bool LegendVisible
        {
            get
            {
                return LegendVisibleSetting.Value;
            }

            set
            {
                LegendVisibleSetting.Value = value;
            }
        }

        /// <summary>
        /// Where smoothed and unsmoothed points are marked on the graph.
        /// </summary>
        public ShowIndicatorsType ShowIndicators
        {
            // Unlike the neighbouring flags, this goes to the graph statevar inside DoInvoke
            // rather than through a setting object.
            get { return InvokeServices.DoInvoke(() => _dataconfig.Graph.ShowIndicators.Value); }
            set { InvokeServices.DoInvoke(() => _dataconfig.Graph.ShowIndicators.Value = value); }
        }

        /// <summary>
        /// Get/set whether markers should be shown when the data set is reaped down
        /// </summary>
        public bool ShowMarkers
        {
            get
            {
                return ShowMarkersSetting.Value;
            }

            set
            {
                ShowMarkersSetting.Value = value;
            }
        }

        /// <summary>
        /// Get/set whether the X labels should be shown on the graph
        /// </summary>
        public bool ShowXLabels
        {
            get
            {
                return ShowXLabelsSetting.Value;
            }

            set
            {
                ShowXLabelsSetting.Value = value;
            }
        }
        /// <summary>
        /// Get/set whether the Y labels should be shown on the graph
        /// </summary>
        public bool ShowYLabels
        {
            get
            {
                return ShowYLabelsSetting.Value;
            }

            set
            {
                ShowYLabelsSetting.Value = value;
            }
        }


        /// <summary>
        /// get/set whether to show the primary cursor
        /// </summary>
        public bool ShowCursors
        {
            get
            {
                return InvokeServices.DoInvoke(() => 
                {
                    // Maps onto the base CursorsVisible property.
                    return CursorsVisible;
                });
            }

            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    return CursorsVisible = value;
                });
            }
        }


        public IDeltaCursor DeltaCursor
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    return DeltaCursorModel;
                });
            }
        }


        public IXYCursor PrimaryCursor
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    // The cursor model objects are returned themselves, so changes made through
                    // them act on this graph's cursors.
                    return PrimaryCursorModel;
                });
            }
        }

        public IXYCursor SecondaryCursor
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    return SecondaryCursorModel;
                });
            }
        }
    }
}
