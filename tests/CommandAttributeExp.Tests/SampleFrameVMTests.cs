/*
 * xUnit tests that call methods on a SampleFrameVM and check, by message prefix and count, the
 * text it appends to its Messages list in call order.
 */
using System.Linq;
using Xunit;

namespace CommandAttributeExp.Tests
{
    public class SampleFrameVMTests
    {
        /// <summary>
        /// xUnit creates a new test class instance for each test, so every test gets its own vm and
        /// no messages carry over between tests.
        /// </summary>
        private readonly SampleFrameVM vm = new SampleFrameVM();

        [Fact]
        public void Save()
        {
            vm.DoSaveAction();
            vm.CreateDocAndSave();

            Assert.StartsWith("Обработана команда Save ", vm.Messages[0]);
            Assert.StartsWith("Этот метод реагирует на две команды Save и NewDoc ", vm.Messages[1]);
            Assert.Equal(2, vm.Messages.Count);
        }

        [Fact]
        public void Refresh()
        {
            vm.Refresh();
            vm.Refresh("параметр");
            vm.Refresh(5);

            Assert.StartsWith("Обработана команда Refresh ", vm.Messages[0]);
            Assert.StartsWith("Обработана команда Refresh со строковым параметром ", vm.Messages[1]);
            Assert.StartsWith("Обработана команда Refresh с числовым параметром ", vm.Messages[2]);
            Assert.Equal(3, vm.Messages.Count);
        }

        [Fact]
        public void NewDoc()
        {
            vm.CreateDoc();

            // Single throws unless exactly one message exists, so this line also checks the count.
            Assert.StartsWith("Обработана команда CreateDoc ", vm.Messages.Single());
        }
    }
}
