/*
 * A small checkbox drawn entirely from two images, with no text. Checked or disabled states show
 * the checked image, and unchecked shows the other one. Disabled drawing greys that image out, and
 * hovering over an enabled box adds a gradient frame. Every property change and hover change calls
 * Invalidate, so OnPaint always reflects the current state.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DalleVex.Components.Properties;

namespace DalleVex.Components
{
	public partial class ChOnOffCheckbox : SettingCheckBox
    {
   
		public string ToolTipText;
        private int _channel;
		/// <summary>
		/// Set on mouse enter and cleared on mouse leave; OnPaint reads it to decide whether to
		/// draw the hover frame.
		/// </summary>
		private bool highlight = false;

		/// <summary>
		/// When null, the getters fall back to the embedded resource images, so assigning null
		/// restores the default look.
		/// </summary>
		private Image _checkedImage;
		private Image _uncheckedImage;

        public ChOnOffCheckbox()
        {
            // Setup controls
            InitializeComponent();
			// custom painting
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
       }

        #region Properties
        public int Channel
        {
            get { return _channel; }
            set
            {
                _channel = value;
                Invalidate();
            }
        }

        // return no Text
        public override string Text { get { return ""; } set { } }
        #endregion

        #region EventHandlers

        protected override void OnMouseEnter(System.EventArgs eventargs)
        {
            base.OnMouseEnter(eventargs);
            highlight = true;
            this.Invalidate();
        }
        
        protected override void OnMouseLeave(System.EventArgs eventargs)
        {
            base.OnMouseLeave(eventargs);
            highlight = false;
            this.Invalidate();
        }

		/// <summary>
		/// Changes take effect right away because the setter invalidates the control.
		/// </summary>
		public Image ImageChecked
		{
			get
			{
				return _checkedImage ?? Resources.x_on;
			}
			set
			{
				_checkedImage = value;
				Invalidate();
			}
		}
		public Image ImageUnchecked
		{
			get
			{
				return _uncheckedImage ?? Resources.x_off;
			}
			set
			{
				_uncheckedImage = value;
				Invalidate();
			}
		}
		
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
		    // A disabled box always takes the checked image, whatever Checked is, and then greys
		    // it out below.
		    var image = Checked || !Enabled ? ImageChecked : ImageUnchecked ;
			if (Enabled)
			{
				e.Graphics.DrawImage(image, ClientRectangle);
				if (highlight)
				{
                    // highlight the image
				    var region = ClientRectangle;
                    // Starts from the client rectangle shrunk by 1 pixel. With the 15 by 16 size
                    // set by the designer, that is 13 by 14 at (1,1).
                    region.Inflate(-1, -1);
                    using (Brush brush = new LinearGradientBrush(region, APIUtility.HIGHLIGHT_COLOR1, APIUtility.HIGHLIGHT_COLOR2, LinearGradientMode.Vertical))
                    {
                        using (var reg = new System.Drawing.Region(region))
                        {
                            // The inner rectangle is cut out of the region, leaving a 2-pixel
                            // frame. In the example, the hole is 9 by 10 at (3,3), so only the
                            // ring gets the gradient.
                            region.Inflate(-2, -2);
                            reg.Exclude(region);
                            e.Graphics.FillRegion(brush, reg);
                        }
                    }
                }
			}
			else
			{
			    // The image is first drawn into a bitmap of the control's size, so
			    // DrawImageDisabled greys the image scaled to the control's size instead of the
			    // source image at its own size.
			    using (var tmpImg = new Bitmap(ClientSize.Width, ClientSize.Height)) 
                {
                    using (var tmpGraphics = Graphics.FromImage(tmpImg))
                    {
                        tmpGraphics.DrawImage(image, ClientRectangle);
                    }
                    ControlPaint.DrawImageDisabled(e.Graphics, tmpImg, 0, 0, SystemColors.ControlLight);
                }
			} 
		}
		#endregion

	}
}
