using DTEBoxCliente;
using Xunit;

namespace DTEBoxCliente.Tests
{
    public class ResultadoEnvioTests
    {
        [Fact]
        public void Pdf417ComoArregloBytesDecodificaElBase64()
        {
            ResultadoEnvioTxt txt = new ResultadoEnvioTxt();
            txt.Pdf417 = "AQID/w==";
            ResultadoEnvioBoleta boleta = new ResultadoEnvioBoleta();
            boleta.Pdf417 = "iVBORw==";

            Assert.Equal(new byte[] { 1, 2, 3, 255 }, txt.Pdf417ComoArregloBytes());
            Assert.Equal(new byte[] { 0x89, 0x50, 0x4E, 0x47 }, boleta.Pdf417ComoArregloBytes());
        }
    }
}
