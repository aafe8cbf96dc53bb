using Xunit;

namespace SmcTool.Tests
{
    public class HarnessSmokeTests
    {
        [Fact]
        public void Starts()
        {
            using (var app = RunningApp.Start())
            {
                Assert.Contains(app.LogLines(), l => l.Contains("控制器已连接"));
            }
        }
    }
}
