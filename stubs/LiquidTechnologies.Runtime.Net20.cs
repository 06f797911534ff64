// Stand-in for the Liquid Technologies XML runtime for .NET 2.0 (LiquidTechnologies.Runtime.Net20),
// which no registry serves: only the members that DTEBoxCliente calls.
using System;
using System.Xml;

namespace LiquidTechnologies.Runtime.Net20
{
    public class XmlSerializationContext
    {
        public static XmlSerializationContext Default { get; } = new XmlSerializationContext();

        public bool IgnoreInvalidCollectionCounts { get; set; }
        public bool IgnoreMissingChoice { get; set; }
        public bool IgnoreMissingMandatoryElements { get; set; }
        public bool IgnoreUnknownAttributes { get; set; }
        public bool IgnoreNamespaces { get; set; }
    }

    /// <summary>
    /// Lectura comun de los FromXml de las clases generadas (DocumentoDTE, DocumentoBoleta)
    /// </summary>
    internal static class LectorXml
    {
        public static void Leer(string xml, string raiz)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            if (doc.DocumentElement.LocalName != raiz)
            {
                throw new Exception("Se esperaba el elemento '" + raiz + "' y se encontro '" + doc.DocumentElement.LocalName + "'.");
            }
        }
    }
}
