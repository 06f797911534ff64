// Stand-in for the DocumentoDTE assembly (the SII's DTE classes generated with the Liquid Technologies runtime),
// which no registry serves: only the members that DTEBoxCliente calls.
using LiquidTechnologies.Runtime.Net20;

namespace DocumentoDTE.SiiDte
{
    public class DTE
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

namespace DocumentoDTE.SiiDte.Constantes
{
    internal class Constantes
    {
    }
}
