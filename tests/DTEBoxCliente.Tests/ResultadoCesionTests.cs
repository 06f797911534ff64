using System;
using System.Globalization;
using DTEBoxCliente;
using Xunit;

namespace DTEBoxCliente.Tests
{
    public class ResultadoCesionTests
    {
        [Fact]
        public void LeeCadaCesionConSusRutMontosYFechas()
        {
            ResultadoBusquedaCesion busqueda = new ResultadoBusquedaCesion();
            busqueda.Xml = "<documents>"
                + "<document><CEDENTE>76000000-0</CEDENTE><CESIONARIO>96000000-1</CESIONARIO><DEUDOR>77000000-2</DEUDOR>"
                + "<FOLIO_DOC>125</FOLIO_DOC><MNT_TOTAL>11900</MNT_TOTAL><MNT_CESION>10000</MNT_CESION>"
                + "<FCH_EMIS_DTE>05-03-2024</FCH_EMIS_DTE><FCH_VENCIMIENTO>04-04-2024</FCH_VENCIMIENTO><FCH_CESION>06-03-2024 09:30:00</FCH_CESION></document>"
                + "<document><CEDENTE>76000000-0</CEDENTE><FOLIO_DOC>126</FOLIO_DOC><FCH_EMIS_DTE></FCH_EMIS_DTE></document>"
                + "</documents>";

            CultureInfo culturaDelLlamador = CultureInfo.CurrentCulture;

            ResultadoCesion resultado = new ResultadoCesion(busqueda);

            Assert.Same(culturaDelLlamador, CultureInfo.CurrentCulture);

            Assert.Equal(EstadoResultado.Ok, resultado.ResultadoServicio.Estado);
            Assert.Equal(2, resultado.ResumenCesiones.Length);
            ResumenCesion primera = resultado.ResumenCesiones[0];
            Assert.Equal("76000000-0", primera.RUTCedente);
            Assert.Equal("96000000-1", primera.RUTCesionario);
            Assert.Equal("77000000-2", primera.RUTDeudor);
            Assert.Equal("125", primera.Folio);
            Assert.Equal("11900", primera.MntTotal);
            Assert.Equal("10000", primera.MntCesion);
            Assert.Equal(new DateTime(2024, 3, 5), primera.FchEmisDTE);
            Assert.Equal(new DateTime(2024, 4, 4), primera.FchVencimiento);
            Assert.Equal(new DateTime(2024, 3, 6, 9, 30, 0), primera.FchCesion);
            ResumenCesion segunda = resultado.ResumenCesiones[1];
            Assert.Equal("126", segunda.Folio);
            Assert.Equal("", segunda.RUTCesionario);
            Assert.Equal("", segunda.MntCesion);
            Assert.Equal(DateTime.MinValue.AddYears(1900), segunda.FchEmisDTE);
        }

        [Fact]
        public void UnaBusquedaConErrorPasaSinTocarYUnXmlMalFormadoDaError()
        {
            ResultadoBusquedaCesion conError = new ResultadoBusquedaCesion();
            conError.Xml = "<documents><document><CEDENTE>76000000-0</CEDENTE></document></documents>";
            conError.ResultadoServicio.SetError(new Exception("Sin conexion"));

            ResultadoCesion pasado = new ResultadoCesion(conError);

            Assert.Equal("Sin conexion", pasado.ResultadoServicio.Descripcion);
            Assert.Empty(pasado.ResumenCesiones);
            Assert.Null(pasado.Xml);

            ResultadoBusquedaCesion malFormado = new ResultadoBusquedaCesion();
            malFormado.Xml = "<documents>";

            ResultadoCesion resultado = new ResultadoCesion(malFormado);

            Assert.Equal(EstadoResultado.Error, resultado.ResultadoServicio.Estado);
            Assert.NotNull(resultado.ResultadoServicio.ErrorInterno);
            Assert.Empty(resultado.ResumenCesiones);
        }
    }
}
