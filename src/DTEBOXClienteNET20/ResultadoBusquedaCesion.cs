/*
 * Raw cession search answer (XML, timing and counts) that ResultadoCesion parses; its status
 * starts as Ok.
 */
namespace DTEBoxCliente
{
    public class ResultadoBusquedaCesion
    {
        public ResultadoServicio ResultadoServicio { get; set; }
        public string Xml { get; set; }
        public string TiempoBusqueda { get; set; }
        public int TotalDocumentos { get; set; }
        public int TotalPages { get; set; }

        public ResultadoBusquedaCesion()
        {
            this.ResultadoServicio = new ResultadoServicio();
        }

    }
}
