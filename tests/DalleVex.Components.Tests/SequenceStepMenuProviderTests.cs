/*
 * Checks the menu provider's report of step types that no menu item carries. A type set on an item
 * is left out, a type with no item appears as "Missing <type> in add step menu", and Measurement
 * and Invalid are not named.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DalleVex.API;
using Xunit;

namespace DalleVex.Components.Tests
{
    public class SequenceStepMenuProviderTests
    {
        [Fact]
        public void TheMenuCheckNamesEveryAddableStepTypeThatNoItemCarries()
        {
            using (var components = new Container())
            using (var delayItem = new ToolStripMenuItem("Delay"))
            {
                var provider = new SequenceStepMenuProvider(components);
                // The provider attaches the step type to the item, and GetStepType reads it back.
                provider.SetStepType(delayItem, SequenceStepType.Delay);

                string missing = provider.SequenceStepsNotProvided();

                Assert.Equal(SequenceStepType.Delay, provider.GetStepType(delayItem));
                Assert.Contains("Missing Prompt in add step menu", missing);
                Assert.DoesNotContain("Missing Delay in", missing);
                // A measurement's own step is fixed, and a type no step class stands for cannot be added.
                Assert.DoesNotContain("Missing Measurement in", missing);
                Assert.DoesNotContain("Missing Invalid in", missing);
            }
        }
    }
}
