// Stand-in for GDE's Keyvault client (GDE.Cloud.Keyvault.API.ClientIntegration), which no registry serves and whose
// server can't be had here: it keeps the url and the key that it is given and reaches no server.
namespace GDE.Cloud.Keyvault.API.ClientIntegration
{
    public interface IClient
    {
    }

    public class Client : IClient
    {
        private readonly string url;
        private readonly string apiKey;

        public Client(string url, string apiKey)
        {
            this.url = url;
            this.apiKey = apiKey;
        }
    }
}
