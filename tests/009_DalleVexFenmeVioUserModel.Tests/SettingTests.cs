using System;
using DalleVex.FenmeVio.UserModel;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using Xunit;

namespace DalleVex.FenmeVio.UserModel.Tests
{
    public class SettingTests
    {
        [Fact]
        public void ASettingReportsChangesAndRefusesWhatItsValidatorRefuses()
        {
            var name = new StringKind("CustomName", "Level");
            var setting = new StringSetting(name, proposal =>
            {
                if (string.IsNullOrWhiteSpace(proposal))
                    throw new ArgumentException("A name cannot be empty.");
                return proposal.Trim();
            });
            int valueChanges = 0, textChanges = 0;
            setting.ValueChanged += (s, e) => valueChanges++;
            setting.TextChanged += (s, e) => textChanges++;

            setting.Value = " Gain ";
            Assert.Equal("Gain", name.Value);
            name.Value = "Phase";

            Assert.Equal("Phase", setting.Text);
            Assert.Equal(2, valueChanges);

            int textChangesBefore = textChanges;
            Assert.Throws<ArgumentException>(() => setting.Text = "  ");
            Assert.Equal("Phase", name.Value);
            Assert.Equal(2, valueChanges);
            Assert.Equal(textChangesBefore + 1, textChanges);
        }
    }
}
