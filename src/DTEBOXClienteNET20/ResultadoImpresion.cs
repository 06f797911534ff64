/*
 * Print result: a status, starting as Ok, and whether printing happened.
 */
namespace DTEBoxCliente
{
    public class ResultadoImpresion
    {
        public ResultadoServicio ResultadoServicio { get; set; }
        public bool FueImpreso { get; set; }

        public ResultadoImpresion()
        {
            this.ResultadoServicio = new ResultadoServicio();
        }
    }
}
