/*
 * Turns the XML answer of a cession search into an array of ResumenCesion summaries, one for each
 * document element. The parsing constructor copies paging and the status object from the search
 * result. It returns early with an empty array when that status is already Error. Parsing runs
 * under a temporary day-month-year culture on the current thread, which is restored in finally.
 * Missing text elements become empty strings and bad dates fall back to defaults, while any other
 * failure marks the shared status as Error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace DTEBoxCliente
{
    public class ResultadoCesion
    {
        public ResultadoServicio ResultadoServicio { get; set; }
        public ResumenCesion[] ResumenCesiones { get; set; }
        public string Xml { get; set; }
        public string TiempoBusqueda { get; set; }
        public int TotalDocumentos { get; set; }
        public int TotalPages { get; set; }

        public ResultadoCesion()
        {
            this.ResultadoServicio = new ResultadoServicio();
        }

        /// <summary>
        /// Stores the same ResultadoServicio object as resultados, so errors set later here also
        /// show through resultados. TotalPages is copied even when the search failed.
        /// </summary>
        public ResultadoCesion(ResultadoBusquedaCesion resultados)
        {
            this.TotalPages = resultados.TotalPages;
            this.ResultadoServicio = resultados.ResultadoServicio;
            // Assigned before any return, so this constructor never leaves the array null, even on
            // early return or a parse failure.
            this.ResumenCesiones = new ResumenCesion[0];
            if (this.ResultadoServicio.Estado == EstadoResultado.Error) return;

            this.Xml = resultados.Xml;

            // Clones the current culture and sets a day-month-year pattern with time, so
            // DateTime.Parse below reads 05-03-2021 10:00:00 as 5 March, not 3 May. Because the
            // culture is cloned, the caller's culture object is not altered.
            System.Globalization.CultureInfo cloneCultureInfo = (System.Globalization.CultureInfo)System.Globalization.CultureInfo.CurrentCulture.Clone();
            cloneCultureInfo.DateTimeFormat.ShortDatePattern = "dd-MM-yyyy HH:mm:ss";
            cloneCultureInfo.DateTimeFormat.LongTimePattern = "";
            // Saved so the finally block can put it back; the swap lasts only for this constructor
            // and only on this thread.
            System.Globalization.CultureInfo culturaOriginal = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = cloneCultureInfo;

            try
            {
                this.TiempoBusqueda = resultados.TiempoBusqueda;
                this.TotalDocumentos = resultados.TotalDocumentos;

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(resultados.Xml);

                // Matches document elements at any depth, in document order, and each one yields
                // one summary.
                XmlNodeList xmlChildren = doc.GetElementsByTagName("document");

                List<ResumenCesion> lista = new List<ResumenCesion>();

                foreach (XmlNode child in xmlChildren)
                {
                    ResumenCesion resumen = new ResumenCesion();
                    // Emission date: a missing element throws inside the try and keeps
                    // DateTime.Now. Empty text gives DateTime.MinValue.AddYears(1900), which is 1
                    // January 1901, and unparseable text keeps DateTime.Now.
                    DateTime FCH_EMIS_DTE = DateTime.Now;
                    try
                    {
                        FCH_EMIS_DTE = string.IsNullOrEmpty(child.SelectSingleNode("FCH_EMIS_DTE").InnerText) ? DateTime.MinValue.AddYears(1900) : DateTime.Parse(child.SelectSingleNode("FCH_EMIS_DTE").InnerText);
                    }
                    catch
                    {

                    }
                    // Due date: a missing element, empty text or unparseable text all leave
                    // DateTime.Now.
                    DateTime FCH_VENCIMIENTO = DateTime.Now;
                    try
                    {
                        FCH_VENCIMIENTO = string.IsNullOrEmpty(child.SelectSingleNode("FCH_VENCIMIENTO").InnerText) ? DateTime.Now : DateTime.Parse(child.SelectSingleNode("FCH_VENCIMIENTO").InnerText);
                    }
                    catch
                    {

                    }

                    // Cession date follows the due-date rule: missing, empty or unparseable gives
                    // DateTime.Now.
                    DateTime FCH_CESION = DateTime.Now;
                    try
                    {
                        FCH_CESION = string.IsNullOrEmpty(child.SelectSingleNode("FCH_CESION").InnerText) ? DateTime.Now : DateTime.Parse(child.SelectSingleNode("FCH_CESION").InnerText);
                    }
                    catch
                    {

                    }
                    // A missing element gives an empty string instead of null for each of these
                    // text fields.
                    resumen.RUTVendedor = child.SelectSingleNode("VENDEDOR") != null ? child.SelectSingleNode("VENDEDOR").InnerText : "";
                    resumen.EstadoCesion = child.SelectSingleNode("ESTADO_CESION") != null ? child.SelectSingleNode("ESTADO_CESION").InnerText : "";
                    resumen.RUTDeudor = child.SelectSingleNode("DEUDOR") != null ? child.SelectSingleNode("DEUDOR").InnerText : "";
                    resumen.MailDeudor = child.SelectSingleNode("MAIL_DEUDOR") != null ? child.SelectSingleNode("MAIL_DEUDOR").InnerText : "";
                    resumen.TipoDocumento = child.SelectSingleNode("TIPO_DOC") != null ? child.SelectSingleNode("TIPO_DOC").InnerText : "";
                    resumen.NombreDocumento = child.SelectSingleNode("NOMBRE_DOC") != null ? child.SelectSingleNode("NOMBRE_DOC").InnerText : "";
                    resumen.Folio = child.SelectSingleNode("FOLIO_DOC") != null ? child.SelectSingleNode("FOLIO_DOC").InnerText : "";
                    resumen.MntTotal = child.SelectSingleNode("MNT_TOTAL") != null ? child.SelectSingleNode("MNT_TOTAL").InnerText : "";
                    resumen.RUTCedente = child.SelectSingleNode("CEDENTE") != null ? child.SelectSingleNode("CEDENTE").InnerText : "";
                    resumen.RazonSocialCedente= child.SelectSingleNode("RZ_CEDENTE") != null ? child.SelectSingleNode("RZ_CEDENTE").InnerText : "";
                    resumen.MailCedente = child.SelectSingleNode("MAIL_CEDENTE") != null ? child.SelectSingleNode("MAIL_CEDENTE").InnerText : "";
                    resumen.RUTCesionario = child.SelectSingleNode("CESIONARIO") != null ? child.SelectSingleNode("CESIONARIO").InnerText : "";
                    resumen.RazonSocialCesionario = child.SelectSingleNode("RZ_CESIONARIO") != null ? child.SelectSingleNode("RZ_CESIONARIO").InnerText : "";
                    resumen.MailCesionario = child.SelectSingleNode("MAIL_CESIONARIO") != null ? child.SelectSingleNode("MAIL_CESIONARIO").InnerText : "";
                    resumen.MntCesion = child.SelectSingleNode("MNT_CESION") != null ? child.SelectSingleNode("MNT_CESION").InnerText : "";
                    resumen.FchEmisDTE = FCH_EMIS_DTE;
                    resumen.FchVencimiento = FCH_VENCIMIENTO;
                    resumen.FchCesion = FCH_CESION;
            
                    lista.Add(resumen);
                }

                // Reached only when every document converted; otherwise the empty array assigned
                // at the start stays.
                this.ResumenCesiones = lista.ToArray();

            }
            catch (Exception ex)
            {
                // Because the status object is shared with resultados, this also turns the search
                // result to Error. Xml, TiempoBusqueda and TotalDocumentos keep whatever was set
                // before the failure.
                this.ResultadoServicio.Estado = EstadoResultado.Error;
                this.ResultadoServicio.Descripcion = "Error creando los DTE desde el xml. Para más información vea el error interno.";
                this.ResultadoServicio.ErrorInterno = ex;
            }
            finally
            {
                // Runs on success and failure alike, so the thread never keeps the temporary date
                // culture.
                System.Threading.Thread.CurrentThread.CurrentCulture = culturaOriginal;
            }
        }
    }
}
