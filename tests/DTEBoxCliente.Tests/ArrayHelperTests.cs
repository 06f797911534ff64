using DTEBoxCliente;
using Xunit;

namespace DTEBoxCliente.Tests
{
    public class ArrayHelperTests
    {
        [Fact]
        public void ContainsEncuentraLosValoresQueTieneYNoLosQueFaltan()
        {
            ArrayHelper<int> tipos = ArrayHelper<int>.Create(new[] { 33, 34, 61 });

            Assert.True(tipos.Contains(33));
            Assert.True(tipos.Contains(34));
            Assert.True(tipos.Contains(61));
            Assert.False(tipos.Contains(39));
            Assert.False(ArrayHelper<int>.Create(new int[0]).Contains(33));
        }
    }
}
