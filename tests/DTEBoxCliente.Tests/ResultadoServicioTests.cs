using System;
using DTEBoxCliente;
using Xunit;

namespace DTEBoxCliente.Tests
{
    public class ResultadoServicioTests
    {
        [Fact]
        public void SetErrorGuardaEstadoMensajeYExcepcion()
        {
            ResultadoServicio servicio = new ResultadoServicio();
            Exception error = new InvalidOperationException("El servicio no responde");

            servicio.SetError(error);

            Assert.Equal(EstadoResultado.Error, servicio.Estado);
            Assert.Equal("El servicio no responde", servicio.Descripcion);
            Assert.Same(error, servicio.ErrorInterno);
        }
    }
}
