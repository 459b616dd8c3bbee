namespace DalleVex.FenmeVio.Controls
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using DalleVex.Core;
	using DalleVex.Components;
	using DalleVex.Common.Controls;
	using DalleVex.Om.Common;

	/// <summary>
	/// A start/stop button that shows the generator state.
	/// </summary>
	public class StartStopButton : Button
	{
		#region EventHandlers
		private void GeneratorOn_ValueChanged(object sender, EventArgs e)
		{
			UpdateImage();
			this.Invalidate();
		}
		#endregion EventHandlers
		#region Private methods
		private void UpdateImage()
		{
			this.ImageAlign = ContentAlignment.MiddleLeft;
			this.TextAlign = ContentAlignment.MiddleLeft;
			this.Image = (isGeneratorOn != null && isGeneratorOn.Value) ? ImageManager.Instance.GetImage(ImageDescriptor.AnalyzerStarted) : ImageManager.Instance.GetImage(ImageDescriptor.AnalyzerStopped);
		}
		#endregion Private Methods

		bool disposed = false;
		private bool isMouseDown = false;

		private IBoolKind_ReadOnly isGeneratorOn = null;
		private Color disabledTextColor = SystemColors.GrayText;

		#region Ctor

		/// <summary>Initializes a new instance of the StartStopButton</summary>
		public StartStopButton()
		{
			// UserPaint with double buffering gives all painting to OnPaint and
			// StartStopButtonHelper, without flicker.
			this.SetStyle(ControlStyles.UserPaint |
				ControlStyles.ResizeRedraw |
				ControlStyles.Selectable |
				ControlStyles.AllPaintingInWmPaint |		//  causes the control to ignore the WM_ERASEBKGND message
				ControlStyles.DoubleBuffer,					//  draws to a buffer, then to the screen
				true);
			this.ImageAlign = ContentAlignment.MiddleCenter;
			if (!this.DesignMode)
			{
				this.Image = ImageManager.Instance.GetImage(ImageDescriptor.AnalyzerStopped);
			}
		}

		#region Event Handlers

		/// <summary>Overriden from base, disposes of various components</summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			if (!disposed)
			{
				try
				{
					if (disposing)
					{
						// The event is unhooked so the generator object holds no reference to a
						// disposed button.
						this.ImageList = null;

						if (isGeneratorOn != null)
						{
							isGeneratorOn.ValueChanged -= new EventHandler(GeneratorOn_ValueChanged);
							isGeneratorOn = null;
						}
					}

					disposed = true;
				}
				finally
				{
					base.Dispose( disposing );
				}
			}
		}

		/// <summary>executes when the control is created</summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl ();
			this.BackColor = Utility.AP_STARTBUTTON_BLUE;
			// Painting uses its own text colour; this ForeColor only affects the focus rectangle
			// drawn by the base button.
			this.ForeColor = System.Drawing.Color.FromArgb(75,109,130);		//do this so the focus rect looks standard
		}

		/// <summary>executes when the button loses focus</summary>
		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus (e);
			this.Invalidate();
		}

		/// <summary>executes when the button gets focus</summary>
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus (e);
			this.Invalidate();
		}

		/// <summary>executes when the button gets painted</summary>
		/// <param name="e">PaintEventArgs</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			StartStopButtonHelper.DrawGradientButton(e.Graphics, this);
		}
		#endregion


		/// <summary>
		/// Gets a value indicating the mouse button is down
		/// </summary>
		public bool IsMouseDown { get { return this.isMouseDown; } }

		/// <summary>
		/// Gets a value indicating if the mouse is over the control
		/// </summary>
		public bool IsMouseOver
		{
			get
			{
				// Parent must be set; with no parent this throws.
				if (!this.DesignMode || (this.Site == null || !this.Site.DesignMode))
					return this.Parent.RectangleToScreen(this.Bounds).Contains(Control.MousePosition);
				else
					return false;
			}
		}

		/// <summary>
		/// Executes when the mouse button is pressed down
		/// </summary>
		/// <param name="e">Mouse events</param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			this.isMouseDown = true;
			base.OnMouseDown (e);
		}
		#endregion Ctor
		#region Mouse Overrides
		/// <summary>
		/// Executes when the mouse has moved over the control
		/// </summary>
		/// <param name="e">Mouse events</param>
		protected override void OnMouseEnter(EventArgs e)
		{
			this.Invalidate ();
			base.OnMouseEnter (e);
		}

		/// <summary>
		/// Executes when the mouse has moved off off the control
		/// </summary>
		/// <param name="e">Mouse events</param>
		protected override void OnMouseLeave(EventArgs e)
		{
			// Leaving clears the pressed state, so the pushed look is not kept after the pointer
			// leaves.
			this.isMouseDown = false;
			this.Invalidate ();
			base.OnMouseLeave (e);
		}

		/// <summary>
		/// Executes when the mouse has moved over the control
		/// </summary>
		/// <param name="e">Mouse events</param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			// Repaints only where hover or pressed state may look different, not on every move.
			if (this.isMouseDown && !this.IsMouseOver)
			{
				this.Invalidate();
			}
			else if (!this.isMouseDown && this.IsMouseOver)
			{
				this.Invalidate();
			}
		}

		/// <summary>
		/// Executes when the mouse button is released
		/// </summary>
		/// <param name="e">Mouse events</param>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			this.isMouseDown = false;
			base.OnMouseUp (e);
		}
		#endregion

		/// <summary>
		/// Connects the buttons on and active objects
		/// </summary>
		/// <param name="on">BoolObject containing on information</param>
		/// <param name="isActive">BoolObject containing isActive information</param>
		/// <param name="isEnabled">BoolObject containing info about the buttons enabled state</param>
		public void Connect(IBoolKind_ReadOnly on, IScalarKind isActive, IScalarKind isEnabled = null)
		{
			// A previous generator object is not unhooked here; call Disconnect before connecting
			// again.
			this.isGeneratorOn = on;
			if (this.isGeneratorOn != null)
			{
				this.isGeneratorOn.ValueChanged += new EventHandler(GeneratorOn_ValueChanged);
			}

			if (isActive != null)
			{
				EventBindings.Set(this, isActive, EventBindings.Type.Visible);
			}

			if (isEnabled != null)
			{
				EventBindings.Set(this, isEnabled, EventBindings.Type.Enabled);
			}

			// After UpdateImage, Image is never null, so the width check below can read its size.
			this.UpdateImage();

			// if we are using the text add in padding, we don't have a fixed width button
			if (!string.IsNullOrEmpty(this.Text))
			{
				using (Graphics graphics = this.CreateGraphics())
				{
					Size textSize = TextRenderer.MeasureText(graphics, this.Text, this.Font);
					int signMonOnWidth = StaticResources.SignMonOn2.Width;
					// Width grows to fit text, image, generator sign and 12 pixels of padding, but
					// never shrinks.
					if (this.Width < textSize.Width + this.Image.Width + signMonOnWidth + 12)
						this.Width = textSize.Width + this.Image.Width + signMonOnWidth + 12;
				}
			}
		}
		#region Misc functions
		/// <summary>
		/// Executes when something needs to disconnect from the button
		/// </summary>
		public void Disconnect()
		{
			EventBindings.Clear(this);
			if (this.isGeneratorOn != null)
			{
				this.isGeneratorOn.ValueChanged -= new EventHandler(GeneratorOn_ValueChanged);
			}
			this.isGeneratorOn = null;
		}
		#endregion Misc Functions
		#region Properties

		/// <summary>
		/// Gets and set the foreground color when disabled.
		/// </summary>
		public Color DisabledTextColor
		{
			get { return this.disabledTextColor; }
			set
			{
				this.disabledTextColor = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets the generator status.
		/// </summary>
		public bool? GeneratorStatus
		{
			get 
			{ 
				if (isGeneratorOn != null)
				{
					return isGeneratorOn.Value;					
				}
				return null;
			} 
		}

		#endregion Properties

	}

	/// <summary>
	/// Helper class to paint a button.
	/// </summary>
	internal static class StartStopButtonHelper
	{
		static readonly Color Color1 = Color.FromArgb(193, 220, 236);
		static readonly Color Color2 = Color.FromArgb(172, 208, 230);
		static readonly Color TextColor = Color.FromArgb(59,96,105);
		static readonly Color PushedColor = Color.FromArgb(116, 149, 165);

		/// <summary>
		/// Shared static brushes live for the whole process and must never be disposed.
		/// </summary>
		static readonly Brush Color1Brush = new SolidBrush(Color1);
		static readonly Brush PushedBrush = new SolidBrush(PushedColor);

		private const int Radius = 4;

		#region Public Methods
		/// <summary>
		/// Draws the button.
		/// </summary>
		/// <param name="g">Graphics object, allows client to do the drawing.</param>
		/// <param name="button">Start stop button where to draw the button.</param>
		public static void DrawGradientButton(Graphics g, StartStopButton button)
		{
			float borderWidth = 2.5f;

			using (Brush parentBrush = new SolidBrush(button.Parent.BackColor))
			{
				using (Brush gradientBrush = new LinearGradientBrush(button.ClientRectangle, Color1, Color2, LinearGradientMode.Vertical))
				{
					DalleVex.Components.StartButton.DrawButton(g, parentBrush, button.ClientRectangle, button.Enabled, 
						(button.IsMouseOver || button.IsMouseDown), (button.IsMouseDown) ? PushedBrush : Color1Brush, gradientBrush, borderWidth, Radius);
				}
			}

			int imageWidth = button.Image == null ? 0 : button.Image.Width;
			int imageHeight = button.Image == null ? 0 : button.Image.Height;
			int textAreaOffsetLocation = 0;

			if (button.Image != null)
			{
				// Start / stop image
				int x = 0;
				int y = 0;

				if (button.ImageAlign == System.Drawing.ContentAlignment.BottomLeft || 
					button.ImageAlign == System.Drawing.ContentAlignment.MiddleLeft || 
					button.ImageAlign == System.Drawing.ContentAlignment.TopLeft)
				{
					// align text and image to the left
					// Start / stop text
					x = 5;					
					// Text starts 2 pixels right of the image, which sits 5 pixels from the left
					// edge. Example: a 16-pixel image puts text at 23.
					textAreaOffsetLocation = x + 2 + imageWidth;
				}
				else if (button.ImageAlign == System.Drawing.ContentAlignment.BottomRight ||
					button.ImageAlign == System.Drawing.ContentAlignment.MiddleRight || 
					button.ImageAlign == System.Drawing.ContentAlignment.TopRight)
				{
					// align text and image to the right
					x = button.Width - imageWidth - 5;
					textAreaOffsetLocation = 5;
				}
				else
				{
					// Center
					x = button.Width / 2 - imageWidth / 2;
					Size textSize = TextRenderer.MeasureText(g, button.Text, button.Font);
					// Moving the image left by half the text width plus 2 centres image and text
					// as a pair.
					x -= textSize.Width / 2 + 2;
					textAreaOffsetLocation = x + imageWidth + 2;

				}
				if (button.ImageAlign == System.Drawing.ContentAlignment.TopLeft ||
					button.ImageAlign == System.Drawing.ContentAlignment.TopCenter ||
					button.ImageAlign == System.Drawing.ContentAlignment.TopRight)
				{
					y = 2;

				}
				else if (button.ImageAlign == System.Drawing.ContentAlignment.BottomLeft ||
					button.ImageAlign == System.Drawing.ContentAlignment.BottomCenter ||
					button.ImageAlign == System.Drawing.ContentAlignment.BottomRight)
				{
					// The image top is 3 pixels above the bottom edge, so most of a bottom-aligned
					// image lies below the button.
					y = button.Height - 3;
				}
				else 
				{
					y = button.Height / 2 - imageHeight / 2;
				}
				if (button.Enabled)
				{
					g.DrawImage(button.Image, x, y, imageWidth, imageHeight);
				}
				else
				{			
					ControlPaint.DrawImageDisabled(g, button.Image, x, y, Color.Transparent);
				}
			}

			Color textColor = (!button.Enabled) ? SystemColors.GrayText : (button.IsMouseDown) ? Color.White : TextColor;
			// The text area is the client width less the image width and 7 pixels, and the text is
			// cut off at its right edge.
			Rectangle rect = new Rectangle(textAreaOffsetLocation, 0, button.ClientRectangle.Width - (imageWidth + 7), button.ClientRectangle.Height);
			if (button.ImageAlign == ContentAlignment.BottomRight ||
				button.ImageAlign == ContentAlignment.MiddleRight ||
				button.ImageAlign == ContentAlignment.TopRight)
			{
				rect.Width -= (imageWidth + 7);
			}

			// The generator sign is drawn only while a generator object is connected.
			if (button.GeneratorStatus.HasValue)
			{
				Image signMon = button.GeneratorStatus.Value ? StaticResources.SignMonOn2 : StaticResources.SignMonOff2;
				Rectangle signMonRect = new Rectangle(button.ClientRectangle.Right - (signMon.Width + 6),
					button.ClientRectangle.Top + button.ClientRectangle.Height / 2 - signMon.Height / 2,
					signMon.Width, signMon.Height);
				g.DrawImage(signMon, signMonRect);
			}

			// Moved up one pixel so the text sits visually centred in the gradient.
			rect.Offset(0, -1);
			TextRenderer.DrawText(g, button.Text, button.Font, rect, textColor, TextFormatFlags.VerticalCenter);

			// Button focus indication
			if (button.Focused)
			{
				Rectangle rect2 = button.ClientRectangle;
				rect2.Inflate(-3, -3);
				ControlPaint.DrawFocusRectangle(g, rect2);
			}
		}
		#endregion Public Methods
	}
}
