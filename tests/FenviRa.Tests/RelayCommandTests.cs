/*
 * Tests that a RelayCommand starts disabled, raises CanExecuteChanged only when IsEnabled actually
 * changes, and runs its handler through Execute regardless of IsEnabled.
 */
using Xunit;

namespace FenviRa.Tests
{
    public class RelayCommandTests
    {
        [Fact]
        public void CanExecuteChangesOnlyOnARealChange()
        {
            RelayCommand command = new RelayCommand(() => { });
            int raised = 0;
            command.CanExecuteChanged += (s, e) => raised++;

            Assert.False(command.CanExecute(null));
            command.IsEnabled = true;
            // Assigning true a second time is not a change, so raised stays at 1 after both
            // assignments.
            command.IsEnabled = true;
            Assert.True(command.CanExecute(null));
            Assert.Equal(1, raised);
            command.IsEnabled = false;
            Assert.Equal(2, raised);
        }

        [Fact]
        public void ExecuteRunsTheHandlerEvenWhileDisabled()
        {
            int runs = 0;
            RelayCommand command = new RelayCommand(() => runs++);

            command.Execute(null);

            Assert.Equal(1, runs);
        }
    }
}
