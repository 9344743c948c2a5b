using FloodAreaTools;
using Xunit;

namespace FloodArea.Tests
{
    public class ToolboxTests
    {
        [Fact]
        public void AbsentPlugInIsReportedAndSkipped()
        {
            using (var dialogs = new Dialogs())
            {
                Assert.Null(new FAToolBox().GetFunction("FloodAreaExecute"));
                Assert.Contains(dialogs.Seen, s => s.Contains("FAExecutor.dll"));
            }
        }
    }
}
