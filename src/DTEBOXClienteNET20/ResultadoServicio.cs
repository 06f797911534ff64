/*
 * Shared status of the result classes: Ok at construction, and Error with a description and the
 * exception after a failure.
 */
using System;

namespace DTEBoxCliente
{
    public class ResultadoServicio
    {
        public EstadoResultado Estado { get; set; }
        public string Descripcion { get; set; }
        public Exception ErrorInterno { get; set; }

        public ResultadoServicio()
        {
            this.Estado = EstadoResultado.Ok;
        }

        /// <summary>
        /// Uses the exception's message as Descripcion and keeps the exception itself.
        /// </summary>
        public void SetError(Exception exc)
        {
            this.Estado=EstadoResultado.Error;
            this.Descripcion = exc.Message;
            this.ErrorInterno = exc;
        }
    }
}
