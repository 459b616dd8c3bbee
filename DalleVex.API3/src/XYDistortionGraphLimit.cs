/*
 * Wraps an IXYDistortionGraphLimit for COM clients, forwarding each call to it and keeping no
 * state of its own. Limits are addressed by channel and harmonic through whole X and Y arrays,
 * single-point edits by index, offsets, removal, file import and export, and pass and presence
 * queries. Most members come in sets that differ only in whether the channel and harmonic are
 * given as API3 enums, which are recast to the DalleVex.API enums, or as plain ints passed
 * through. Several int-channel overloads still take the harmonic as an enum.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// The AutoDual layout follows member order, so reordering or inserting overloads changes the
    /// COM interface and the suffixed names clients see.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class XYDistortionGraphLimit
    {
        /// <summary>
        /// The constructor has no null check, so a null instance makes every member throw
        /// NullReferenceException on first use.
        /// </summary>
        internal IXYDistortionGraphLimit Instance { get; }

        internal XYDistortionGraphLimit(IXYDistortionGraphLimit instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// Both directions go straight to the inner flag. PassedLimitCheck below is read from the
        /// inner object on each access rather than stored here.
        /// </summary>
        public bool Enabled { set => Instance.Enabled = value; get => Instance.Enabled; }

        public bool PassedLimitCheck => Instance.PassedLimitCheck;

        /// <summary>
        /// With [In] ref, COM callers pass the arrays by reference but they are marshaled in only,
        /// and this method never assigns them. They are handed to the inner object as is, so
        /// matching lengths of xValues and yValues are not checked here.
        /// </summary>
        public void SetValues(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, [In] ref double[]xValues, [In] ref double[]yValues)
        {
            Instance.SetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex,xValues,yValues);
        }

        /// <summary>
        /// The int form covers only the channel; the harmonic stays an enum and is cast.
        /// </summary>
        public void SetValues(int ch, DistortionHarmonicIndex harmonicIndex, [In] ref double[]xValues, [In] ref double [] yValues)
        {
            Instance.SetValues(ch, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex, xValues, yValues);
        }

        /// <summary>
        /// X and Y come from two separate inner calls, so a caller that needs them to agree should
        /// read both with no change in between.
        /// </summary>
        public double[] GetXValues(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex)
        {
            return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex);
        }

        public double[] GetYValues(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex)
        {
            return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex);
        }

        /// <summary>
        /// These are int-channel forms of the two getters; the harmonic is still cast from the
        /// enum.
        /// </summary>
        public double[] GetXValues(int ch, DistortionHarmonicIndex harmonicIndex)
        {
            return Instance.GetXValues(ch, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex);
        }

        public double[] GetYValues(int ch, DistortionHarmonicIndex harmonicIndex)
        {
            return Instance.GetYValues(ch, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex);
        }

        /// <summary>
        /// SetX and SetY change a single point by index. The index goes unchecked to the inner
        /// object, which decides what happens when it is out of range.
        /// </summary>
        public void SetX(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, int index, double x)
        {
            Instance.SetX((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex, index, x);
        }

        public void SetX(int ch, DistortionHarmonicIndex harmonicIndex, int index, double x)
        {
            Instance.SetX(ch, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex, index, x);
        }

        /// <summary>
        /// Same shape as SetX, writing the Y coordinate instead.
        /// </summary>
        public void SetY(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, int index, double y)
        {
            Instance.SetY((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex, index, y);
        }

        public void SetY(int ch, DistortionHarmonicIndex harmonicIndex, int index, double y)
        {
            Instance.SetY(ch, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex, index, y);
        }

        /// <summary>
        /// Clear takes no arguments, whereas RemoveChannel and RemoveHarmonic below name one
        /// channel or one harmonic.
        /// </summary>
        public void Clear()
        {
            Instance.Clear();
        }

        public void RemoveChannel(InputChannelIndex ch)
        {
            Instance.RemoveChannel((DalleVex.API.InputChannelIndex)ch);
        }

        public void RemoveChannel(int ch)
        {
            Instance.RemoveChannel(ch);
        }

        /// <summary>
        /// RemoveHarmonic takes no channel, so it acts on the harmonic index alone.
        /// </summary>
        public void RemoveHarmonic(DistortionHarmonicIndex harmonicIndex)
        {
            Instance.RemoveHarmonic((DalleVex.API.DistortionHarmonicIndex)harmonicIndex);
        }

        public void RemoveHarmonic(int harmonicIndex)
        {
            Instance.RemoveHarmonic(harmonicIndex);
        }

        /// <summary>
        /// Only the file name is passed; the file format and any error handling belong to the inner
        /// object.
        /// </summary>
        public void ImportData(string fileName)
        {
            Instance.ImportData(fileName);
        }

        public void ExportData(string fileName)
        {
            Instance.ExportData(fileName);
        }

        /// <summary>
        /// Only the point-count choice is recast and passed; the graph data it copies from is
        /// resolved by the inner object.
        /// </summary>
        public void CopyFromGraphData(NumberOfGraphPoints dataPoints)
        {
            Instance.CopyFromGraphData((DalleVex.API.NumberOfGraphPoints)dataPoints);
        }

        /// <summary>
        /// OffsetValues comes in a form with one adjustment and no channel, and forms below taking
        /// an array per channel.
        /// </summary>
        public void OffsetValues(double adjustment)
        {
            Instance.OffsetValues(adjustment);
        }

        /// <summary>
        /// The per-channel array uses the same in-only [In] ref passing as SetValues. Its length is
        /// not checked here.
        /// </summary>
        public void OffsetValues(InputChannelIndex ch, [In] ref double[]adjustment)
        {
            Instance.OffsetValues((DalleVex.API.InputChannelIndex)ch, adjustment);
        }

        public void OffsetValues(int ch, [In] ref double[]adjustment)
        {
            Instance.OffsetValues(ch, adjustment);
        }

        /// <summary>
        /// OffsetValue has four overloads covering every mix of enum and int for channel and
        /// harmonic; only the enum arguments are cast.
        /// </summary>
        public void OffsetValue(InputChannelIndex ch, DistortionHarmonicIndex harmonic, double adjustment)
        {
            Instance.OffsetValue((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.DistortionHarmonicIndex)harmonic, adjustment);
        }

        public void OffsetValue(int ch, DistortionHarmonicIndex harmonic, double adjustment)
        {
            Instance.OffsetValue(ch,(DalleVex.API.DistortionHarmonicIndex)harmonic, adjustment);
        }

        public void OffsetValue(InputChannelIndex ch,int harmonic, double adjustment)
        {
            Instance.OffsetValue((DalleVex.API.InputChannelIndex)ch, harmonic, adjustment);
        }

        public void OffsetValue(int ch, int harmonic, double adjustment)
        {
            Instance.OffsetValue(ch, harmonic, adjustment);
        }

        /// <summary>
        /// The channel pass query comes in an enum form and an int form.
        /// </summary>
        public bool PassedLimitCheckOnChannel(InputChannelIndex ch)
        {
            return Instance.PassedLimitCheckOnChannel((DalleVex.API.InputChannelIndex)ch);
        }

        public bool PassedLimitCheckOnChannel(int ch)
        {
            return Instance.PassedLimitCheckOnChannel(ch);
        }

        /// <summary>
        /// PassedLimitCheckOnHarmonic again has four overloads, one for each enum/int mix of
        /// channel and harmonic.
        /// </summary>
        public bool PassedLimitCheckOnHarmonic(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex)
        {
            return Instance.PassedLimitCheckOnHarmonic((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex);
        }
        public bool PassedLimitCheckOnHarmonic(int ch, DistortionHarmonicIndex harmonicIndex)
        {
            return Instance.PassedLimitCheckOnHarmonic(ch, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex);
        }
        public bool PassedLimitCheckOnHarmonic(InputChannelIndex ch,int harmonicIndex)
        {
            return Instance.PassedLimitCheckOnHarmonic((DalleVex.API.InputChannelIndex)ch, harmonicIndex);
        }
        public bool PassedLimitCheckOnHarmonic(int ch, int harmonicIndex)
        {
            return Instance.PassedLimitCheckOnHarmonic(ch, harmonicIndex);
        }

        /// <summary>
        /// HasLimitOnChannel and HasLimitOnHarmonic follow the same overload pattern as the pass
        /// queries, casting only the enum arguments.
        /// </summary>
        public bool HasLimitOnChannel(InputChannelIndex ch)
        {
            return Instance.HasLimitOnChannel((DalleVex.API.InputChannelIndex)ch);
        }

        public bool HasLimitOnChannel(int ch)
        {
            return Instance.HasLimitOnChannel(ch);
        }

        public bool HasLimitOnHarmonic(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex)
        {
            return Instance.HasLimitOnHarmonic((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex);
        }

        public bool HasLimitOnHarmonic(int ch, DistortionHarmonicIndex harmonicIndex)
        {
            return Instance.HasLimitOnHarmonic(ch, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex);
        }

        public bool HasLimitOnHarmonic(InputChannelIndex ch, int harmonicIndex)
        {
            return Instance.HasLimitOnHarmonic((DalleVex.API.InputChannelIndex)ch, harmonicIndex);
        }

        public bool HasLimitOnHarmonic(int ch, int harmonicIndex)
        {
            return Instance.HasLimitOnHarmonic(ch, harmonicIndex);
        }

    }
}
