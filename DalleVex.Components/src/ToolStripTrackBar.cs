using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DalleVex.Components
{
    /// <summary>
    /// Allows for the use of the TrackBar in a toolstrip.
    /// </summary>
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip |
        ToolStripItemDesignerAvailability.MenuStrip | ToolStripItemDesignerAvailability.ContextMenuStrip)]
    public class ToolStripTrackBar : ToolStripControlHost
    {
        /// <summary>
        /// Constructor Method
        /// </summary>
        public ToolStripTrackBar()
            : base(new TrackBar())
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Exposes the TrackBar in its normal form.
        /// </summary>
        public TrackBar Bar
        {
            // This is always the TrackBar passed to the base constructor, so the cast does not
            // yield null for this host.
            get { return this.Control as TrackBar; }
        }

        /// <summary>
        /// Hooks up our TrackBar events to pass into our ToolStripControlHost Event
        /// </summary>
        /// <param name="c"> Recieved from base control </param>
        protected override void OnSubscribeControlEvents(Control c)
        {
            // The host calls this when it takes the control. The TrackBar's ValueChanged is raised
            // again as this item's own event, with this item, not the TrackBar, as sender.
            base.OnSubscribeControlEvents(c);
            ((TrackBar)c).ValueChanged += new EventHandler(OnValueChanged);
        }

        /// <summary>
        /// Unwires the TrackBar events
        /// </summary>
        /// <param name="c"> Recieved from base control </param>
        protected override void OnUnsubscribeControlEvents(Control c)
        {
            // A new delegate for the same method and target compares equal, so this removes the
            // handler added in OnSubscribeControlEvents.
            base.OnUnsubscribeControlEvents(c);
            ((TrackBar)c).ValueChanged -= new EventHandler(OnValueChanged);
        }

        /// <summary>
        /// Event that fires whenever our TrackBar value is changed
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// Fires when our TrackBar value changes
        /// </summary>
        /// <param name="sender"> Sending control (TrackBar) </param>
        /// <param name="e"> Unique event arguments </param>
        private void OnValueChanged(object sender, EventArgs e)
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, e);
            }
        }

        /// <summary>
        /// Destructor for our Trackbar
        /// </summary>
        /// <param name="disposing">A boolean asking our "Dispose" method to deconstruct our TrackBar</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Simply provides exposure to the Trackbar's value.
        /// </summary>
        public int Value
        {
            get { return this.Bar.Value; }
            // TrackBar throws ArgumentOutOfRangeException for a value outside Minimum..Maximum, so
            // set the range before the value.
            set { this.Bar.Value = value; }
        }

        /// <summary>
        /// Provides exposure to the Trackbar's maximum.
        /// </summary>
        public int Maximum
        {
            get { return this.Bar.Maximum; }
            set { this.Bar.Maximum = value; }
        }

        /// <summary>
        /// Provides exposure to the Trackbar's minimum.
        /// </summary>
        public int Minimum
        {
            get { return this.Bar.Minimum; }
            set { this.Bar.Minimum = value; }
        }

        /// <summary>
        /// Provides exposure to the Trackbar's tickfrequency.
        /// </summary>
        public int TickFrequency
        {
            get { return this.Bar.TickFrequency; }
            set { this.Bar.TickFrequency = value; }
        }

        /// <summary>
        /// Provides exposure to the Trackbar's tickstyle.
        /// </summary>
        public TickStyle TickStyle
        {
            get { return this.Bar.TickStyle; }
            set { this.Bar.TickStyle = value; }
        }

        /// <summary>
        /// Provides exposure to the Trackbar's width.
        /// </summary>
        public int BarWidth
        {
            get { return this.Bar.Width; }
            set { this.Bar.Width = value; }
        }

        /// <summary>
        /// Provides exposure to the Trackbar's height.
        /// </summary>
        public int BarHeight
        {
            get { return this.Bar.Height; }
            set { this.Bar.Height = value; }
        }

        /// <summary>
        /// Provides exposure to the Trackbar's autosize setting.
        /// </summary>
        public bool BarAutoSize
        {
            get { return this.Bar.AutoSize; }
            // With AutoSize on, the TrackBar chooses its own thickness, so BarHeight on a
            // horizontal bar does not hold.
            set { this.Bar.AutoSize = value; }
        }
    }
}
