using DTEBoxCliente;
using Xunit;

namespace DTEBoxCliente.Tests
{
    public class ResultadoObtenerFactoringsTests
    {
        private const string Fila1 = "<document><IDFactoring>1</IDFactoring><RUT>96000000-1</RUT><Direccion>Huerfanos 1</Direccion>"
            + "<RazonSocial>Factoring Uno S.A.</RazonSocial><NombreFantasia>Uno</NombreFantasia><CorreoContacto>uno@ejemplo.cl</CorreoContacto></document>";

        [Fact]
        public void LeeCadaFactoring()
        {
            string fila2 = Fila1.Replace(">1<", ">2<").Replace("96000000-1", "97000000-2");

            ResultadoObtenerFactorings resultado = new ResultadoObtenerFactorings("<documents>" + Fila1 + fila2 + "</documents>", 2, 15);

            Assert.Equal(EstadoResultado.Ok, resultado.ResultadoServicio.Estado);
            Assert.Equal(2, resultado.TotalFactorings);
            Assert.Equal(15, resultado.TiempoBusqueda);
            Assert.Equal(2, resultado.Factorings.Count);
            Factoring primero = resultado.Factorings[0];
            Assert.Equal("1", primero.IDFactoring);
            Assert.Equal("96000000-1", primero.RUT);
            Assert.Equal("Huerfanos 1", primero.Direccion);
            Assert.Equal("Factoring Uno S.A.", primero.RazonSocial);
            Assert.Equal("Uno", primero.NombreFantasia);
            Assert.Equal("uno@ejemplo.cl", primero.CorreoContacto);
            Assert.Equal("2", resultado.Factorings[1].IDFactoring);
            Assert.Equal("97000000-2", resultado.Factorings[1].RUT);
        }

        [Fact]
        public void UnaFilaSinUnNodoDaError()
        {
            string sinCorreo = Fila1.Replace("<CorreoContacto>uno@ejemplo.cl</CorreoContacto>", "");

            ResultadoObtenerFactorings resultado = new ResultadoObtenerFactorings("<documents>" + sinCorreo + "</documents>", 1, 15);

            Assert.Equal(EstadoResultado.Error, resultado.ResultadoServicio.Estado);
            Assert.Equal("Error creando los Factorings desde el xml. Para más información vea el error interno.", resultado.ResultadoServicio.Descripcion);
            Assert.NotNull(resultado.ResultadoServicio.ErrorInterno);
        }
    }
}
