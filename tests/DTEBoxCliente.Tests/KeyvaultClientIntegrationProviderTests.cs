using System;
using System.Configuration;
using SolveTor.ClientIntegration.KeyvaultIntegration;
using Xunit;

namespace DTEBoxCliente.Tests
{
    public class KeyvaultClientIntegrationProviderTests
    {
        private static void Configurar(string url, string apiKey)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.AppSettings.Settings.Remove("Keyvault.Url");
            config.AppSettings.Settings.Remove("Keyvault.ApiKey");
            if (url != null) config.AppSettings.Settings.Add("Keyvault.Url", url);
            if (apiKey != null) config.AppSettings.Settings.Add("Keyvault.ApiKey", apiKey);
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        [Fact]
        public void ConUrlYApiKeyDaSiempreElMismoCliente()
        {
            Configurar("http://localhost:5000/", "clave-de-prueba");
            KeyvaultClientIntegrationProvider proveedor = new KeyvaultClientIntegrationProvider();

            var cliente = proveedor.KeyvaultClient;

            Assert.NotNull(cliente);
            Assert.Same(cliente, proveedor.KeyvaultClient);
        }

        [Fact]
        public void SinUnaConfiguracionLaNombraEnLaExcepcion()
        {
            Configurar(null, "clave-de-prueba");
            Exception sinUrl = Assert.Throws<Exception>(() => new KeyvaultClientIntegrationProvider().KeyvaultClient);
            Assert.Equal("Configuration 'Keyvault.Url' was not found", sinUrl.Message);

            Configurar("http://localhost:5000/", null);
            Exception sinApiKey = Assert.Throws<Exception>(() => new KeyvaultClientIntegrationProvider().KeyvaultClient);
            Assert.Equal("Configuration 'Keyvault.ApiKey' was not found", sinApiKey.Message);
        }
    }
}
