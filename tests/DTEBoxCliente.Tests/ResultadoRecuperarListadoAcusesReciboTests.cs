using System;
using System.Text;
using DTEBoxCliente;
using Xunit;

namespace DTEBoxCliente.Tests
{
    public class ResultadoRecuperarListadoAcusesReciboTests
    {
        private static ResultadoRecuperarXml Recuperado(string datos)
        {
            ResultadoRecuperarXml xml = new ResultadoRecuperarXml();
            xml.Datos = datos;
            return xml;
        }

        [Fact]
        public void DecodificaCadaAcuseComoIso88591()
        {
            string acuse = "<Recibo>Recepción de mercaderías: Ñuñoa</Recibo>";
            string base64 = Convert.ToBase64String(Encoding.GetEncoding("ISO-8859-1").GetBytes(acuse));

            ResultadoRecuperarListadoAcusesRecibo resultado = new ResultadoRecuperarListadoAcusesRecibo(
                Recuperado("<acks><ack>" + base64 + "</ack><ack></ack></acks>"));

            Assert.Equal(EstadoResultado.Ok, resultado.ResultadoRecuperarXML.ResultadoServicio.Estado);
            Assert.Equal(new[] { acuse, "" }, resultado.AcusesRecibo);
        }

        [Fact]
        public void UnAcuseQueNoEsBase64DaError()
        {
            ResultadoRecuperarListadoAcusesRecibo resultado = new ResultadoRecuperarListadoAcusesRecibo(
                Recuperado("<acks><ack>no es base64!</ack></acks>"));

            Assert.Equal(EstadoResultado.Error, resultado.ResultadoRecuperarXML.ResultadoServicio.Estado);
            Assert.Equal("Error obteniendo los acuses de recibo desde el xml. Para más información vea el error interno.", resultado.ResultadoRecuperarXML.ResultadoServicio.Descripcion);
            Assert.IsType<FormatException>(resultado.ResultadoRecuperarXML.ResultadoServicio.ErrorInterno);
        }
    }
}
