/*
 * Plain data carriers for the document client: summary rows for issued documents and their
 * assignments, a request for generating an assignment record, a folio range with a string key, and
 * a result wrapper whose Tipo string tells which kind of document it holds. Apart from the list
 * set up in ResumenDTE's constructor, the range formatter and the two wrapper constructors, the
 * types carry no logic. Values are stored as given, and nothing is parsed or checked.
 */
using System;
using System.Collections.Generic;

using DocumentoDTE.SiiDte;
using DocumentoDTE.SiiDte.Constantes;

namespace DTEBoxCliente
{
    /// <summary>
    /// One summary row per document. Amounts such as MntTotal, IVA, MntNeto and MntExe, and the
    /// status flags, are held as strings, so callers must parse them themselves. FchEmis and
    /// TimeStamp always hold a value, while FchVenc and FchRecepSII may be null.
    /// </summary>
    public class ResumenDTE
    {
        public long DocID { get; set; }
        public GrupoBusqueda Grupo { get; set; }
        public string Seguimiento { get; set; }
        public string TipoDTE { get; set; }
        public long Folio { get; set; }
        public DateTime FchEmis { get; set; }
        public DateTime? FchVenc { get; set; }
        public string RUTEmisor { get; set; }
        public string RznSoc { get; set; }
        public string Sucursal { get; set; }
        public string RUTRecep { get; set; }
        public string RznSocRecep { get; set; }
        public string MntTotal { get; set; }
        public string IVA { get; set; }
        public string MntNeto { get; set; }
        public string NmbItem { get; set; }
        public string CmnaOrigen { get; set; }
        public string CiudadRecep { get; set; }
        public string CmnaRecep { get; set; }
        public string Estructura { get; set; }
        public string Firma { get; set; }
        public string AutorizadoSII { get; set; }
        public string Distribuido { get; set; }
        public string Recibido { get; set; }
        public string Aprobado { get; set; }
        public DateTime TimeStamp { get; set; }
        public string Cesion { get; set; }
        public string Anulado { get; set; }
        public string Eliminado { get; set; }
        public string Indexado { get; set; }
        public string IdAdicEmisor { get; set; }
        public string CdgIntRecep { get; set; }
        public string CorreoRecep { get; set; }
        /// <summary>
        /// A public field rather than a property; the constructor sets it to an empty list so
        /// callers can add to it without a null check, though it can still be reassigned to null.
        /// </summary>
        public List<string> ListaFoliosReferencia;
        public string DscItem { get; set; }
        public string MntExe { get; set; }
        public DateTime? FchRecepSII { get; set; }
        public string AnuladoContable { get; set; }
        public string DownloadCustomerDocumentUrl { get; set; }
        public string ClaimAction { get; set; }
        public string Conciliado { get; set; }
        public string FchRespComercial { get; set; }

        public ResumenDTE() { ListaFoliosReferencia = new List<string>(); }
    }

    public class ResumenCesion
    {
        public string RUTVendedor { get; set; }
        public string EstadoCesion { get; set; }
        public string RUTDeudor { get; set; }
        public string MailDeudor { get; set; }
        public string TipoDocumento { get; set; }
        public string NombreDocumento { get; set; }
        public string Folio { get; set; }
        public DateTime FchEmisDTE { get; set; }
        public string MntTotal { get; set; }
        public string RUTCedente { get; set; }
        public string RazonSocialCedente { get; set; }
        public string MailCedente { get; set; }
        public string RUTCesionario { get; set; }
        public string RazonSocialCesionario { get; set; }
        public string MailCesionario { get; set; }
        public DateTime FchCesion { get; set; }
        public string MntCesion { get; set; }
        public DateTime FchVencimiento { get; set; }
    }

    /// <summary>
    /// Input for generating an assignment record; UltimoVencimiento and FactoringEnterpriseID are
    /// nullable so a caller can leave them unset, and AecPrevioEnBase64 is carried as text with no
    /// encoding or decoding here.
    /// </summary>
    public class GeneraAECRequest
    {
        public Ambiente Ambiente { get; set; }
        public string Rut { get; set; }
        public TipoDocumento Tipo { get; set; }
        public long Folio { get; set; }
        public string FactoringRut { get; set; }
        public string AecPrevioEnBase64 { get; set; }
        public DateTime? UltimoVencimiento { get; set; }
        public long? FactoringEnterpriseID { get; set; }
        public string DireccionCedente { get; set; }
        public string EmailCedente { get; set; }
    }

    public class RangoAnulado
    {
        public int TipoDocumento { get; set; }
        public int FolioInicial { get; set; }
        public int FolioFinal { get; set; }

        /// <summary>
        /// Joins the caller's index and the three range values with hyphens, e.g. index 3,
        /// TipoDocumento 33, FolioInicial 10 and FolioFinal 20 give "3-33-10-20"; the range itself
        /// is not checked, so FolioInicial may exceed FolioFinal.
        /// </summary>
        public string GetString(int index)
        {
            return string.Format("{0}-{1}-{2}-{3}", index, this.TipoDocumento, FolioInicial, FolioFinal);
        }
    }

    public class ResultadoDocumentoBase
    {
        public string Tipo { get; set; }

        /// <summary>
        /// Each subclass constructor writes one of these two values into Tipo, so a reader can test
        /// Tipo to know which Documento type the subclass carries.
        /// </summary>
        public static string TIPO_BOLETA = "BOLETA";
        public static string TIPO_DTE = "DTE";
    }

    public class ResultadoDocumentoBaseDte : ResultadoDocumentoBase
    {
        public DocumentoDTE.SiiDte.DTE Documento { get; set; }

        public ResultadoDocumentoBaseDte(DocumentoDTE.SiiDte.DTE doc)
        {
            this.Documento = doc;
            this.Tipo = ResultadoDocumentoBase.TIPO_DTE;
        }
    }

    public class ResultadoDocumentoBaseBoleta : ResultadoDocumentoBase
    {
        public DocumentoBoleta.SiiDte.BOLETADefType Documento { get; set; }

        public ResultadoDocumentoBaseBoleta(DocumentoBoleta.SiiDte.BOLETADefType doc)
        {
            this.Documento = doc;
            this.Tipo = ResultadoDocumentoBase.TIPO_BOLETA;
        }
    }
}
