using System;
using DTEBoxCliente;
using Xunit;

namespace DTEBoxCliente.Tests
{
    public class ResultadoRecuperarDocumentoTests
    {
        private const string Dte = "<DTE version=\"1.0\"><Documento ID=\"F125T33\"><Encabezado><IdDoc><TipoDTE>33</TipoDTE><Folio>125</Folio>"
            + "<FchEmis>2024-03-05</FchEmis><IndServicio>03</IndServicio></IdDoc></Encabezado></Documento></DTE>";

        private static ResultadoRecuperarXml Recuperado(string datos)
        {
            ResultadoRecuperarXml xml = new ResultadoRecuperarXml();
            xml.Datos = datos;
            return xml;
        }

        [Fact]
        public void UnEnvioDTEDaUnDteConSusPersonalizados()
        {
            string envio = "<EnvioDTE xmlns=\"http://www.sii.cl/SiiDte\" version=\"1.0\"><SetDTE ID=\"SetDoc\">" + Dte + "</SetDTE>"
                + "<Personalizados><DocPersonalizado dteID=\"F125T33\"><campoString name=\"Vendedor\">Juan</campoString></DocPersonalizado></Personalizados></EnvioDTE>";

            ResultadoRecuperarDocumento resultado = new ResultadoRecuperarDocumento(Recuperado(envio));

            Assert.Equal(EstadoResultado.Ok, resultado.ResultadoServicio.Estado);
            Assert.Equal("DTE", resultado.Documento.Tipo);
            ResultadoDocumentoBaseDte dte = Assert.IsType<ResultadoDocumentoBaseDte>(resultado.Documento);
            Assert.NotNull(dte.Documento.Personalizados);
        }

        [Fact]
        public void UnEnvioBOLETADaUnaBoleta()
        {
            string envio = "<EnvioBOLETA xmlns=\"http://www.sii.cl/SiiDte\" version=\"1.0\"><SetDTE ID=\"SetDoc\">" + Dte.Replace(">33<", ">39<") + "</SetDTE></EnvioBOLETA>";

            ResultadoRecuperarDocumento resultado = new ResultadoRecuperarDocumento(Recuperado(envio));

            Assert.Equal(EstadoResultado.Ok, resultado.ResultadoServicio.Estado);
            Assert.Equal("BOLETA", resultado.Documento.Tipo);
            ResultadoDocumentoBaseBoleta boleta = Assert.IsType<ResultadoDocumentoBaseBoleta>(resultado.Documento);
            Assert.Null(boleta.Documento.Personalizados);
        }

        [Fact]
        public void OtroXmlDaErrorYSinDocumento()
        {
            ResultadoRecuperarDocumento resultado = new ResultadoRecuperarDocumento(Recuperado("<EnvioLibro>" + Dte + "</EnvioLibro>"));

            Assert.Equal(EstadoResultado.Error, resultado.ResultadoServicio.Estado);
            Assert.Equal("Error creando el DTE desde el xml. Para más información vea el error interno.", resultado.ResultadoServicio.Descripcion);
            Assert.Equal("Xml con formato desconocido, no corresponde a un DTE o una Boleta.", resultado.ResultadoServicio.ErrorInterno.Message);
            Assert.Null(resultado.Documento);
        }

        [Fact]
        public void UnResultadoConErrorPasaSinDocumento()
        {
            ResultadoRecuperarXml conError = Recuperado(null);
            conError.ResultadoServicio.SetError(new Exception("Documento no encontrado"));

            ResultadoRecuperarDocumento resultado = new ResultadoRecuperarDocumento(conError);

            Assert.Equal(EstadoResultado.Error, resultado.ResultadoServicio.Estado);
            Assert.Equal("Documento no encontrado", resultado.ResultadoServicio.Descripcion);
            Assert.Null(resultado.Documento);
        }
    }
}
