/*
 * Commercial status query result: a status, commercial state code and description, contact
 * details, acknowledgement XML, claim action and tracking fields. Only the status is set at
 * construction, starting as Ok; every other property stays null until filled.
 */
using System.Xml.Serialization;

namespace DTEBoxCliente
{
    public class ResultadoConsultarEstadoComercial
    {
        public ResultadoServicio ResultadoServicio { get; set; }
        public string DescripcionEstadoComercial { get; set; }
        public string CodigoEstadoComercial { get; set; }

        public string NombreContacto { get; set; }
        public string TelefonoContacto { get; set; }
        public string CorreoContacto { get; set; }
        public string Observaciones { get; set; }

        public string ACKXml { get; set; }

        public string ClaimAction { get; set; }

        public string Codigo { get; set; }
        public string Comentario { get; set; }
        public string Estado { get; set; }
        public string Responsable { get; set; }
        public string TimeStamp { get; set; }

        public ResultadoConsultarEstadoComercial()
        {
            this.ResultadoServicio = new ResultadoServicio();
        }
    }
}
