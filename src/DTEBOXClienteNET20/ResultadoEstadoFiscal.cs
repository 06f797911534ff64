/*
 * Fiscal status result: status, state text, tracking id and comments; the status starts as Ok.
 */
namespace DTEBoxCliente
{
    public class ResultadoEstadoFiscal
    {
        public ResultadoServicio ResultadoServicio { get; set; }
        public string Estado { get; set; }
        public string IdSeguimiento { get; set; }
        public string Comentarios{ get; set; }

        public ResultadoEstadoFiscal()
        {
            this.ResultadoServicio = new ResultadoServicio();
        }
    }
}
