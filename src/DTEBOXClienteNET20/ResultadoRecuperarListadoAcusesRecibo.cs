/*
 * Decodes the acknowledgement receipts in a retrieved XML result into a list of strings, one for
 * each ack element. Errors are written onto the status of the wrapped ResultadoRecuperarXml, since
 * this class has no status of its own.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace DTEBoxCliente
{
    public class ResultadoRecuperarListadoAcusesRecibo
    {
        public ResultadoRecuperarXml ResultadoRecuperarXML { get; set; }

        public List<string> AcusesRecibo { get; set; }

        /// <summary>
        /// Leaves AcusesRecibo null; only the parsing constructor creates the list.
        /// </summary>
        public ResultadoRecuperarListadoAcusesRecibo()
        {
            this.ResultadoRecuperarXML = new ResultadoRecuperarXml();
        }

        public ResultadoRecuperarListadoAcusesRecibo(ResultadoRecuperarXml ResultadoXml)
        {
            this.ResultadoRecuperarXML = ResultadoXml;
            this.AcusesRecibo = new List<string>();
            // Null or empty Datos gives an empty list and leaves the status untouched.
            if (!string.IsNullOrEmpty(ResultadoRecuperarXML.Datos))
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.PreserveWhitespace = true;
                    doc.LoadXml(ResultadoXml.Datos);

                    XmlNodeList xmlChildren = doc.GetElementsByTagName("ack");
                    for (int i = 0; i < xmlChildren.Count; i++)
                    {
                        XmlNode node = xmlChildren.Item(i);

                        // Each ack's text is Base64-decoded and read as ISO-8859-1. An empty ack
                        // adds an empty string, which keeps one entry for each element.
                        string ackDescodificado = !string.IsNullOrEmpty(node.InnerText) ? Encoding.GetEncoding("ISO-8859-1").GetString(Convert.FromBase64String(node.InnerText)) : "";


                        this.AcusesRecibo.Add(ackDescodificado);
                    }
                }
                catch (Exception ex)
                {
                    // Acks decoded before the failure stay in the list.
                    this.ResultadoRecuperarXML.ResultadoServicio.Estado = EstadoResultado.Error;
                    this.ResultadoRecuperarXML.ResultadoServicio.Descripcion = "Error obteniendo los acuses de recibo desde el xml. Para más información vea el error interno.";
                    this.ResultadoRecuperarXML.ResultadoServicio.ErrorInterno = ex;
                }
            }
        }
    }
}
