/*
 * Handles a service order's edit session, related document checks and notifications against a SQL
 * Server database, with message boxes for anything the user must see. czyEdytowanyDokumentZlecenie
 * locks an order by inserting a row into the zdok table, or reports an existing lock.
 * zleceniePopraw opens the order form modally, may publish the order afterwards, and finally
 * deletes that lock row, so the two are meant to be called as a pair. Several check methods also
 * store the order id they were given in zl_id, so that field holds the last order touched. Each
 * query opens its own connection from the connectString setting, and which tables are queried
 * depends on the programWspolpraca setting.
 */
using System;
using System.Linq;
using System.Data;
using System.ServiceModel;
using System.Net.NetworkInformation;

using System.Runtime.Serialization.Json;

using System.Data.SqlClient;


using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;

using System.Windows.Forms;
using System.Drawing;


namespace Program
{
    class classZlecenieEdytuj
    {
        /// <summary>
        /// Looks for a row in the settings permission table whose upr_id equals the argument. It
        /// returns false as soon as one matches, true when none matches, and false when reading the
        /// table throws, for example when the table is null.
        /// </summary>
        private bool uprawnieniaOdczt(string uprawnienie)
        {
            try
            {
                foreach (DataRow r in Program.Properties.Settings.Default.programUprawnieniaTabela.Rows)
                {
                    if (r["upr_id"].ToString() == uprawnienie)
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception)
            {

                return false;
            }
        }
        private string _id;
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        public int wylicz(int x, int y)
        {
           
            // Plain integer product with no overflow check, so large operands wrap around.
            return x * y; 
        }
        /// <summary>
        /// Shows a message box and returns true only when the argument is exactly "1"; any other
        /// value, including null, returns false silently.
        /// </summary>
        public bool ddd( string x )
        {
            if (x == "1")
            {
                MessageBox.Show("dupa");
                return true;
            }
            return false;
        }

        /// <summary>
        /// Machine and Windows user name joined with no separator and apostrophes stripped. For
        /// example, computer "PC1" and user "user" become "PC1user". It is stored as zd_komp in the
        /// lock row.
        /// </summary>
        private String nazwakomputera = System.Windows.Forms.SystemInformation.ComputerName.ToString().Replace("'", "") + System.Windows.Forms.SystemInformation.UserName.ToString().Replace("'", ""); 
        /// <summary>
        /// Employee detail fields filled by wczytajPracownika and reset to empty strings at the
        /// start of every call.
        /// </summary>
        public String pracownikNazwisko = ""; public String pracownikTelefon = "";
        public String pracownikEmail = ""; public String pracownikDowod = ""; public String pracownikPesel = ""; public String pracownikUprawnienia = ""; public String pracownikAdres = "";

        /// <summary>
        /// Dropdown source built by wczytajPracownicyTabela: an id column and a nazwa column, plus
        /// one placeholder row with id -1.
        /// </summary>
        public DataTable pracownicyTabela = null;
        /// <summary>
        /// Last order id handled by this object, overwritten by most order checks and by
        /// zleceniePopraw with the id the form returns.
        /// </summary>
        public string zl_id = "0";
        /// <summary>
        /// Loads the contractor's employees into pracownicyTabela, headed by a placeholder row with
        /// id -1. With pozycjaWybierz true the placeholder text is " Wybierz", and the leading
        /// space keeps it ahead of surnames that begin with a letter under the shared order by.
        /// With false the placeholder has empty text. Returns false on any failure, leaving the
        /// freshly created, empty table.
        /// </summary>
        public bool wczytajPracownicyTabela(String kontrahentId, bool pozycjaWybierz)
        {
            try
            {
                // A new table is created on every call, so rows never pile up across repeated
                // loads.
                pracownicyTabela = new DataTable();
                SqlConnection conSQL = new SqlConnection(Program.Properties.Settings.Default.connectString);
                SqlDataAdapter da = new SqlDataAdapter("select -1 id, ' Wybierz' nazwa \r\n" +
                                                    "union all \r\n" +
                                                    "select khp_id,khp_nazwisko from zenvodor_wyp__kontrahenciPracownicy where khp_khId= @khId  order by nazwa", conSQL);
                da.SelectCommand.Parameters.AddWithValue("@khId", kontrahentId);
                // Swaps in the same query with an empty placeholder name. The @khId parameter
                // already added stays attached to the command, so it still applies.
                if (pozycjaWybierz == false)
                {
                    da.SelectCommand.CommandText = "select -1 id, '' nazwa \r\n" +
                                                    "union all \r\n" +
                                                    "select khp_id,khp_nazwisko from zenvodor_wyp__kontrahenciPracownicy where khp_khId= @khId  order by nazwa";
                }
                // Fill opens and closes the connection itself, so the Close below only reaffirms
                // the closed state.
                da.Fill(pracownicyTabela);
                conSQL.Close();
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Loads one contractor employee by khp_Id into the pracownik* fields. It returns true only
        /// when a row exists. When several rows match, only the first is read.
        /// </summary>
        public bool wczytajPracownika(String pracownikId)
        {
            try
            {
                // Clearing first means a missing row or a failed query cannot leave the previous
                // employee's data behind. A failure partway through the copy can still leave some
                // fields filled.
                pracownikNazwisko = "";
                pracownikTelefon = "";
                pracownikEmail = "";
                pracownikDowod = "";
                pracownikPesel = "";
                pracownikUprawnienia = "";
                pracownikAdres = "";

                SqlConnection conSQL = new SqlConnection(Program.Properties.Settings.Default.connectString);
                SqlDataAdapter da = new SqlDataAdapter(" select * from zenvodor_wyp__kontrahenciPracownicy where khp_Id=@khpId", conSQL);
                da.SelectCommand.Parameters.AddWithValue("@khpId", pracownikId);
                DataTable prac = new DataTable();
                da.Fill(prac);
                conSQL.Close();
                if (prac.Rows.Count > 0)
                {
                    pracownikNazwisko = prac.Rows[0]["khp_nazwisko"].ToString();
                    pracownikTelefon = prac.Rows[0]["khp_telefon"].ToString();
                    pracownikEmail = prac.Rows[0]["khp_email"].ToString();
                    pracownikDowod = prac.Rows[0]["khp_dowod"].ToString();
                    pracownikPesel = prac.Rows[0]["khp_pesel"].ToString();
                    pracownikUprawnienia = prac.Rows[0]["khp_uprawnienia"].ToString();
                    pracownikAdres = prac.Rows[0]["khp_adres"].ToString();

                                        return true; 
                }
                    return false; 
            }
            catch
            {
                return false; 
            }

        }

        /// <summary>
        /// Lock check for opening an order. It returns true when a lock row already exists for this
        /// program and order, even if the user then removes that lock, so the caller treats the
        /// order as busy for this attempt. Otherwise it inserts this user's lock and returns false.
        /// No try/catch, so database errors reach the caller.
        /// </summary>
        public bool czyEdytowanyDokumentZlecenie(String zlecenieId)
        {
            SqlConnection conSQL = new SqlConnection(Program.Properties.Settings.Default.connectString);
            SqlDataAdapter da = new SqlDataAdapter(" select [zd_uzytkownik],[zd_komp],[zd_program],[zd_dokid],[zd_czas] from [zenvodor_wyp_zdok] where zd_program =@program and zd_dokid=@dokId", conSQL);
            da.SelectCommand.Parameters.AddWithValue("@program", Program.Properties.Settings.Default.programWybrany);
            da.SelectCommand.Parameters.AddWithValue("@dokId", zlecenieId);
            DataTable zle = new DataTable();
            da.Fill(zle);

            // Recorded before the lock test, so zl_id changes whether or not the order turns out
            // to be locked.
            zl_id = zlecenieId;
            if (zle.Rows.Count > 0)
            {
           
                // Shows columns 0, 1 and 4 of the first lock row: user, computer and entry time.
                MessageBox.Show("Dokument zablokowany przez\r\n\r\nUżytkownik: " + zle.Rows[0][0].ToString() + "\r\nKomputer: " + zle.Rows[0][1].ToString() + "\r\nCzas wejścia: " + zle.Rows[0][4].ToString(), "Dokument edytowany przez innego użytkownika", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Offers removal only when uprawnieniaOdczt returns true for this permission id,
                // which happens when no matching upr_id row is found. The default button is No.
                if (uprawnieniaOdczt("10000102") == true)
                {
                    DialogResult dialogResult = MessageBox.Show("Posiadasz uprawnienia do odblokowania dokumentu.\r\n\r\nCzy wykonać odblokowanie?\r\nPamiętaj: NIE zalecamy takiej czynności.", "Usuń blokadę", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                    if (dialogResult == DialogResult.Yes)
                    {
                        String sql = "delete from  [zenvodor_wyp_zdok] where zd_dokid=@dokId and zd_program = @program ";
                        SqlCommand cmd = new SqlCommand(sql, conSQL);
                        cmd.Parameters.AddWithValue("@dokId", zlecenieId);
                        cmd.Parameters.AddWithValue("@program", Program.Properties.Settings.Default.programWybrany);
                        // Unlike the adapter's Fill, ExecuteNonQuery needs an already open
                        // connection, hence the explicit Open and Close around it.
                        conSQL.Open();
                        cmd.ExecuteNonQuery();
                        conSQL.Close();

                    }
                    else if (dialogResult == DialogResult.No)
                    {
                    }

                }
                return true;
            }

            // The lock row stamps the server's GETDATE() as entry time, and that time is what
            // other users later see in the blocked message.
            String sql2 = "insert into [zenvodor_wyp_zdok]([zd_komp], [zd_uzytkownik],[zd_program],[zd_dokid],[zd_czas]) values (@komp,@uzytkownik,@program,@dokId,GETDATE()) ";

            SqlCommand cmd2 = new SqlCommand(sql2, conSQL);
            cmd2.Parameters.AddWithValue("@komp", nazwakomputera.ToString());
            cmd2.Parameters.AddWithValue("@uzytkownik", Program.Properties.Settings.Default.programUzytkownikNazwiskoImie.Replace("'", ""));
            cmd2.Parameters.AddWithValue("@program", Program.Properties.Settings.Default.programWybrany);
            cmd2.Parameters.AddWithValue("@dokId", zlecenieId);
            conSQL.Open();
            cmd2.ExecuteNonQuery();
            conSQL.Close();
            return false;


        }

        /// <summary>
        /// Checks whether any invoice is linked to the contract through the umowyFv table. If so,
        /// it shows komunikat followed by the first document number and returns true; otherwise it
        /// returns false.
        /// </summary>
        public bool czyFvDoUmowy(string umowaId, string komunikat)
        {
            string sql = " select dok_nrpelny from dok__dokument where dok_id in (select umof_idfv from zenvodor_wyp_umowy inner join zenvodor_wyp_umowyFv on umo_id=umof_idumo where umo_id=@umowaId) ";
            // The two mode checks are separate ifs, not else-if. Because they compare one setting
            // against different literals, at most one can replace the default query.
            if (Program.Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
            {
                // This variant prefixes the number with dok_mnem and a space, so the message shows
                // the document symbol as well.
                sql = @"select dok_mnem+' '+ dok_nrpelny FV from zenvodor_wyp_dokumenty where dok_id in (select umof_idfv from zenvodor_wyp_umowy inner join zenvodor_wyp_umowyFv on umo_id=umof_idumo where umo_id=@umowaId)";
            }
            if (Program.Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
            {
                sql = " select NumerWewnetrzny_PelnaSygnatura from ModelDanychContainer.Dokumenty where id in (select umof_idfv from zenvodor_wyp_umowy inner join zenvodor_wyp_umowyFv on umo_id=umof_idumo where umo_id=@umowaId) ";
            }
            SqlConnection conSQL;


            conSQL = new SqlConnection(Program.Properties.Settings.Default.connectString);
            conSQL.Open();
            SqlDataAdapter da = new SqlDataAdapter(sql, conSQL);
            da.SelectCommand.Parameters.AddWithValue("@umowaId", umowaId);
            DataTable dt = new DataTable();
            da.Fill(dt);
            conSQL.Close();
            if (dt.Rows.Count > 0)
            {
                MessageBox.Show(komunikat + "\r\nWystawiono dokument nr: " + dt.Rows[0][0].ToString() + "");
                return true;

            }

            return false;

        }
        /// <summary>
        /// True when at least one contract row refers to the reservation through umo_idRez. Only
        /// the row count is used, even though every column is fetched.
        /// </summary>
        public bool czyUmowaDoRezerwacji(string rezerwacjaId)
        {
            string sql = " select * from zenvodor_wyp_umowy where umo_idRez=@rezId";
            SqlConnection conSQL;
            conSQL = new SqlConnection(Program.Properties.Settings.Default.connectString);
            conSQL.Open();
            SqlDataAdapter da = new SqlDataAdapter(sql, conSQL);
            da.SelectCommand.Parameters.AddWithValue("@rezId", rezerwacjaId);
            DataTable dt = new DataTable();
            da.Fill(dt);
            conSQL.Close();
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Confirms issuing a document while a replacement item is still out. It looks for
        /// reservations of the order whose main status is not 'Zwrócony'. It returns false only
        /// when the user answers No, which is the default button, and true when nothing is
        /// outstanding or the user answers Yes.
        /// </summary>
        public bool czyZastepczeOddano(string zlecenieId)
        {
            SqlConnection conSQL = new SqlConnection(Program.Properties.Settings.Default.connectString);
            conSQL.Open();
            SqlDataAdapter da = new SqlDataAdapter("select rezs_statusGlowny,rez_nrpelny from zenvodor_wyp__rezerwacje inner join zenvodor_wyp__sl_rezstatus on rez_status=rezs_id where rezs_statusGlowny != 'Zwrócony' and rez_zlId=@zlId", conSQL);
            da.SelectCommand.Parameters.AddWithValue("@zlId", zlecenieId);
            DataTable rez = new DataTable();
            da.Fill(rez);
            conSQL.Close();
            zl_id = zlecenieId;
            if (rez.Rows.Count > 0)
            {

                // The warning is worded for vehicles when the program purpose is "Samochody" and
                // for devices otherwise. Both show only the first outstanding reservation number.
                if (Program.Properties.Settings.Default.programWybranyPrzeznaczenie == "Samochody")
                {
                    if (DialogResult.No == MessageBox.Show("Nie zwrócono pojazdu zastępczego.\r\n Zmień status pojazdu zastępczego w zleceniu\r\n Rezerwacja nr: " + rez.Rows[0][1].ToString() + "\r\nCzy wystawić dokument?", "Pojazd zastępczy", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
                        return false;
                    else return true;
                }
                else
                {
                    if (DialogResult.No == MessageBox.Show("Nie zwrócono urządzenia zastępczego.\r\n Zmień status urządzenia zastępczego w zleceniu\r\n Rezerwacja nr: " + rez.Rows[0][1].ToString() + "\r\nCzy wystawić dokument?", "Urządzenie zastępcze", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
                        return false;
                    else return true;
                }
            }
            return true;

        }


        /// <summary>
        /// True when the order already has an invoice in the document source chosen by the
        /// settings. The CAST maps a null or empty zl_dokid to 0 and otherwise reads it as a
        /// number, so '125' joins dok_id 125.
        /// </summary>
        public bool czyWystawionoFV(string zlecenieId)
        {
            string sql = "select  zl_id from zenvodor_wyp_SerZlecenia inner join dok__Dokument  on dok_id= CAST(case when isnull(zl_dokid,'0')='' then 0 else CAST(zl_dokid AS numeric) end AS numeric) where dok_id>0 and zl_id=@zlId";

            if (Program.Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
            {
                sql = "select zl_id from zenvodor_wyp_SerZlecenia inner join zenvodor_wyp_dokumenty  on dok_id= CAST(case when isnull(zl_dokid,'0')='' then 0 else CAST(zl_dokid AS numeric) end AS numeric) where zl_id=@zlId";
                // With optimaPodmiot non-empty and optimaMagazynId above zero, this
                // standalone-mode query is replaced by a lookup of [CDN].[TraNag] rows whose
                // TrN_NrListuPrzewozowego equals the order id.
                if (Program.Properties.Settings.Default.optimaPodmiot != "" && Program.Properties.Settings.Default.optimaMagazynId > 0)
                {
                    sql = "select TrN_NumerPelny, * from [CDN].[TraNag] where TrN_NrListuPrzewozowego=@zlId";
                }

            }
            if (Program.Properties.Settings.Default.programWspolpraca == "Subiekt NEXO lub Rewizor NEXO")
            {
                sql = "select  zl_id from zenvodor_wyp_SerZlecenia inner join  [ModelDanychContainer].[Dokumenty] fv on fv.id= CAST(case when isnull(zl_dokid,'0')='' then 0 else CAST(zl_dokid AS numeric) end AS numeric) where zl_id=@zlId";
            }
            SqlConnection conSQL;


            conSQL = new SqlConnection(Program.Properties.Settings.Default.connectString);
            conSQL.Open();
            SqlDataAdapter da = new SqlDataAdapter(sql, conSQL);
            da.SelectCommand.Parameters.AddWithValue("@zlId", zlecenieId);
            DataTable dt = new DataTable();
            da.Fill(dt);
            conSQL.Close();
            zl_id = zlecenieId;
            if (dt.Rows.Count > 0)
            {
                // Only the TraNag query puts a document number in column 0; the other queries
                // return zl_id there, so the number is announced only under these two settings.
                if (Program.Properties.Settings.Default.optimaPodmiot != "" && Program.Properties.Settings.Default.optimaMagazynId > 0)
                {
                    MessageBox.Show("Wystawiono dokument nr: " + dt.Rows[0][0].ToString() + "");
                }
                return true;
            }

            return false;
        }



        /// <summary>
        /// True when the order's zl_Rezerwacja value is "R". If the order id has no row, Rows[0]
        /// throws, so the id must exist; a null column converts to an empty string and gives false.
        /// </summary>
        public bool czyRezerwacja(string zlecenieId)
        {
            string sql = "select  zl_Rezerwacja from zenvodor_wyp_SerZlecenia where zl_id=@zlId";
            SqlConnection conSQL;


            conSQL = new SqlConnection(Program.Properties.Settings.Default.connectString);
            conSQL.Open();
            SqlDataAdapter da = new SqlDataAdapter(sql, conSQL);
            da.SelectCommand.Parameters.AddWithValue("@zlId", zlecenieId);
            DataTable dt = new DataTable();
            da.Fill(dt);
            conSQL.Close();
            zl_id = zlecenieId;
            if (dt.Rows[0][0].ToString() == "R" )
            {
                return true;
            }

            return false;
        }



        /// <summary>
        /// Opens the order form modally and returns its DialogResult. podglad disables saving and
        /// the manager group, and zKalendarza hides the add-to-calendar control. Afterwards it may
        /// publish the order, removes orphaned time entries and always deletes the order's lock
        /// row, whatever button closed the form.
        /// </summary>
        public DialogResult zleceniePopraw(string zlecenieId,bool dodawanie,bool podglad,bool zKalendarza,bool powiel  )
        {
            Zlecenie zeniePopraw = new Zlecenie();
            zeniePopraw.Size = Program.Properties.Settings.Default.OknoZlecenieSerwis;
            zeniePopraw.dodawanie = dodawanie; 
            if (podglad == true)
            {
                zeniePopraw.btZapisz.Enabled = false;
                zeniePopraw.btZapisz.Text = "Podgląd";
                zeniePopraw.gbMenadzer.Enabled = false; 
            }
            if (zKalendarza == true)
            {
               zeniePopraw.pcAddKalendarz.Visible = false;
            }
            zeniePopraw.zl_id = zlecenieId;
            zeniePopraw.powiel = powiel;
            zeniePopraw.ShowDialog();
            // The form may change zl_id while open, so the id it hands back is what the publish
            // step and the cleanup query use.
            zl_id = zeniePopraw.zl_id;

            // The && chain short-circuits, so the network ping in czyJestInternet runs only after
            // an OK close with publishing turned on.
            if (zeniePopraw.DialogResult == System.Windows.Forms.DialogResult.OK && Program.Properties.Settings.Default.oknoZlecenieSerwisZlecenieWwwFtp == true && czyJestInternet()==true)
            {

                  publikujNaFTP ( zl_id,true,false);
            }
            SqlConnection conSQL = new SqlConnection(Program.Properties.Settings.Default.connectString);
            // Removes piece-work time rows of type 1/1 for this order whose position id no longer
            // matches any position of the order, so entries left by deleted positions go away.
            string sql = @"delete from [zenvodor_wyp_MenCzasAkord] where ak_dokTyp=1 and ak_dokPozTyp=1 and ak_dokId=@zl_id and ak_dokPozId not in (
 select zlp_id from zenvodor_wyp_SerZleceniaPozycje where zlp_zlid=@zl_id)";
            SqlCommand cmd = new SqlCommand(sql, conSQL);
            cmd.Parameters.AddWithValue("@zl_id", zl_id);
            conSQL.Open();
            cmd.ExecuteNonQuery();
            // This lock removal uses the zlecenieId argument rather than the id returned by the
            // form. It reuses the connection opened for the cleanup above.
            cmd = new SqlCommand("delete from  [zenvodor_wyp_zdok] where zd_dokid=@dokId and zd_program = @program ", conSQL);
            cmd.Parameters.AddWithValue("@dokId", zlecenieId);
            cmd.Parameters.AddWithValue("@program", Program.Properties.Settings.Default.programWybrany);
            cmd.ExecuteNonQuery();
            conSQL.Close();

            return zeniePopraw.DialogResult;
        }

        /// <summary>
        /// Publishes an order through the Drukuj window. When programAbonamentData is below today's
        /// date as a yyyyMMdd number, it warns the user and permanently turns off automatic
        /// publishing, so zleceniePopraw stops calling it.
        /// </summary>
        public  void publikujNaFTP( string zlecenieId, bool automatAdd, bool klawiszWyslij )
        {
            if (Program.Properties.Settings.Default.programAbonamentData < Convert.ToInt64(DateTime.Now.ToString("yyyyMMdd")))
            {
                MessageBox.Show("Abonament na ulepszenia wygasł,\r\nopcja publikacji zleceń dostępna tylko dla posiadaczy aktywnego abonamentu.");
                Program.Properties.Settings.Default.oknoZlecenieSerwisZlecenieWwwFtp = false;
                Program.Properties.Settings.Default.Save();
            }
            else
            {
                Drukuj dr = new Drukuj();
                // SerwisGT, Optyk and Produkcja each get their own report kind, Produkcja
                // overriding the Optyk value set just before it. Any other program leaves
                // rodzajWydruku at whatever Drukuj sets by default.
                if (Program.Properties.Settings.Default.programWybrany == "SerwisGT")
                {
                    dr.rodzajWydruku = "Zlecenie serwisowe - publikacja www";
                }
                else if (Program.Properties.Settings.Default.programWybrany == "Optyk" || Program.Properties.Settings.Default.programWybrany == "Produkcja")
                {
                    dr.rodzajWydruku = "Zlecenie optyk - publikacja www";
                    if (Program.Properties.Settings.Default.programWybrany == "Produkcja")
                    {
                        dr.rodzajWydruku = "Zlecenie produkcja - publikacja www";
                    }
                }

                dr.id =zlecenieId;
                // automatAdd sets the window's ftp flag, and klawiszWyslij decides whether the
                // manual publish button is shown.
                dr.ftp = automatAdd;
                dr.btPublikacja.Visible = klawiszWyslij;
                dr.ShowDialog();
            }
        }

        /// <summary>
        /// Pings the address in programDostepDoInternetuAdres with a 5500 ms timeout. It reports a
        /// connection only for a round trip strictly between 0 and 5000 ms, so a failed ping, which
        /// reports 0, counts as offline.
        /// </summary>
        private bool czyJestInternet()
        {
            try
            {
                Ping myPing = new Ping();
                String host = Properties.Settings.Default.programDostepDoInternetuAdres;
                int timeout = 5500;
                PingReply reply = myPing.Send(host, timeout);
                if (reply.RoundtripTime > 0 && reply.RoundtripTime < 5000)
                {
                    return true;
                }
                // In Demo mode, being offline also switches automatic publishing off and saves
                // that setting, so later closes of the order form skip the ping.
                if (Program.Properties.Settings.Default.Demo == true)
                {
                    //chwilowe wyłącznie aby ftp nie blokowało
                    Program.Properties.Settings.Default.oknoZlecenieSerwisZlecenieWwwFtp = false;
                    Program.Properties.Settings.Default.Save();
                }
                return false;

            }
            catch (System.Exception)
            {
              
                // Exceptions from Ping, such as an empty or unresolvable host, are handled like
                // being offline, including the Demo-mode switch-off.
                if (Program.Properties.Settings.Default.Demo == true)
                {
                    //chwilowe wyłącznie aby ftp nie blokowało
                    Program.Properties.Settings.Default.oknoZlecenieSerwisZlecenieWwwFtp = false;
                    Program.Properties.Settings.Default.Save();
                }


                return false;
            }
        }

        /// <summary>
        /// Inserts a notification row. It returns true on success, or shows the exception text and
        /// returns false. Passing null for oddzial, wiadomosc, dodalNazwisko, link or wiadomoscMoja
        /// fails on Trim and takes that error path.
        /// </summary>
        public bool powiadomienieDodaj( string data, string oddzial, string uzytkownikId,string dokTyp, string dokId, string przeznaczenie, string wiadomosc, string dodalId, string dodalNazwisko, string link,string wiadomoscMoja)
        {
            try
            {
                SqlConnection conSQL = new SqlConnection(Program.Properties.Settings.Default.connectString);

                // pow_id is computed inside the INSERT as the current maximum plus one, or 1 for
                // an empty table. With a highest id of 41, the new row gets 42.
                string sql = @"INSERT INTO [zenvodor_wyp_powiadomienia]
           ([pow_id]
           ,[pow_data]
           ,[pow_oddzial]
           ,[pow_uzytkownikId]
           ,[pow_doktyp]
           ,[pow_dokId]
           ,[pow_przeznaczenie]
           ,[pow_wiadomosc]
           ,[pow_dodalId]
           ,[pow_dodalNazwisko]
           ,[pow_link]
           ,[pow_wiadomoscMoja])
     VALUES
           ({pow_id}
           ,@pow_data
           ,@pow_oddzial
           ,@pow_uzytkownikId
           ,@pow_doktyp
           ,@pow_dokId
           ,@pow_przeznaczenie
           ,@pow_wiadomosc
           ,@pow_dodalId
           ,@pow_dodalNazwisko
           ,@pow_link
           ,@pow_wiadomoscMoja)".Replace("{pow_id}"," (select isnull(max ( pow_id )+1,1) from zenvodor_wyp_powiadomienia )");


                SqlCommand cmd = new SqlCommand(sql, conSQL);
                cmd.Parameters.AddWithValue("@pow_data", data);
                cmd.Parameters.AddWithValue("@pow_uzytkownikId", uzytkownikId);
                cmd.Parameters.AddWithValue("@pow_dokId", dokId);
                cmd.Parameters.AddWithValue("@pow_dodalId", dodalId);
                cmd.Parameters.AddWithValue("@pow_oddzial", oddzial.Trim());
                cmd.Parameters.AddWithValue("@pow_doktyp", dokTyp);
                cmd.Parameters.AddWithValue("@pow_przeznaczenie", przeznaczenie);
                cmd.Parameters.AddWithValue("@pow_wiadomosc", wiadomosc.Trim());
                cmd.Parameters.AddWithValue("@pow_dodalNazwisko", dodalNazwisko.Trim());
                cmd.Parameters.AddWithValue("@pow_link", link.Trim());
                cmd.Parameters.AddWithValue("@pow_wiadomoscMoja", wiadomoscMoja.Trim());
                conSQL.Open();
                cmd.ExecuteNonQuery();
                conSQL.Close();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }


        /// <summary>
        /// Updates a notification and resets its read state for user dodalId. The UPDATE and the
        /// DELETE of the read marker run as one batch. When odczytane is "1", a new read marker
        /// with the current server time is inserted, so the notification ends up read; otherwise it
        /// ends up unread. dodalNazwisko is accepted but not written.
        /// </summary>
        public bool powiadomieniePopraw(string idPow, string data, string oddzial, string uzytkownikId, string dokTyp, string dokId, string przeznaczenie, string wiadomosc, string dodalId, string dodalNazwisko, string odczytane,string link, string wiadomoscMoja)
        {
            try
            {
                SqlConnection conSQL = new SqlConnection(Program.Properties.Settings.Default.connectString);

                string sql = @" UPDATE [zenvodor_wyp_powiadomienia]
   SET [pow_data] = @pow_data
      ,[pow_oddzial] = @pow_oddzial
      ,[pow_uzytkownikId] = @pow_uzytkownikId 
      ,[pow_doktyp] = @pow_doktyp
      ,[pow_dokId] = @pow_dokId
      ,[pow_przeznaczenie] =@pow_przeznaczenie 
      ,[pow_wiadomosc] = @pow_wiadomosc 
      ,[pow_link] = @pow_link
      ,[pow_wiadomoscMoja] = @pow_wiadomoscMoja
 WHERE pow_id=@pow_id 

delete from zenvodor_wyp_powiadomieniaOdczytane where [powo_powId]=@pow_id and [powo_powUzytkownikId] =@pow_dodalId";


                SqlCommand cmd = new SqlCommand(sql, conSQL);
                cmd.Parameters.AddWithValue("@pow_id", idPow);
                cmd.Parameters.AddWithValue("@pow_data", data);
                cmd.Parameters.AddWithValue("@pow_uzytkownikId", uzytkownikId);
                cmd.Parameters.AddWithValue("@pow_dokId", dokId);
                cmd.Parameters.AddWithValue("@pow_dodalId", dodalId);
                cmd.Parameters.AddWithValue("@pow_oddzial", oddzial.Trim());
                cmd.Parameters.AddWithValue("@pow_doktyp", dokTyp);
                cmd.Parameters.AddWithValue("@pow_przeznaczenie", przeznaczenie);
                cmd.Parameters.AddWithValue("@pow_wiadomosc", wiadomosc.Trim());
                cmd.Parameters.AddWithValue("@pow_link", link.Trim());
                cmd.Parameters.AddWithValue("@pow_wiadomoscMoja", wiadomoscMoja.Trim());
                conSQL.Open();
                cmd.ExecuteNonQuery();
                if (odczytane == "1")
                {
                     // Runs on the connection left open by the first batch, before the single
                     // Close below.
                     cmd = new SqlCommand("Insert into [zenvodor_wyp_powiadomieniaOdczytane] ([powo_powId],[powo_powUzytkownikId],powo_odczytane) VALUES (@pow_id,@pow_dodalId,GETDATE() )", conSQL);
                    cmd.Parameters.AddWithValue("@pow_id", idPow);
                    cmd.Parameters.AddWithValue("@pow_dodalId", dodalId);
                    cmd.ExecuteNonQuery();
                }

                conSQL.Close();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        
        
        /// <summary>
        /// Returns and displays a contractor's data-processing consents. It returns an empty string
        /// with no alert when programStandard is set, when the id is "0", or for ids 4900 and 5000.
        /// Otherwise it lists each consent printout of kind 'Rodo - %', oldest first, each followed
        /// by a line break.
        /// </summary>
        public string rodoKomunikat(string khId)
        {
            if (Program.Properties.Settings.Default.programStandard == true)
            {
                return "";
            }
            else
            {
                if (khId == "0")
                {
                    return "";
                }
                if ( khId == "4900" || khId == "5000")
                {
                    return "";
                }
                // rezw_nazwa + ' do: ' + khw_wygasa needs khw_wygasa to be text, or the SQL
                // concatenation fails.
                string sql = @"SELECT rezw_nazwa+' do: '+ [khw_wygasa] RODO FROM [zenvodor_wyp__KantrahenciWydruki] inner join zenvodor_wyp__sl_wzorceWydrukow on khw_wydrukid=rezw_id where khw_khid=@khId and rezw_rodzaj like'Rodo - %' order by khw_dodano";
                
                               SqlConnection conSQL; 
                conSQL = new SqlConnection(Program.Properties.Settings.Default.connectString);
                conSQL.Open();
                SqlDataAdapter da = new SqlDataAdapter(sql, conSQL);
                da.SelectCommand.Parameters.AddWithValue("@khId", khId);
                DataTable dt = new DataTable();
                da.Fill(dt);
                conSQL.Close();
                // When no consent rows come back, this fallback text is both shown and returned.
                string komunikat = "Brak zgód na przetwarzanie danych. RODO."; 
                if (dt.Rows.Count > 0)
                {
                    komunikat = "";
                    foreach (DataRow r in dt.Rows )
                    {
                        komunikat += r[0].ToString() + "\r\n";
                    }

                    // The contractor id becomes the alert id so that AlertClicked receives it. A
                    // khId that is not numeric makes Convert.ToInt64 throw here. An alert with
                    // consents uses the default color; the no-consent alert is shown in white.
                    DesktopAlert.Show("Zgody RODO:\r\n"+komunikat, "\uF017", DevComponents.DotNetBar.eSymbolSet.Awesome, System.Drawing.Color.Empty, eDesktopAlertColor.Default, eAlertPosition.BottomRight, 9, Convert.ToInt64(khId), AlertClicked);
                }
                else
                {
                     DesktopAlert.Show("Zgody RODO:\r\n" + komunikat, "\uF017", DevComponents.DotNetBar.eSymbolSet.Awesome, System.Drawing.Color.Empty, eDesktopAlertColor.White, eAlertPosition.BottomRight, 9, Convert.ToInt64(khId), AlertClicked);
                }


                return komunikat;
                
                
            }
        }

        /// <summary>
        /// Click handler for the consent alert. It opens the contractor printouts window
        /// non-modally in RODO mode for the contractor whose id was carried as the alert id.
        /// </summary>
        private void AlertClicked(Int64 alertId)
        {
            kontrahenciWydruki kontrahenciWydruki = new kontrahenciWydruki();
            kontrahenciWydruki.trybWyswietlenia = "RODO";
            kontrahenciWydruki.khId = alertId.ToString();
            kontrahenciWydruki.Show();

        }

    }


}
