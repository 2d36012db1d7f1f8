/*
 * Fills the document-issuing form when it opens and then starts issuing the chosen external
 * document on its own. On Load, rodzajWydruku picks a header query and a positions query for the
 * record in id. Both run over polacz, and their results are bound to dgvNaglowek and dgvPozycje.
 * The "sqlProgram" application setting can clear these queries or swap them for a NIP lookup by
 * company. On Shown, which fires after Load has bound the grids, rodzajDokumentuZewnetrznego picks
 * the click handler to invoke when programWspolpraca is set to Subiekt GT.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using System.Xml.Serialization;

using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using System.Drawing.Printing;
using System.Security.Cryptography;


using System.ServiceModel;

using System.Runtime.Serialization.Json;

using DevComponents.DotNetBar.Schedule;
using DevComponents.DotNetBar;





using System.Net.Mail;
using System.Windows.Forms.VisualStyles;

using Application = System.Windows.Forms.Application;
using Color = System.Drawing.Color;
using Path = System.IO.Path;
using Size = System.Drawing.Size;
using Point = System.Drawing.Point;
using Control = System.Windows.Forms.Control;
using ContextMenu = System.Windows.Forms.ContextMenu;
using TextBox = System.Windows.Forms.TextBox;
using MessageBox = System.Windows.Forms.MessageBox;
using Button = System.Windows.Forms.Button;
using ComboBox = System.Windows.Forms.ComboBox;
using GroupBox = System.Windows.Forms.GroupBox;
using Label = System.Windows.Forms.Label;
using DataGridView = System.Windows.Forms.DataGridView;
using Form = System.Windows.Forms.Form;

namespace Program
{
    public partial class WystawianieDokumentow: Form
    {
        /// <summary>
        /// Builds both query strings first and runs them only at the end, so every branch just
        /// assigns zapytanie, zapytanieStawki and firma. When rodzajWydruku matches no branch, both
        /// queries stay empty and nothing is bound.
        /// </summary>
        private void WystawianieDokumentow_Load(object sender, EventArgs e)
        {
            // Only the label wording changes here; the queries below do not depend on this flag.
            if (Properties.Settings.Default.programWspolpracaNavireo)
            {
                label39.Text = label39.Text.Replace("SubiektGT", "Navireo");
            }

            // The title shows the print kind, external document type, cooperation mode and id, for
            // example "Wystaw: - Rezerwacja/FV GT 15".
            this.Text = "Wystaw: - "+rodzajWydruku+"/"+ rodzajDokumentuZewnetrznego + " "+ wspolpraca +" " +id;

            string zapytanie = "";
            string zapytanieStawki = "";
            // Stays empty unless the WF-MAG branch sets it; it is sent as @firma to both queries
            // either way.
            string firma = "";

            // Reservations and rental contracts share one header query and set no positions query,
            // so zapytanieStawki stays empty for them.
            if (rodzajWydruku == "Rezerwacja" || rodzajWydruku == "Umowa najmu")
            {
                // rez_limitSuma is the limit times the days, for example 200 × 3 = 600. The street
                // joins the house and flat numbers, adding "/3" only when the flat number is
                // non-empty. Because adr__Ewid is an inner join requiring a type-1 address and an
                // unblocked contractor, a reservation whose payer fails these conditions returns
                // no header row.
                zapytanie = " select *,rez_limit *rez_dni rez_limitSuma,adr_kod+' '+adr_Miejscowosc Miasto,adr_Ulica +' '+ adr_NrDomu + case when adr_NrLokalu <>'' then '/'+adr_NrLokalu else '' end Ulica from zenvodor_wyp__rezerwacje  left join zenvodor_wyp_pojazdy on rez_pojazd=poj_id left join kh__Kontrahent on kh_Id=rez_platnikid inner join adr__Ewid on adr_IdObiektu=kh_id and kh_zablokowany<>1 and adr_TypAdresu=1 and kh_symbol not like '********************' left join zenvodor_wyp_umowy on umo_idRez=rez_id  where rez_nr=@id";
                // The setting is read again for each check. The NEXO value blanks the query, and
                // the WF-MAG value replaces it with a NIP lookup keyed by @firma.
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt NEXO lub Rewizor NEXO")
                {
                    zapytanie = "";
                }
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "WF-MAG")
                {
                    zapytanie = "SELECT [NIP]  FROM FIRMA where [ID_FIRMY]=@firma";
                    firma = AppSettingManager.GetApplicationSettingActual("WfMagFirma");
                }
            }
            else if (rodzajWydruku == "Zlecenie serwisowe - serwis" || rodzajWydruku == "Zlecenie serwisowe - klient" || rodzajWydruku == "Zlecenie serwisowe - zadatek")
            {
                // Service orders take one header row from the derived table "zlecenia". Klient
                // adds the external document number on a second line only when zl_doknrpelny is
                // non-empty. Razem Netto sums goods and services, for example 100 + 50 = 150. The
                // inner joins to the status and type dictionaries drop orders with no matching
                // entry.
                zapytanie = " select zl_id,zlecs_symbol ST,zlecr_symbol T,zl_nrpelny Numer,zl_dataOtwarcia [Data otwarcia], zl_dataZamkniecia [Data zamknięcia],Klient,Pojazd,zl_wartoscUslugiN [Usługi Netto],zl_wartoscUslugiB [Usługi Brutto],zl_wartoscTowaryN [Towary Netto],zl_wartoscTowaryB [Towary Brutto],zl_wartoscTowaryN+zl_wartoscUslugiN [Razem Netto],zl_wartoscTowaryB+zl_wartoscUslugiB [Razem Brutto],zl_wartoscKosztN Koszt,* from(select "+
                    " adr_Nazwa + case when zl_doknrpelny='' then '' else +" +
                    " CHAR(13) + CHAR(10)+ zl_doknrpelny end Klient   " +
                    ",poj_nrrej + CHAR(13) + CHAR(10)+ poj_marka+' '+poj_model Pojazd" +
                    ",adr_NazwaPelna+ CHAR(13)+CHAR(10) +adr_kod+' '+adr_Miejscowosc+ ', ' +adr_Ulica +' '+ adr_NrDomu + case when adr_NrLokalu <>'' then '/'+adr_NrLokalu else '' end + CHAR(13)+CHAR(10) +adr_Telefon as [Nazwa Pełna]" +
                    ",adr_kod+' '+adr_Miejscowosc Miejscowosc,adr_Ulica +' '+ adr_NrDomu + case when adr_NrLokalu <>'' then '/'+adr_NrLokalu else '' end Ulica" +
                    ",*from zenvodor_wyp_SerZlecenia " +
                    "inner join  kh__kontrahent on kh_Id=zl_khid inner join adr__Ewid on adr_IdObiektu=kh_id " +
                    " left join zenvodor_wyp_pojazdy on zl_pojid = poj_id inner join zenvodor_wyp__sl_zlecStatus s on zl_status=s.zlecs_id inner join zenvodor_wyp__sl_zlecRodzaj r on zl_rodzaj=r.zlecr_id where adr_TypAdresu=1) as zlecenia " +
                    " where zl_id=@id";
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt NEXO lub Rewizor NEXO")
                {
                    zapytanie = "";
                }
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "WF-MAG")
                {
                    zapytanie = "SELECT [NIP]  FROM FIRMA where [ID_FIRMY]=@firma";
                    firma = AppSettingManager.GetApplicationSettingActual("WfMagFirma");
                }


                // Positions of kind 'J' are one-off services: their id, name and description come
                // from the position itself, and the symbol is the fixed text "Usługa jednorazowa".
                // Other positions take these values from tw__Towar through the left join. Rows are
                // sorted by zlp_lp, then by kind.
                zapytanieStawki = " select zlp_id,zlp_zlid,case when zlp_rodzaj='J' then zlp_twid else tw_Id end tw_id,zlp_rodzaj,case when zlp_rodzaj='J' then 'Usługa jednorazowa' else tw_Symbol end tw_Symbol" +
                    ",case when zlp_rodzaj='J' then zlp_nazwa else tw_Nazwa end tw_Nazwa,zlp_ilosc,"+
                    "zlp_cenaNetto,zlp_vat,zlp_cenaBrutto,zlp_rabat,zlp_cenaNettoPo,zlp_cenaBruttoPo,zlp_mechanik,zlp_opisNasz,zlp_opisUkryty" +
                    ",case when zlp_rodzaj='J' then zlp_opis else tw_Opis end tw_Opis,zlp_wartoscNetto,zlp_wartoscBrutto,zlp_kosztNetto,zlp_vatid,zlp_vat " +
                    " from zenvodor_wyp_SerZleceniaPozycje left join tw__Towar on tw_Id=zlp_twid" +
                    " where zlp_zlid=@id order by zlp_lp, zlp_rodzaj ";
                // For RWnMat the columns are the same, but they are read from the material
                // positions table.
                if (rodzajDokumentuZewnetrznego == "RWnMat")
                {
                    zapytanieStawki = " select zlp_id,zlp_zlid,case when zlp_rodzaj='J' then zlp_twid else tw_Id end tw_id,zlp_rodzaj,case when zlp_rodzaj='J' then 'Usługa jednorazowa' else tw_Symbol end tw_Symbol" +
                        ",case when zlp_rodzaj='J' then zlp_nazwa else tw_Nazwa end tw_Nazwa,zlp_ilosc," +
                        "zlp_cenaNetto,zlp_vat,zlp_cenaBrutto,zlp_rabat,zlp_cenaNettoPo,zlp_cenaBruttoPo,zlp_mechanik,zlp_opisNasz,zlp_opisUkryty" +
                        ",case when zlp_rodzaj='J' then zlp_opis else tw_Opis end tw_Opis,zlp_wartoscNetto,zlp_wartoscBrutto,zlp_kosztNetto,zlp_vatid,zlp_vat " +
                        " from zenvodor_wyp_SerZleceniaPozycjeMaterial left join tw__Towar on tw_Id=zlp_twid" +
                        " where zlp_zlid=@id order by zlp_lp, zlp_rodzaj ";
                }
                // These checks come after the RWnMat choice, so the NEXO and WF-MAG settings
                // override it.
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt NEXO lub Rewizor NEXO")
                {
                    zapytanieStawki = "";
                }
                // With WF-MAG, the positions grid gets the same NIP lookup as the header.
                if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "WF-MAG")
                {
                    zapytanieStawki = "SELECT [NIP]  FROM FIRMA where [ID_FIRMY]=@firma";
                    firma = AppSettingManager.GetApplicationSettingActual("WfMagFirma");
                }
            }
            else if (rodzajWydruku == "Zlecenie produkcyjne - RW")
            {
                // Here @id is a position id, not an order id; the subquery maps it to its parent
                // order, so the header matches the service-order layout.
                zapytanie = " select zl_id,zlecs_symbol ST,zlecr_symbol T,zl_nrpelny Numer,zl_dataOtwarcia [Data otwarcia], zl_dataZamkniecia [Data zamknięcia],Klient,Pojazd,zl_wartoscUslugiN [Usługi Netto],zl_wartoscUslugiB [Usługi Brutto],zl_wartoscTowaryN [Towary Netto],zl_wartoscTowaryB [Towary Brutto],zl_wartoscTowaryN+zl_wartoscUslugiN [Razem Netto],zl_wartoscTowaryB+zl_wartoscUslugiB [Razem Brutto],zl_wartoscKosztN Koszt,* from(select  adr_Nazwa + case when zl_doknrpelny='' then '' else +" +
                    " CHAR(13) + CHAR(10)+ zl_doknrpelny end Klient   " +
                    ",poj_nrrej + CHAR(13) + CHAR(10)+ poj_marka+' '+poj_model Pojazd" +
                    ",adr_NazwaPelna+ CHAR(13)+CHAR(10) +adr_kod+' '+adr_Miejscowosc+ ', ' +adr_Ulica +' '+ adr_NrDomu + case when adr_NrLokalu <>'' then '/'+adr_NrLokalu else '' end + CHAR(13)+CHAR(10) +adr_Telefon as [Nazwa Pełna]" +
                    ",adr_kod+' '+adr_Miejscowosc Miejscowosc,adr_Ulica +' '+ adr_NrDomu + case when adr_NrLokalu <>'' then '/'+adr_NrLokalu else '' end Ulica" +
                    ",*from zenvodor_wyp_SerZlecenia " +
                    "inner join  kh__kontrahent on kh_Id=zl_khid inner join adr__Ewid on adr_IdObiektu=kh_id " +
                    " left join zenvodor_wyp_pojazdy on zl_pojid = poj_id inner join zenvodor_wyp__sl_zlecStatus s on zl_status=s.zlecs_id inner join zenvodor_wyp__sl_zlecRodzaj r on zl_rodzaj=r.zlecr_id where adr_TypAdresu=1) as zlecenia " +
                    " where zl_id=(select zlp_zlid from zenvodor_wyp_SerZleceniaPozycje where zlp_id=@id)";

                // Lists the materials whose zlp_materialDlaZlpId points at position @id, and
                // labels each with the parent position. str(qty,8,3) with spaces removed turns 2.5
                // into "2.500", giving text such as "SYM \ Name ilość: 2.500 zlecenie: ZL/1".
                zapytanieStawki = " select m.zlp_twid tw_id, m.*, t.zlp_Symbol+' \\ '+ t.zlp_Nazwa+' ilość: '+ replace(str(t.zlp_ilosc,8,3),' ','')+' zlecenie: '+zl_nrpelny opis,t.zlp_materialMag mag  " +
                      "  from  zenvodor_wyp_SerZleceniaPozycjeMaterial m  inner join zenvodor_wyp_SerZleceniaPozycje t  on t.zlp_id=m.zlp_materialDlaZlpId inner join zenvodor_wyp_SerZlecenia on t.zlp_zlid=zl_id " +
                      "where t.zlp_id= @id order by m.zlp_lp ";
            }
            else if (rodzajWydruku == "Zlecenie produkcyjne - PW")
            {
                // The header query is the same as in the RW branch: it resolves the order through
                // the position id.
                zapytanie = " select zl_id,zlecs_symbol ST,zlecr_symbol T,zl_nrpelny Numer,zl_dataOtwarcia [Data otwarcia], zl_dataZamkniecia [Data zamknięcia],Klient,Pojazd,zl_wartoscUslugiN [Usługi Netto],zl_wartoscUslugiB [Usługi Brutto],zl_wartoscTowaryN [Towary Netto],zl_wartoscTowaryB [Towary Brutto],zl_wartoscTowaryN+zl_wartoscUslugiN [Razem Netto],zl_wartoscTowaryB+zl_wartoscUslugiB [Razem Brutto],zl_wartoscKosztN Koszt,* from(select  adr_Nazwa + case when zl_doknrpelny='' then '' else +" +
                    " CHAR(13) + CHAR(10)+ zl_doknrpelny end Klient   " +
                    ",poj_nrrej + CHAR(13) + CHAR(10)+ poj_marka+' '+poj_model Pojazd" +
                    ",adr_NazwaPelna+ CHAR(13)+CHAR(10) +adr_kod+' '+adr_Miejscowosc+ ', ' +adr_Ulica +' '+ adr_NrDomu + case when adr_NrLokalu <>'' then '/'+adr_NrLokalu else '' end + CHAR(13)+CHAR(10) +adr_Telefon as [Nazwa Pełna]" +
                    ",adr_kod+' '+adr_Miejscowosc Miejscowosc,adr_Ulica +' '+ adr_NrDomu + case when adr_NrLokalu <>'' then '/'+adr_NrLokalu else '' end Ulica" +
                    ",*from zenvodor_wyp_SerZlecenia " +
                    "inner join  kh__kontrahent on kh_Id=zl_khid inner join adr__Ewid on adr_IdObiektu=kh_id " +
                    " left join zenvodor_wyp_pojazdy on zl_pojid = poj_id inner join zenvodor_wyp__sl_zlecStatus s on zl_status=s.zlecs_id inner join zenvodor_wyp__sl_zlecRodzaj r on zl_rodzaj=r.zlecr_id where adr_TypAdresu=1) as zlecenia " +
                    " where zl_id=(select zlp_zlid from zenvodor_wyp_SerZleceniaPozycje where zlp_id=@id)";

                // Returns the position row itself. zlp_cenaBrutto is taken from the warehouse
                // value of the document subtitled "Zlecenie RWp: " plus the id, divided by the
                // quantity and multiplied by zlp_vat. For example, 300 / 3 = 100, times zlp_vat.
                // When no such document exists, isnull turns the result into 0.
                zapytanieStawki = " select isnull(((select dok_WartMag from dok__Dokument where dok_Podtytul='Zlecenie RWp: '+@id )/t.zlp_ilosc )*zlp_vat,0) zlp_cenaBrutto , t.zlp_twid tw_id, t.*, t.zlp_Symbol+' \\ '+ t.zlp_Nazwa+' ilość: '+ replace(str(t.zlp_ilosc,8,3),' ','')+' zlecenie: '+zl_nrpelny opis,t.zlp_materialMag mag  " +
                      "  from zenvodor_wyp_SerZleceniaPozycje t inner join zenvodor_wyp_SerZlecenia on t.zlp_zlid=zl_id where t.zlp_id= @id  ";
            }


            // Any exception is swallowed without a message. A failure while filling the header
            // also skips the positions query, and either grid then keeps its earlier DataSource.
            try
            { 
                SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(zapytanie, polacz);
                // A null id is sent as DBNull, so the query matches no rows instead of failing on
                // a missing parameter value.
                adapter.SelectCommand.Parameters.AddWithValue("@id", (object)id ?? DBNull.Value);
                adapter.SelectCommand.Parameters.AddWithValue("@firma", (object)firma ?? DBNull.Value);
                DataTable data = new DataTable();
                // An empty query string makes Fill throw, which ends the method in the catch
                // before the positions grid is touched.
                adapter.Fill(data);
                dgvNaglowek.DataSource = data;

                // The positions query is filled the same way, with the same @id and @firma values.
                SqlDataAdapter adapter2 = new System.Data.SqlClient.SqlDataAdapter(zapytanieStawki, polacz);
                adapter2.SelectCommand.Parameters.AddWithValue("@id", (object)id ?? DBNull.Value);
                adapter2.SelectCommand.Parameters.AddWithValue("@firma", (object)firma ?? DBNull.Value);
                DataTable data2 = new DataTable();
                adapter2.Fill(data2);
                dgvPozycje.DataSource = data2;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Runs after Load, so both grids are already bound when the chosen handler is invoked.
        /// </summary>
        private void WystawianieDokumentow_Shown(object sender, EventArgs e)
        {
            // This reads programWspolpraca from Properties.Settings, not the "sqlProgram" value
            // used in Load, so the two checks can disagree. For any other value, nothing is issued
            // automatically.
            if (Properties.Settings.Default.programWspolpraca == "Subiekt GT lub Rewizor GT")
            {
                // All thirteen of these document types go through the same button handler. Any
                // type not listed here or below opens the form without starting anything.
                if (rodzajDokumentuZewnetrznego == "FV" || rodzajDokumentuZewnetrznego == "PA" || rodzajDokumentuZewnetrznego == "PAi" || rodzajDokumentuZewnetrznego == "RW" || rodzajDokumentuZewnetrznego == "RWn" || rodzajDokumentuZewnetrznego == "RWnMat" ||
                    rodzajDokumentuZewnetrznego == "WZv" || rodzajDokumentuZewnetrznego == "ZK" || rodzajDokumentuZewnetrznego == "ZD" || rodzajDokumentuZewnetrznego == "MM" || rodzajDokumentuZewnetrznego == "MMn" ||
                    rodzajDokumentuZewnetrznego == "RWp" || rodzajDokumentuZewnetrznego == "PWp")
                {
                    // The handler is called directly with null sender and args, as if button1 had
                    // been clicked.
                    button1_Click(null, null);
                }
                else if (rodzajDokumentuZewnetrznego == "epp")
                {
                    // The epp, KP and BP types each have their own handler, also called with null
                    // arguments.
                    btEpp_Click(null, null);
                }
                else if (rodzajDokumentuZewnetrznego == "KP")
                {
                    btKp_Click(null, null);
                }
                else if (rodzajDokumentuZewnetrznego == "BP")
                {
                    btBp_Click(null, null);
                }
            }
        }
    }
}
