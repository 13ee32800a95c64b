using Xunit;

namespace OneKeyTools_WPS.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void DeleteShapesCountsVectorShapes()
        {
            Host host = new Host();
            var a = host.Rect(0, 0, 10, 10);
            host.Text("x");
            host.Select(a);
            Assert.Equal(new[] { "已删除1个矢量形状或线条" }, host.Click("DeleteShapes"));
            Assert.Equal(1, host.Slide.Shapes.Count);
        }
    }
}
