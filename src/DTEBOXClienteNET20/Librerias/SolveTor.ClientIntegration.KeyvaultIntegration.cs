using GDE.Cloud.Keyvault.API.ClientIntegration;

namespace SolveTor.ClientIntegration.KeyvaultIntegration
{
	/// <summary>
	/// Provee de un cliente keyvault
	/// </summary>
	public interface IKeyvaultClientIntegrationProvider
	{
		/// <summary>
		/// Only a getter is declared, so callers cannot replace the client through this interface.
		/// </summary>
		IClient KeyvaultClient { get; }
	}

}
