/*
 * Confirmation result holding a status, initially Ok, and a state text.
 */
namespace DTEBoxCliente
{
    public class ResultadoConfirmacion
    {
        public ResultadoServicio ResultadoServicio { get; set; }
        public string Estado { get; set; }

        public ResultadoConfirmacion()
        {
            this.ResultadoServicio = new ResultadoServicio();
        }
    }
}
