/*
 * XML retrieval result: a status, starting as Ok, and the XML text.
 */
namespace DTEBoxCliente
{
    public class ResultadoRecuperarXml
    {
        public ResultadoServicio ResultadoServicio { get; set; }

        public string Datos { get; set; }

        public ResultadoRecuperarXml()
        {
            this.ResultadoServicio = new ResultadoServicio();
        }
    }
}
