using System.Linq;
using System.Windows.Forms;
using DalleVex.EDID;
using DalleVex.EDID.Forms;
using DalleVex.FenmeVio.EDID;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using Xunit;

namespace DalleVex.FenmeVio.Tests
{
    public class EdidEditorWindowTests
    {
        [Fact]
        public void TheEditorLoadsAnEdidAndGivesBackItsBytesWithATimingDescriptorAddedFromTheEditMenu()
        {
            var source = (byte[])HdmiInputKind.DefaultTelviRixEDID.Clone();
            using (var editor = new EdidEditorWindow(source, false))
            {
                Assert.Equal(source, editor.EdidBytes);

                // The user selects the extension block in the grid and adds a descriptor to it.
                var grid = (PropertyGrid)editor.Controls.Find("propertyGrid1", true).Single();
                var extension = ((Edid)grid.SelectedObject).TimingExtensionBlocks.Single();
                int descriptors = extension.TimingDescriptors.Count;
                Assert.NotNull(grid.SelectGridItemByValue(extension, true));
                var edit = (ToolStripMenuItem)editor.MainMenuStrip.Items["editToolStripMenuItem"];
                var addDescriptor = (ToolStripMenuItem)edit.DropDownItems["addDTDToolStripMenuItem"];
                addDescriptor.DropDownItems["addTimingDescriptorToolStripMenuItem"].PerformClick();

                Assert.Equal(descriptors + 1, extension.TimingDescriptors.Count);
                var bytes = editor.EdidBytes;
                Assert.Equal(source.Length, bytes.Length);
                Assert.Equal(source.Take(128), bytes.Take(128));
                Assert.NotEqual(source.Skip(128), bytes.Skip(128));
            }
        }
    }
}
