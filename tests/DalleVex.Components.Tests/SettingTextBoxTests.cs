/*
 * Binds a SettingTextBox to a StringKind through a StringSetting that trims proposals, then plays
 * the user by setting Text and pressing Return. The tests check that the box shows each new value
 * of the kind and that a commit goes through the setting's trimming before it is written. They
 * also check that an inactive kind disables the box and refuses the edit, and that Disconnect
 * stops the box following the kind.
 */
using System;
using System.Windows.Forms;
using DalleVex.FenmeVio.UserModel;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using Xunit;

namespace DalleVex.Components.Tests
{
    public class SettingTextBoxTests
    {
        /// <summary>A box whose user presses Return, as the keyboard would.</summary>
        private class TypedSettingTextBox : SettingTextBox
        {
            public void Type(string text)
            {
                Text = text;
                OnKeyDown(new KeyEventArgs(Keys.Return));
            }
        }

        private static StringSetting TrimmedNameSetting(StringKind name)
        {
            // The second argument turns each proposal into the value that gets written, here by
            // trimming spaces.
            return new StringSetting(name, proposal => proposal.Trim());
        }

        [Fact]
        public void TheBoxFollowsItsSettingAndCommitsWhatIsTypedThroughIt()
        {
            var name = new StringKind("CustomName", "Level");
            using (var box = new TypedSettingTextBox { Setting = TrimmedNameSetting(name) })
            {
                Assert.Equal("Level", box.Text);

                name.Value = "Gain";
                Assert.Equal("Gain", box.Text);

                box.Type("  Phase ");
                // The setting trims "  Phase " to "Phase", and the box then shows the written
                // value rather than what was typed.
                Assert.Equal("Phase", name.Value);
                Assert.Equal("Phase", box.Text);
            }
        }

        [Fact]
        public void AnInactiveSettingDisablesTheBoxAndAnEditThenIsNotWritten()
        {
            var name = new StringKind("CustomName", "Level");
            var enable = new BoolKind("Enable", true);
            // The kind is active only while enable holds true, and the box follows changes to
            // enable, as the Enabled checks show.
            name.SetActiveRule(ActiveRuleType.UserEnableDisable, () => enable.Value, enable);
            using (var box = new TypedSettingTextBox { Setting = TrimmedNameSetting(name) })
            {
                enable.Value = false;
                Assert.False(box.Enabled);

                box.Type("Phase");
                Assert.Equal("Level", name.Value);
                // The refused edit does not stay in the box; it goes back to the value the kind
                // holds.
                Assert.Equal("Level", box.Text);

                enable.Value = true;
                Assert.True(box.Enabled);
                box.Type("Phase");
                Assert.Equal("Phase", name.Value);
            }
        }

        [Fact]
        public void ADetachedBoxNoLongerFollowsTheSetting()
        {
            var name = new StringKind("CustomName", "Level");
            using (var box = new TypedSettingTextBox { Setting = TrimmedNameSetting(name) })
            {
                box.Disconnect();
                name.Value = "Gain";
                Assert.Equal("Level", box.Text);
            }
        }
    }
}
