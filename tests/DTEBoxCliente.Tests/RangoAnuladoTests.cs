using DTEBoxCliente;
using Xunit;

namespace DTEBoxCliente.Tests
{
    public class RangoAnuladoTests
    {
        [Fact]
        public void GetStringEscribeIndiceTipoInicialYFinal()
        {
            RangoAnulado rango = new RangoAnulado { TipoDocumento = 33, FolioInicial = 100, FolioFinal = 120 };

            Assert.Equal("2-33-100-120", rango.GetString(2));
        }
    }
}
