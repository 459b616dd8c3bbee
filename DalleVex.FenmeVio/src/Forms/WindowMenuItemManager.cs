/*
 * Keeps a most-recently-activated list of menu items for open measurements, one per measurement
 * and tagged with it. AddMeasurement and ReorderWindowList move the active measurement to the top
 * and renumber the accelerator prefixes. Rename events update the text, and a measurement's
 * Disposing event removes its item.
 */
using System;
using DalleVex.FenmeVio.UserModel.Measurements;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


namespace DalleVex.FenmeVio.Forms
{
	static class WindowMenuItemManager
	{
		static readonly List<ToolStripItem> windowMenuItems = new List<ToolStripItem>();

		public static void AddMeasurement(BaseMeasurement measurement)
		{
			// A measurement already listed is not added again, so each measurement has at most one
			// item.
			if (windowMenuItems.Any(menuItem => menuItem.Tag == measurement))
			{
				return;
			}

			// The "&1 " prefix is a placeholder; ReorderWindowList rewrites it from the item's
			// position.
			ToolStripMenuItem menuItem = new ToolStripMenuItem("&1 " + measurement.FullName) { Tag = measurement };
			windowMenuItems.Insert(0, menuItem);
			menuItem.Click += WindowMenuItem_Activate;
			menuItem.Checked = true;

			measurement.FullNameChanged += Name_ValueChanged;
			measurement.Disposing += MeasurementOnDisposing;
			ReorderWindowList(measurement);
		}

		private static void MeasurementOnDisposing(object sender, EventArgs eventArgs)
		{
			RemoveMeasurement((BaseMeasurement)sender);
		}

		static void Name_ValueChanged(object sender, EventArgs e)
		{
			for (int i = 0; i < windowMenuItems.Count; i++)
			{
				ToolStripItem menuItem = windowMenuItems[i];
				BaseMeasurement meas = (BaseMeasurement)menuItem.Tag;

				if (meas == sender)
				{
					// Keeps the numeric prefix only for text that starts with "&".
					menuItem.Text = menuItem.Text.StartsWith("&") ?
						string.Format("&{0} {1}", i + 1, meas.FullName) : meas.FullName;
				}
			}
		}

		public static ToolStripItem[] MenuItems
		{
			get
			{
				// Returns a copy, so callers cannot change the internal list.
				return windowMenuItems.ToArray();
			}
		}

		public static void ReorderWindowList(BaseMeasurement activeMeasurement)
		{
			foreach (ToolStripMenuItem windowMenuItem in windowMenuItems)
			{
				if (windowMenuItem.Tag == activeMeasurement)
				{
					//move the measurement to top of list
					windowMenuItems.Remove(windowMenuItem);
					windowMenuItems.Insert(0, windowMenuItem);

					for (int i = 0; i < windowMenuItems.Count; i++)
					{
						ToolStripMenuItem item = windowMenuItems[i] as ToolStripMenuItem;
						item.Checked = false;
						item.Visible = true;
						string itemText = item.Text;
						// Text after the first space is kept as the name; for example "&3 Scope"
						// moved to index 0 becomes "&1 Scope".
						int localizedSpace = itemText.IndexOf(" ");

						if (i < 10)
						{
							itemText = string.Format("&{0} {1}", i + 1, itemText.Substring(localizedSpace + 1));
						}
						else if (i == 10)
						{
							// The item at index 10 gets "1&0 "; items from index 11 on stay in the
							// list but are hidden.
							itemText = "1&0 " + itemText.Substring(localizedSpace + 1);
						}
						else
						{
							item.Visible = false;
						}

						item.Text = itemText;
					}

					windowMenuItem.Visible = true;
					windowMenuItem.Checked = true;
					return;
				}
			}
		}

		public static void RemoveMeasurement(BaseMeasurement measurement)
		{
			// Matches are gathered first and removed after the loop, because the list cannot
			// change during its foreach.
			List<ToolStripItem> menuItemsToRemove = new List<ToolStripItem>();
			foreach (ToolStripItem item in windowMenuItems)
			{
				if (item.Tag == measurement)
				{
					item.Click -= WindowMenuItem_Activate;
					menuItemsToRemove.Add(item);
					measurement.FullNameChanged -= Name_ValueChanged;
					measurement.Disposing -= MeasurementOnDisposing;
					// One match is enough, since AddMeasurement never adds a second item for the
					// same measurement.
					break;
				}
			}

			foreach (ToolStripItem item in menuItemsToRemove)
			{
				windowMenuItems.Remove(item);
				item.Dispose();
			}
		}

		static void WindowMenuItem_Activate(object sender, EventArgs e)
		{
			ToolStripItem menuItem = sender as ToolStripItem;
			((BaseMeasurement)menuItem.Tag).Show();
		}
	}
}
