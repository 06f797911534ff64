/*
 * PDF retrieval result: a status, starting as Ok, and the raw bytes.
 */
namespace DTEBoxCliente
{
    public class ResultadoRecuperarPdf
    {
        public ResultadoServicio ResultadoServicio { get; set; }
        public byte[] Datos { get; set; }

        public ResultadoRecuperarPdf()
        {
            this.ResultadoServicio = new ResultadoServicio();
        }
    }
}
