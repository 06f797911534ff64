/*
 * Boleta send result with a status, the TED text and Pdf417 data held as Base64.
 */
using System;

namespace DTEBoxCliente
{
    public class ResultadoEnvioBoleta
    {
        public ResultadoServicio ResultadoServicio { get; set; }
        public string TED { get; set; }
        public string Pdf417 { get; set; }

        public ResultadoEnvioBoleta()
        {
            this.ResultadoServicio = new ResultadoServicio();
        }
        /// <summary>
        /// Throws on a null Pdf417 or on text that is not valid Base64.
        /// </summary>
        public byte[] Pdf417ComoArregloBytes()
        {
            return Convert.FromBase64String(this.Pdf417);
        }
    }
}
