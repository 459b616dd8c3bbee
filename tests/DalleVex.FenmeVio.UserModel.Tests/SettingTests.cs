/*
 * Checks two setting wrappers over state variables. A StringSetting passes each proposal through
 * its validator, writes the returned value, and raises ValueChanged and TextChanged, also when the
 * variable is written directly. An EnumSetting lists each enum value once by its display text and
 * writes the value whose text is chosen.
 */
using System;
using System.Linq;
using DalleVex.API;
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
                // The validator's return value is what gets stored, so " Gain " is written as
                // "Gain".
                return proposal.Trim();
            });
            int valueChanges = 0, textChanges = 0;
            setting.ValueChanged += (s, e) => valueChanges++;
            setting.TextChanged += (s, e) => textChanges++;

            setting.Value = " Gain ";
            Assert.Equal("Gain", name.Value);
            // A write made straight to the variable still reaches the setting: Text reads "Phase"
            // and ValueChanged has now counted two writes.
            name.Value = "Phase";

            Assert.Equal("Phase", setting.Text);
            Assert.Equal(2, valueChanges);

            int textChangesBefore = textChanges;
            // Whitespace fails the validator, so the variable keeps "Phase" and ValueChanged does
            // not fire, while TextChanged fires exactly once more.
            Assert.Throws<ArgumentException>(() => setting.Text = "  ");
            Assert.Equal("Phase", name.Value);
            Assert.Equal(2, valueChanges);
            Assert.Equal(textChangesBefore + 1, textChanges);
        }

        [Fact]
        public void AChoiceListsAValueWithTwoNamesOnceUnderItsMembersText()
        {
            // Initializes the engine only if no other test has already done so.
            if (DalleVex.FenmeVio.State.Facade.OmManager.Instance == null)
                DalleVex.FenmeVio.State.Facade.OmManager.Initialize(null);
            var order = new EnumKind<ResultSortType>("SortType", ResultSortType.Alpha);
            var setting = new EnumSetting<ResultSortType>(order);

            // Alpha and Alphabetical are one value with two names, so its text appears exactly
            // once.
            Assert.Single(setting.Values, DalleVex.Core.ResourceService.GetString(ResultSortType.Alphabetical));
            // No text appears twice in the list.
            Assert.Equal(setting.Values.Length, setting.Values.Distinct().Count());
            setting.Text = DalleVex.Core.ResourceService.GetString(ResultSortType.InputThenAlpha);
            // Choosing InputThenAlpha's text yields the InputThenAlphabetical value, so both names
            // resolve to the same entry.
            Assert.Equal(ResultSortType.InputThenAlphabetical, order.Value);
        }
    }
}
