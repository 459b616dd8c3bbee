/*
 * Checks VariablesModel and VariableGroup. Inserting a variable appends its $(Name) reference to
 * the path, and nothing is inserted when the path is empty. Disposing the model disposes its
 * variables and empties its groups. A group that sorts keeps its variables in name order, and a
 * group that does not keeps them in the order they were added.
 */
using System.Linq;
using FenmeVio.UiModel;
using Xunit;

namespace FenmeVio.UiModel.Tests
{
    public class VariablesModelTests
    {
        [Fact]
        public void ChoosingAVariableAppendsItsReferenceToThePath()
        {
            var model = new VariablesModel(@"C:\Data\", true, false);
            var group = new VariableGroup("User", true);
            group.Add("Serial", "A17");
            model.AddGroup(group);
            // The group was added with one variable, so Single returns the same variable the group
            // created.
            VariableModel serial = model.VariableGroups.Single().Variables.Single();

            Assert.True(model.InsertVariableCommand.CanExecute(serial));
            model.InsertVariableCommand.Execute(serial);

            // The reference is appended to the end of the existing path, with no separator added.
            Assert.Equal(@"C:\Data\$(Serial)", model.PathValue);
            serial.Name = "Batch";
            // Reference is worked out from the current Name, so renaming a variable changes its
            // reference as well.
            Assert.Equal("$(Batch)", serial.Reference);
        }

        [Fact]
        public void WithoutAPathNothingIsInsertedAndDisposingReleasesTheVariables()
        {
            var model = new VariablesModel(string.Empty, false, true);
            var group = new VariableGroup("User", true);
            group.Add("Time", "12-00-00");
            model.AddGroup(group);
            VariableModel time = group.Variables.Single();

            // With an empty path, the insert command cannot run.
            Assert.False(model.InsertVariableCommand.CanExecute(time));
            model.Dispose();

            // Disposing the model disposes every variable in its groups, and then it clears the
            // group list.
            Assert.True(time.IsDisposed);
            Assert.Empty(model.VariableGroups);
        }

        [Fact]
        public void ASortedGroupKeepsNameOrderAndAnUnsortedOneTheOrderOfAdding()
        {
            var sorted = new VariableGroup("Environment", true);
            var unsorted = new VariableGroup("System", false);
            foreach (string name in new[] { "Time", "Date", "ProjectDir" })
            {
                sorted.Add(name, string.Empty);
                unsorted.Add(name, string.Empty);
            }

            // The true flag sorts the group by name. The false flag keeps the order of adding:
            // Time, Date, ProjectDir.
            Assert.Equal(new[] { "Date", "ProjectDir", "Time" }, sorted.Variables.Select(v => v.Name));
            Assert.Equal(new[] { "Time", "Date", "ProjectDir" }, unsorted.Variables.Select(v => v.Name));
            Assert.True(sorted.Contains("Date"));
            // Variables[0] of the sorted group is Date, so once it is removed Contains no longer
            // finds that name.
            sorted.Remove(sorted.Variables[0]);
            Assert.False(sorted.Contains("Date"));
        }
    }
}
