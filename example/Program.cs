using System;
using System.IO;
using DTEBoxCliente;
using SolveTor.ClientIntegration.KeyvaultIntegration;

namespace DTEBoxCliente.Ejemplo
{
    public class Program
    {
        public static void Main(string[] args)
        {
            ResultadoBusquedaDocumentos busqueda = new ResultadoBusquedaDocumentos();
            busqueda.Xml = File.ReadAllText(args[0]);

            ResultadoDocumentos resultado = new ResultadoDocumentos(busqueda);
            if (resultado.ResultadoServicio.Estado == EstadoResultado.Error)
            {
                Console.WriteLine(resultado.ResultadoServicio.Descripcion);
            }
            foreach (ResumenDTE dte in resultado.ResumenDtes)
            {
                Console.WriteLine("{0} {1} {2:dd-MM-yyyy} {3} {4}", dte.TipoDTE, dte.Folio, dte.FchEmis, dte.RUTEmisor, dte.MntTotal);
            }

            var cliente = new KeyvaultClientIntegrationProvider().KeyvaultClient;
            Console.WriteLine("Cliente Keyvault obtenido desde App.config: " + cliente.GetType().FullName);
        }
    }
}
