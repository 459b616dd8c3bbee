/*
 * Checks that a menu item made through APMenuItemCollection runs a click handler once per click,
 * even when the same handler is attached twice.
 */
using System;
using System.Windows.Forms;
using DalleVex.API.Internal;
using DalleVex.FenmeVio.Forms;
using Xunit;

namespace DalleVex.FenmeVio.Tests
{
    /// <summary>The menu bar's items as the program hands them to API clients (MainForm's IMenuBar.Items).</summary>
    public class APMenuItemCollectionTests
    {
        [Fact]
        public void AClickHandlerAddedTwiceToAMenuItemRunsOncePerClick()
        {
            using (var menu = new MenuStrip())
            {
                IMenuItem item = new APMenuItemCollection(menu.Items).Add("Run Check");
                int runs = 0;
                EventHandler handler = (sender, e) => runs++;
                item.Click += handler;
                item.Click += handler;

                menu.Items[0].PerformClick();

                // Unlike a plain multicast event, which would call a handler added twice two
                // times, the item runs it once.
                Assert.Equal(1, runs);
            }
        }
    }
}
