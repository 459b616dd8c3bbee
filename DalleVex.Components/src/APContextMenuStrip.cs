/*
 * A context menu strip that draws item images from a shared image list unless a custom list is
 * set. It also acts as a designer extender, giving each menu item under it an ImageIndex property.
 * When the menu opens, it moves to the cursor the first time. It also hides a leading separator,
 * the earlier of two adjacent separators, and a trailing separator.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace DalleVex.Components
{
	[ProvideProperty("ImageIndex", typeof(ToolStripMenuItem))]
	public class APContextMenuStrip : ContextMenuStrip, IExtenderProvider
	{
		public APContextMenuStrip()
		{
			InitializeComponent();
			ImageList = ImageManager.Instance.ImageList;
		}

		private IContainer components;
		private bool _firstOpen = true;

		public APContextMenuStrip(IContainer container)
		{
			container.Add(this);

			InitializeComponent();
			ImageList = ImageManager.Instance.ImageList;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public ImageList CustomImageList
		{
			// Reports null while the shared list is in use, so only a custom list shows up as a
			// value.
			get { return ReferenceEquals(ImageList, ImageManager.Instance.ImageList) ? null : ImageList; }
			set 
			{ 
				// Assigning null restores the shared list, and the image scaling follows the
				// chosen list's image size.
				ImageList = value ?? ImageManager.Instance.ImageList;
				ImageScalingSize = ImageList.ImageSize;

				// Turning AutoSize off and on again makes the strip recompute its size for the new
				// image scaling.
				AutoSize = false;
				AutoSize = true;
			}
		}

		#region IExtenderProvider Members
		public bool CanExtend(object extendee)
		{
			ToolStripMenuItem item = extendee as ToolStripMenuItem;

			if (item == null)
			{
				return false;
			}

			if (ReferenceEquals(item.Owner, this))
			{
				return true;
			}

			// Submenu items belong to a dropdown, so this walks up the parent items until one is
			// owned by this strip.
			ToolStripItem parentItem = item.OwnerItem;
			
			while (parentItem != null)
			{
				if (ReferenceEquals(parentItem.Owner, this))
				{
					return true;
				}

				parentItem = parentItem.OwnerItem;
			}

			return false;
		}
		#endregion

		#region Custom ImageIndex Extension Provider

		[Category("Appearance"), Editor(typeof(APToolStrip.ImageIndexTypeEditor), typeof(UITypeEditor)), TypeConverter(typeof(ImageIndexConverter))]
		public int GetImageIndex(ToolStripMenuItem item)
		{
			return item.ImageIndex;
		}

		[Category("Appearance"), Editor(typeof(APToolStrip.ImageIndexTypeEditor), typeof(UITypeEditor)), TypeConverter(typeof(ImageIndexConverter))]
		public void SetImageIndex(ToolStripMenuItem item, int imageIndex)
		{
			// The item's owner may be a submenu dropdown, so it is given this strip's list for the
			// index to resolve against the same images.
			if (item.Owner != null)
			{
				item.Owner.ImageList = this.ImageList;
			}

			item.ImageIndex = imageIndex;
		}

		#endregion

		protected override void OnOpened(EventArgs e)
		{
			base.OnOpened(e);

			// Only the first opening moves the strip to the cursor.
			if (_firstOpen == true)
			{
				Location = Cursor.Position;
				_firstOpen = false;
			}

			//remove double separtors
			int visableItems = 0;
			ToolStripSeparator lastSeparator = null;
			ToolStripItem lastVisableItem = null;
			foreach(ToolStripItem item in Items)
			{
				if (item.Visible == true)
				{
					lastVisableItem = item;
					
					ToolStripSeparator separator = item as ToolStripSeparator;
					
					// A separator seen before any visible item is hidden and cleared, so it is not
					// remembered as the last separator.
					if (separator != null && visableItems == 0)
					{
						separator.Visible = false;
						separator = null;
					}
					
					// The last separator is reset by any visible non-separator item, so this
					// catches only two separators in a row.
					if (separator != null && lastSeparator != null)
					{
						lastSeparator.Visible = false;
					}

					visableItems++;
					lastSeparator = separator;			
				}
			}
			
			// A separator that ends the visible items is hidden.
			if (ReferenceEquals(lastVisableItem, lastSeparator) && lastSeparator != null) //if the last visable item
			{
				lastSeparator.Visible = false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}

				APToolStrip.ClearImageLists(Items);
				ImageList = null;
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.ResumeLayout(false);
		}
	}
}
