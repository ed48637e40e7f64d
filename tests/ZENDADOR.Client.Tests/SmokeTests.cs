using Xunit;
using ZENDADOR.Abstract;

namespace ZENDADOR.Client.Tests
{
    public class ModuleVersionTests
    {
        [Fact]
        public void NullEqualsTheEmptyVersion()
        {
            ModuleVersion none = null;
            Assert.True(none == new ModuleVersion());
            Assert.True(new ModuleVersion(4, 2, 52) != new ModuleVersion());
            Assert.Equal(new ModuleVersion(4, 2, 52), new ModuleVersion(4, 2, 52));
            Assert.Equal("4.2.52", new ModuleVersion(4, 2, 52).ToString());
        }
    }
}
