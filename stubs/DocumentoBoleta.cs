// Stand-in for the DocumentoBoleta assembly (the SII's boleta classes generated with the Liquid Technologies runtime),
// which no registry serves: only the members that DTEBoxCliente calls.
using LiquidTechnologies.Runtime.Net20;

namespace DocumentoBoleta.SiiDte
{
    public class BOLETADefType
    {
        public Personalizados Personalizados { get; set; }

        public void FromXml(string xml, XmlSerializationContext context)
        {
            LectorXml.Leer(xml, "DTE");
        }
    }

    public class Personalizados
    {
        public void FromXml(string xml)
        {
            LectorXml.Leer(xml, "Personalizados");
        }
    }
}
