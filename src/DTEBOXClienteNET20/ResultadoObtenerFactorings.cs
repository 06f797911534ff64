/*
 * Builds a list of Factoring records from an XML answer, one for each document element, together
 * with the count and search time the caller passes in. The parsing constructor sets Ok on success
 * and Error with the exception otherwise. The default constructor leaves Factorings null.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace DTEBoxCliente
{
    public class ResultadoObtenerFactorings
    {

        public ResultadoServicio ResultadoServicio { get; set; }
        public List<Factoring> Factorings { get; set; }
        public long TiempoBusqueda { get; set; }
        public int TotalFactorings { get; set; }

        public ResultadoObtenerFactorings()
        {
            this.ResultadoServicio = new ResultadoServicio();
        }

        /// <summary>
        /// Inicalza la información con un resultado xml
        /// </summary>
        /// <param name="xml"></param>
        public ResultadoObtenerFactorings(string xml, int totalDocumentos, long tiempoBusqueda)
        {
            this.ResultadoServicio = new ResultadoServicio();
            // Created before parsing, so the list exists even when the XML fails to load.
            this.Factorings = new List<Factoring>();
            // The total comes from the caller, not from counting parsed documents, so it can
            // differ from Factorings.Count.
            this.TotalFactorings = totalDocumentos;
            this.TiempoBusqueda = tiempoBusqueda;

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);

                XmlNodeList xmlChildren = doc.GetElementsByTagName("document");
                for (int i = 0; i < xmlChildren.Count; i++)
                {
                    XmlNode node = xmlChildren.Item(i);
                    Factoring fac = new Factoring();

                    // All six elements are required. If any one is missing, the read throws, the
                    // loop stops and the status becomes Error, while factorings added before it
                    // stay in the list.
                    fac.IDFactoring = node.SelectSingleNode("IDFactoring").InnerText;
                    fac.Direccion = node.SelectSingleNode("Direccion").InnerText;
                    fac.CorreoContacto = node.SelectSingleNode("CorreoContacto").InnerText;
                    fac.NombreFantasia = node.SelectSingleNode("NombreFantasia").InnerText;
                    fac.RazonSocial = node.SelectSingleNode("RazonSocial").InnerText;
                    fac.RUT = node.SelectSingleNode("RUT").InnerText;
                    this.Factorings.Add(fac);
                }

                // Reached only after every document converted.
                this.ResultadoServicio.Estado = EstadoResultado.Ok;
            }
            catch (Exception excp)
            {
                this.ResultadoServicio.Estado = EstadoResultado.Error;
                this.ResultadoServicio.Descripcion = "Error creando los Factorings desde el xml. Para más información vea el error interno.";
                this.ResultadoServicio.ErrorInterno = excp;
            }
        }
    }

    /// <summary>
    /// Plain record of one factoring entry, filled from the six child elements of a document
    /// element.
    /// </summary>
    public class Factoring
    {
        public string IDFactoring { get; set; }
        public string RUT { get; set; }
        public string Direccion { get; set; }
        public string RazonSocial { get;  set; }
        public string NombreFantasia { get; set; }
        public string CorreoContacto { get; set; }
    }
}
