using DTEBoxCliente;
using Xunit;

namespace DTEBoxCliente.Tests
{
    public class ResultadoSeguimientoTests
    {
        [Fact]
        public void ResumenLeeElTrackingYCadaEstado()
        {
            ResultadoSeguimiento seguimiento = new ResultadoSeguimiento();
            seguimiento.Datos = "<Tracking id=\"987654321\">"
                + "<EstadoTrack><TimeStamp>05-03-2024 10:15:00</TimeStamp><Codigo>0</Codigo><Estado>EPR</Estado><Comentario>Envio procesado</Comentario><TrackId>1234</TrackId></EstadoTrack>"
                + "<EstadoTrack><Codigo>2</Codigo><Estado>RCH</Estado></EstadoTrack>"
                + "</Tracking>";

            TrackingResponse resumen = seguimiento.Resumen;

            Assert.Equal(987654321, resumen.id);
            Assert.Equal(2, resumen.EstadoTrack.Length);
            Assert.Equal("05-03-2024 10:15:00", resumen.EstadoTrack[0].TimeStamp);
            Assert.Equal(0, resumen.EstadoTrack[0].Codigo);
            Assert.Equal("EPR", resumen.EstadoTrack[0].Estado);
            Assert.Equal("Envio procesado", resumen.EstadoTrack[0].Comentario);
            Assert.Equal("1234", resumen.EstadoTrack[0].TrackId);
            Assert.Equal(2, resumen.EstadoTrack[1].Codigo);
            Assert.Equal("RCH", resumen.EstadoTrack[1].Estado);
        }
    }
}
