/*
 * Offers a buffer size setting limited to a list of sizes built from a device's minimum, maximum
 * and granularity. InitDeviceParams rebuilds that list and raises RangeChanged, and it can be
 * called again after construction. Value and Text writes pick the stored value from the list
 * through CoreUtils.Closest.
 */
namespace DalleVex.FenmeVio.UserModel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DalleVex.FenmeVio.UserModelServices;
    using DalleVex.Core;
    using DalleVex.Om.Common;

    public class AsioBufferSizeSetting : IntSetting, IMinMaxIntSetting
    {
        private int _min;
        private int _max;
        private List<int> valsAsInt;

        public AsioBufferSizeSetting(IIntKind_ReadWrite sv, int min, int max, int granularity)
            : base(sv)
        {
            this.valsAsInt = new List<int>();
            InitDeviceParams(min, max, granularity);
        }

        public void InitDeviceParams(int min, int max, int granularity)
        {
            _min = min;
            _max = max;
            this.valsAsInt.Clear();

            int bs = (int)_min;
            this.valsAsInt.Add(bs);
            // Granularity -1 doubles the size, and any other granularity is added to it. Steps
            // that reach or pass the maximum are dropped, and the maximum is appended once after
            // the loop. For min 64, max 512, granularity -1 the list is 64, 128, 256, 512; for min
            // 64, max 300, granularity 100 it is 64, 164, 264, 300.
            while (bs < _max)
            {
                if (granularity == -1)
                {
                    bs *= 2;
                }
                else
                {
                    bs += granularity;
                }
                if (bs < _max)
                {
                    this.valsAsInt.Add(bs);
                }
            }

            this.valsAsInt.Add(_max);
            if (RangeChanged != null)
            {
                RangeChanged(this, EventArgs.Empty);
            }
        }
        #region IntSetting

        public override int Value
        {
            get { return base.Value; }
            set
            {
                // Asks CoreUtils.Closest for entries of the size list matching the requested value
                // and stores the first; if it returns nothing, the write is ignored.
                var results = CoreUtils.Closest(valsAsInt, i => i, value);
                if (results.Count() > 0)
                {
                    base.Value = results.First();
                }
            }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                int val;
                // Text that is not an integer is ignored without an error.
                if (int.TryParse(value, out val))
                {
                    this.Value = val;
                }
            }
        }

        public override string[] Values => this.valsAsInt.Select(i => i.ToString()).ToArray();
        #endregion

        #region IMinMaxIntSetting
        public int Maximum => this._max;

        public int Minimum => this._min;

        public event EventHandler RangeChanged;
        #endregion
    }
}
