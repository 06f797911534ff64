/*
 * Send result that carries only a status, which starts as Ok.
 */
namespace DTEBoxCliente
{
    public class ResultadoEnvio
    {
        public ResultadoServicio ResultadoServicio { get; set; }

        public ResultadoEnvio()
        {
            this.ResultadoServicio = new ResultadoServicio();
        }
    }
}
