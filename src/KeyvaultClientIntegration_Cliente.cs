/*
 * Lazily builds one Keyvault API client from the Keyvault.Url and Keyvault.ApiKey application
 * settings and hands the same instance out on later reads.
 */
using System;
using System.Configuration;
using System.Net;

namespace SolveTor.ClientIntegration.KeyvaultIntegration
{
    public class KeyvaultClientIntegrationProvider : IKeyvaultClientIntegrationProvider
    {
        private GDE.Cloud.Keyvault.API.ClientIntegration.IClient _keyvaultClient = null;

        public GDE.Cloud.Keyvault.API.ClientIntegration.IClient KeyvaultClient
        {
            get
            {
                // If a setting is missing or empty, an exception is thrown before the field is
                // assigned, so every later read retries the configuration until both values exist.
                if (_keyvaultClient == null)
                {
                    var keyVaultUrl = System.Configuration.ConfigurationManager.AppSettings["Keyvault.Url"];
                    if (string.IsNullOrEmpty(keyVaultUrl))
                    {
                        throw new Exception("Configuration 'Keyvault.Url' was not found");

                    }

                    var keyVaultApikey = System.Configuration.ConfigurationManager.AppSettings["Keyvault.ApiKey"];
                    if (string.IsNullOrEmpty(keyVaultApikey))
                    {
                        throw new Exception("Configuration 'Keyvault.ApiKey' was not found");

                    }

                    // Sets TLS 1.2 on ServicePointManager, which changes the protocol for the
                    // whole application domain, not just this client, before the client is
                    // created.
                    ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                    _keyvaultClient = new GDE.Cloud.Keyvault.API.ClientIntegration.Client(keyVaultUrl, keyVaultApikey);
                }
                return _keyvaultClient;
            }
        }
    }


}
