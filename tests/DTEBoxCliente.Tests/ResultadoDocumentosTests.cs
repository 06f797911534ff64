using System;
using System.Globalization;
using DTEBoxCliente;
using Xunit;

namespace DTEBoxCliente.Tests
{
    public class ResultadoDocumentosTests
    {
        private static ResultadoBusquedaDocumentos Busqueda(string xml)
        {
            ResultadoBusquedaDocumentos busqueda = new ResultadoBusquedaDocumentos();
            busqueda.Xml = xml;
            busqueda.TotalDocumentos = 2;
            return busqueda;
        }

        [Fact]
        public void LeeCadaDocumentoComoResumenDTE()
        {
            string xml = "<documents>"
                + "<document><TipoDTE>33</TipoDTE><Folio>0125</Folio><FchEmis>05-03-2024</FchEmis><FchVenc>04-04-2024</FchVenc>"
                + "<RUTEmisor>76000000-0</RUTEmisor><MntTotal>11900</MntTotal><TimeStamp>05-03-2024 10:15:00</TimeStamp>"
                + "<FolioRef1>10</FolioRef1><FolioRef2>11</FolioRef2></document>"
                + "<document><TipoDTE>61</TipoDTE><Folio>7</Folio><FchEmis>31-12-2023</FchEmis></document>"
                + "</documents>";

            CultureInfo culturaDelLlamador = CultureInfo.CurrentCulture;

            ResultadoDocumentos resultado = new ResultadoDocumentos(Busqueda(xml));

            Assert.Same(culturaDelLlamador, CultureInfo.CurrentCulture);

            Assert.Equal(EstadoResultado.Ok, resultado.ResultadoServicio.Estado);
            Assert.Equal(2, resultado.ResumenDtes.Length);
            ResumenDTE primero = resultado.ResumenDtes[0];
            Assert.Equal("33", primero.TipoDTE);
            Assert.Equal(125, primero.Folio);
            Assert.Equal(new DateTime(2024, 3, 5), primero.FchEmis);
            Assert.Equal(new DateTime(2024, 4, 4), primero.FchVenc);
            Assert.Equal(new DateTime(2024, 3, 5, 10, 15, 0), primero.TimeStamp);
            Assert.Equal("76000000-0", primero.RUTEmisor);
            Assert.Equal("11900", primero.MntTotal);
            Assert.Equal(new[] { "10", "11" }, primero.ListaFoliosReferencia);
            ResumenDTE segundo = resultado.ResumenDtes[1];
            Assert.Equal(7, segundo.Folio);
            Assert.Equal(new DateTime(2023, 12, 31), segundo.FchEmis);
            Assert.Null(segundo.FchVenc);
            Assert.Equal("", segundo.RUTEmisor);
            Assert.Empty(segundo.ListaFoliosReferencia);
        }

        [Fact]
        public void UnaBusquedaConErrorPasaSinTocar()
        {
            ResultadoBusquedaDocumentos busqueda = Busqueda("<documents><document><TipoDTE>33</TipoDTE><Folio>1</Folio></document></documents>");
            busqueda.ResultadoServicio.Estado = EstadoResultado.Error;
            busqueda.ResultadoServicio.Descripcion = "Sin conexion";

            ResultadoDocumentos resultado = new ResultadoDocumentos(busqueda);

            Assert.Same(busqueda.ResultadoServicio, resultado.ResultadoServicio);
            Assert.Equal("Sin conexion", resultado.ResultadoServicio.Descripcion);
            Assert.Empty(resultado.ResumenDtes);
            Assert.Null(resultado.Xml);
        }

        [Fact]
        public void UnXmlMalFormadoDaError()
        {
            ResultadoDocumentos resultado = new ResultadoDocumentos(Busqueda("<documents><document>"));

            Assert.Equal(EstadoResultado.Error, resultado.ResultadoServicio.Estado);
            Assert.Equal("Error creando los DTE desde el xml. Para más información vea el error interno.", resultado.ResultadoServicio.Descripcion);
            Assert.NotNull(resultado.ResultadoServicio.ErrorInterno);
            Assert.Empty(resultado.ResumenDtes);
        }
    }
}
