/*
 * Converts the XML answer of a document search into an array of ResumenDTE summaries, one for each
 * document element. The parsing constructor copies paging and the status object from the search
 * result and returns an empty array when that status is already Error. Otherwise it parses under a
 * temporary day-month-year culture that is restored in finally. Optional text elements become
 * empty strings and each date field has its own fallback. A missing TipoDTE or Folio, a
 * non-numeric Folio or a bad TimeStamp aborts the whole conversion. Reference folios come from
 * every child element whose name starts with folioref.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace DTEBoxCliente
{
    public class ResultadoDocumentos
    {
        public ResultadoServicio ResultadoServicio { get; set; }
        public ResumenDTE[] ResumenDtes { get; set; }
        public string Xml { get; set; }
        public string TiempoBusqueda { get; set; }
        public int TotalDocumentos { get; set; }
        public int TotalPages { get; set; }

        public ResultadoDocumentos()
        {
            this.ResultadoServicio = new ResultadoServicio();
        }

        public ResultadoDocumentos(ResultadoBusquedaDocumentos resultados)
        {
            // Shares the ResultadoServicio object with resultados, so an error set in the catch
            // below shows through both. TotalPages is copied even for a failed search.
            this.TotalPages = resultados.TotalPages;
            this.ResultadoServicio = resultados.ResultadoServicio;
            // Assigned before any return, so this constructor always leaves a non-null array,
            // which is empty on error.
            this.ResumenDtes = new ResumenDTE[0];
            if (this.ResultadoServicio.Estado == EstadoResultado.Error) return;

            this.Xml = resultados.Xml;

            // The day-month-year pattern with time makes DateTime.Parse read 05-03-2021 08:30:00
            // as 5 March. The culture is a clone, so the original object is not changed.
            System.Globalization.CultureInfo cloneCultureInfo = (System.Globalization.CultureInfo)System.Globalization.CultureInfo.CurrentCulture.Clone();
            cloneCultureInfo.DateTimeFormat.ShortDatePattern = "dd-MM-yyyy HH:mm:ss";
            cloneCultureInfo.DateTimeFormat.LongTimePattern = "";
            // Kept so the finally block restores the thread culture even when parsing throws.
            System.Globalization.CultureInfo culturaOriginal = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = cloneCultureInfo;

            try
            {
                this.TiempoBusqueda = resultados.TiempoBusqueda;
                this.TotalDocumentos = resultados.TotalDocumentos;

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(resultados.Xml);

                // Matches document elements at any depth, in document order.
                XmlNodeList xmlChildren = doc.GetElementsByTagName("document");

                List<ResumenDTE> lista = new List<ResumenDTE>();

                foreach(XmlNode child in xmlChildren)
                {
                    ResumenDTE resumen = new ResumenDTE();

                    // Both reads throw when the element is absent; the outer catch then turns the
                    // whole result into an error with no summaries.
                    string sTipo = child.SelectSingleNode("TipoDTE").InnerText;
                    //PAra que el folio sea de tipo long no se puede anteponer cero como en el XML
                    string sFolio = child.SelectSingleNode("Folio").InnerText;
                    // Emission date: a missing element, empty text or unparseable text all leave
                    // DateTime.Now.
                    DateTime FchEmis = DateTime.Now;
                    try
                    {
                        FchEmis = string.IsNullOrEmpty(child.SelectSingleNode("FchEmis").InnerText)?DateTime.Now:DateTime.Parse(child.SelectSingleNode("FchEmis").InnerText);
                    }
                    catch
                    {

                    }
                    

                    // Due date stays null when the element is absent or its text cannot be parsed.
                    DateTime? FchVenc = null;
                    try
                    {
                        FchVenc = child.SelectSingleNode("FchVenc") != null ? DateTime.Parse(child.SelectSingleNode("FchVenc").InnerText) : (DateTime?)null;
                    }
                    catch
                    {

                    }

                    // Receipt date stays null when the element is absent or its text cannot be
                    // parsed.
                    DateTime? FchRecepSII = null;
                    try
                    {
                        FchRecepSII = child.SelectSingleNode("FchRecepSII") != null ? DateTime.Parse(child.SelectSingleNode("FchRecepSII").InnerText) : (DateTime?)null;
                        // DateTime.MinValue.AddYears(2000) is 1 January 2001, so any earlier date
                        // counts as no receipt; for example, 01-01-1900 00:00:00 becomes null. A
                        // null value compares false and stays null.
                        if (FchRecepSII < DateTime.MinValue.AddYears(2000))
                        {
                            FchRecepSII = null;
                        }
                    }
                    catch
                    {

                    }


                    // Plain text fields: a missing element yields an empty string rather than
                    // null.
                    resumen.RUTEmisor = child.SelectSingleNode("RUTEmisor") != null ? child.SelectSingleNode("RUTEmisor").InnerText : "";
                    resumen.TipoDTE = child.SelectSingleNode("TipoDTE") != null ? child.SelectSingleNode("TipoDTE").InnerText : "";
                    resumen.IdAdicEmisor = child.SelectSingleNode("IdAdicEmisor") != null ? child.SelectSingleNode("IdAdicEmisor").InnerText : "";
                    resumen.Sucursal = child.SelectSingleNode("Sucursal") != null ? child.SelectSingleNode("Sucursal").InnerText : "";
                    resumen.RUTRecep = child.SelectSingleNode("RUTRecep") != null ? child.SelectSingleNode("RUTRecep").InnerText : "";
                    resumen.RznSocRecep = child.SelectSingleNode("RznSocRecep") != null ? child.SelectSingleNode("RznSocRecep").InnerText : "";
                    resumen.CdgIntRecep = child.SelectSingleNode("CdgIntRecep") != null ? child.SelectSingleNode("CdgIntRecep").InnerText : "";
                    resumen.CorreoRecep = child.SelectSingleNode("CorreoRecep") != null ? child.SelectSingleNode("CorreoRecep").InnerText : "";
                    resumen.MntTotal = child.SelectSingleNode("MntTotal") != null ? child.SelectSingleNode("MntTotal").InnerText : "";
                    resumen.NmbItem = child.SelectSingleNode("NmbItem") != null ? child.SelectSingleNode("NmbItem").InnerText : "";
                    resumen.DscItem = child.SelectSingleNode("DscItem") != null ? child.SelectSingleNode("DscItem").InnerText : "";
                    resumen.RznSoc = child.SelectSingleNode("RznSoc") != null ? child.SelectSingleNode("RznSoc").InnerText : "";
                    resumen.MntNeto = child.SelectSingleNode("MntNeto") != null ? child.SelectSingleNode("MntNeto").InnerText : "";
                    resumen.MntExe = child.SelectSingleNode("MntExe") != null ? child.SelectSingleNode("MntExe").InnerText : "";
                    resumen.IVA = child.SelectSingleNode("IVA") != null ? child.SelectSingleNode("IVA").InnerText : "";
                    resumen.Seguimiento = child.SelectSingleNode("Seguimiento") != null ? child.SelectSingleNode("Seguimiento").InnerText : "";
                    // The text is parsed as a long, so 000123 becomes 123. Non-numeric text throws
                    // outside any inner try and fails the whole result.
                    resumen.Folio = child.SelectSingleNode("Folio") != null ? long.Parse(child.SelectSingleNode("Folio").InnerText) : 0;
                    resumen.CmnaOrigen = child.SelectSingleNode("CmnaOrigen") != null ? child.SelectSingleNode("CmnaOrigen").InnerText : "";
                    resumen.CiudadRecep = child.SelectSingleNode("CiudadRecep") != null ? child.SelectSingleNode("CiudadRecep").InnerText : "";
                    resumen.CmnaRecep = child.SelectSingleNode("CmnaRecep") != null ? child.SelectSingleNode("CmnaRecep").InnerText : "";
                    resumen.Estructura = child.SelectSingleNode("Estructura") != null ? child.SelectSingleNode("Estructura").InnerText : "";
                    resumen.Firma = child.SelectSingleNode("Firma") != null ? child.SelectSingleNode("Firma").InnerText : "";
                    resumen.AutorizadoSII = child.SelectSingleNode("AutorizadoSII") != null ? child.SelectSingleNode("AutorizadoSII").InnerText : "";
                    resumen.Distribuido = child.SelectSingleNode("Distribuido") != null ? child.SelectSingleNode("Distribuido").InnerText : "";
                    resumen.Recibido = child.SelectSingleNode("Recibido") != null ? child.SelectSingleNode("Recibido").InnerText : "";
                    resumen.Aprobado = child.SelectSingleNode("Aprobado") != null ? child.SelectSingleNode("Aprobado").InnerText : "";
                    // Falls back to DateTime.Now only when the element is absent. Text that is
                    // present but unparseable is not caught here and fails the whole result.
                    resumen.TimeStamp = child.SelectSingleNode("TimeStamp") != null ? DateTime.Parse(child.SelectSingleNode("TimeStamp").InnerText) : DateTime.Now;
                    resumen.Cesion = child.SelectSingleNode("Cesion") != null ? child.SelectSingleNode("Cesion").InnerText : "";
                    resumen.Anulado = child.SelectSingleNode("Anulado") != null ? child.SelectSingleNode("Anulado").InnerText : "";
                    resumen.Eliminado = child.SelectSingleNode("Eliminado") != null ? child.SelectSingleNode("Eliminado").InnerText : "";
                    resumen.Indexado = child.SelectSingleNode("Indexado") != null ? child.SelectSingleNode("Indexado").InnerText : "";
                    resumen.FchEmis = FchEmis;
                    resumen.FchVenc = FchVenc;
                    resumen.FchRecepSII = FchRecepSII;
                    resumen.AnuladoContable = child.SelectSingleNode("AnuladoContable") != null ? child.SelectSingleNode("AnuladoContable").InnerText : "";
                    resumen.DownloadCustomerDocumentUrl = child.SelectSingleNode("DownloadCustomerDocumentUrl") != null ? child.SelectSingleNode("DownloadCustomerDocumentUrl").InnerText : "";
                    resumen.ClaimAction = child.SelectSingleNode("ClaimAction") != null ? child.SelectSingleNode("ClaimAction").InnerText : "";
                    resumen.Conciliado = child.SelectSingleNode("Conciliado") != null ? child.SelectSingleNode("Conciliado").InnerText : "";
                    resumen.FchRespComercial = child.SelectSingleNode("FchRespComercial") != null ? child.SelectSingleNode("FchRespComercial").InnerText : "";
                    // Every direct child whose local name starts with folioref in any letter case,
                    // such as FolioRef1 or FOLIOREF2, adds its text to the reference list in
                    // document order.
                    foreach (XmlNode item in child.ChildNodes)
                    {
                        if (item.LocalName.ToLowerInvariant().StartsWith("folioref"))
                        {
                            resumen.ListaFoliosReferencia.Add(item.InnerText);
                        }
                    }


                    

                    lista.Add(resumen);
                }

                // Reached only when every document converted; a throw anywhere in the loop leaves
                // the empty array from the start.
                this.ResumenDtes = lista.ToArray();

            }
            catch (Exception ex)
            {
                // Records the failure on the shared status object, so resultados reports Error
                // too. Xml, TiempoBusqueda and TotalDocumentos keep the values set before the
                // failure.
                this.ResultadoServicio.Estado = EstadoResultado.Error;
                this.ResultadoServicio.Descripcion = "Error creando los DTE desde el xml. Para más información vea el error interno.";
                this.ResultadoServicio.ErrorInterno = ex;
            }
            finally
            {
                // Restores the caller's culture whether parsing succeeded or failed.
                System.Threading.Thread.CurrentThread.CurrentCulture = culturaOriginal;
            }
        }



    }
}
