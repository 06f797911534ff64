/*
 * Turns retrieved document XML into a typed DTE or boleta object wrapped in a
 * ResultadoDocumentoBase. The parsing constructor reuses the status object of the XML result and
 * skips parsing when that status is already Error. It picks the document type by whether an
 * EnvioDTE or EnvioBOLETA element is present. Any failure sets Error with the exception and leaves
 * Documento null.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using LiquidTechnologies.Runtime.Net20;
using DocumentoDTE.SiiDte;

namespace DTEBoxCliente
{
    public class ResultadoRecuperarDocumento
    {
        public ResultadoServicio ResultadoServicio { get; set; }
        public ResultadoDocumentoBase Documento { get; set; }

        public ResultadoRecuperarDocumento()
        {
            this.ResultadoServicio = new ResultadoServicio();
        }

        public ResultadoRecuperarDocumento(ResultadoRecuperarXml xmlResult)
        {
            // Same status object as xmlResult, so errors recorded here also show on xmlResult.
            this.ResultadoServicio = xmlResult.ResultadoServicio;
            this.Documento = null;
            if (this.ResultadoServicio.Estado == EstadoResultado.Error) return;

            try
            {
                // These context settings go to both typed FromXml calls below; the Personalizados
                // parses are called without a context.
                XmlSerializationContext insContext = XmlSerializationContext.Default;
                insContext.IgnoreInvalidCollectionCounts = true;
                insContext.IgnoreMissingChoice = true;
                insContext.IgnoreMissingMandatoryElements = true;
                insContext.IgnoreUnknownAttributes = true;
                insContext.IgnoreNamespaces = true;

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xmlResult.Datos);

                // Only the first IndServicio element is edited, and at most one leading zero is
                // removed: 03 becomes 3, and 003 becomes 03.
                XmlNodeList lista = doc.GetElementsByTagName("IndServicio");
                if (lista.Count > 0)
                {
                    XmlNode indServicio = lista.Item(0);
                    if (indServicio != null)
                    {
                        indServicio.InnerText = indServicio.InnerText.StartsWith("0") ? indServicio.InnerText.Substring(1) : indServicio.InnerText;
                    }
                }


                // The first DTE element is used for either kind. Without one, Item(0) returns null
                // and the OuterXml access throws into the catch.
                string xmldte = doc.GetElementsByTagName("DTE").Item(0).OuterXml;
                // EnvioDTE is checked first, so a document containing both wrappers is read as a
                // DTE.
                if (doc.GetElementsByTagName("EnvioDTE").Count > 0)
                {
                    DocumentoDTE.SiiDte.DTE dte = new DocumentoDTE.SiiDte.DTE();
                    dte.FromXml(xmldte, insContext);

                    ResultadoDocumentoBaseDte resultado = new ResultadoDocumentoBaseDte(dte);
                    // The first Personalizados element anywhere in the document, if there is one,
                    // is attached to the parsed document.
                    XmlNode node = doc.GetElementsByTagName("Personalizados").Item(0);
                    if (node != null)
                    {
                        resultado.Documento.Personalizados = new DocumentoDTE.SiiDte.Personalizados();
                        resultado.Documento.Personalizados.FromXml(node.OuterXml);
                    }

                    this.Documento = resultado;
                }
                else if (doc.GetElementsByTagName("EnvioBOLETA").Count > 0)
                {
                    DocumentoBoleta.SiiDte.BOLETADefType dte = new DocumentoBoleta.SiiDte.BOLETADefType();
                    dte.FromXml(xmldte, insContext);

                    ResultadoDocumentoBaseBoleta resultado = new ResultadoDocumentoBaseBoleta(dte);
                    XmlNode node = doc.GetElementsByTagName("Personalizados").Item(0);
                    if (node != null)
                    {
                        resultado.Documento.Personalizados = new DocumentoBoleta.SiiDte.Personalizados();
                        resultado.Documento.Personalizados.FromXml(node.OuterXml);
                    }
                    this.Documento = resultado;
                }
                else
                {
                    // Caught just below and reported as an error, like any other parse failure.
                    throw new Exception("Xml con formato desconocido, no corresponde a un DTE o una Boleta.");
                }

                
            }
            catch (Exception ex)
            {
                // Any failure ends here: the status becomes Error, the exception is kept as
                // ErrorInterno, and Documento ends up null.
                this.ResultadoServicio.Estado = EstadoResultado.Error;
                this.ResultadoServicio.Descripcion="Error creando el DTE desde el xml. Para más información vea el error interno.";
                this.ResultadoServicio.ErrorInterno = ex;

                this.Documento = null;
            }
        }
    }
}
