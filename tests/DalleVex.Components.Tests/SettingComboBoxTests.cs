/*
 * Checks that a SettingComboBox bound to a string setting with an empty value list can drop down
 * and step with Shift+Down and Shift+Up. Afterwards it must have no items and the setting's value
 * must be unchanged.
 */
using System;
using System.Windows.Forms;
using DalleVex.FenmeVio.UserModel;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using Xunit;

namespace DalleVex.Components.Tests
{
    public class SettingComboBoxTests
    {
        /// <summary>
        /// Exposes the protected OnDropDown and OnKeyDown so the test can act as the user.
        /// </summary>
        private class OpenedSettingComboBox : SettingComboBox
        {
            public void Open()
            {
                OnDropDown(EventArgs.Empty);
            }

            public void Press(Keys keys)
            {
                OnKeyDown(new KeyEventArgs(keys));
            }
        }

        [Fact]
        public void ABoxForASettingWithNoValuesOpensAndStepsWithoutFailing()
        {
            var name = new StringKind("CustomName", "Level", new string[0]);
            using (var box = new OpenedSettingComboBox { Setting = new StringSetting(name) })
            {
                box.Open();
                box.Press(Keys.Down | Keys.Shift);
                box.Press(Keys.Up | Keys.Shift);

                Assert.Empty(box.Items);
                Assert.Equal("Level", name.Value);
            }
        }
    }
}
