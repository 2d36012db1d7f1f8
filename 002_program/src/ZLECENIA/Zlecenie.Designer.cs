namespace Program
{
    partial class Zlecenie
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Zlecenie));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lbZlecNrPelny = new System.Windows.Forms.Label();
            this.lbZlecenie = new System.Windows.Forms.Label();
            this.textSymbolZlec = new System.Windows.Forms.TextBox();
            this.lbMc = new System.Windows.Forms.Label();
            this.lbRok = new System.Windows.Forms.Label();
            this.pcAddKalendarz = new System.Windows.Forms.PictureBox();
            this.dtZlecOtwarcie = new System.Windows.Forms.DateTimePicker();
            this.dtZlecZamkniecie = new System.Windows.Forms.DateTimePicker();
            this.dtZlecPanelZlecen = new System.Windows.Forms.DateTimePicker();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.cbZlecRodzaj = new System.Windows.Forms.ComboBox();
            this.cbZlecPodTyp = new System.Windows.Forms.ComboBox();
            this.cbKategoria = new System.Windows.Forms.ComboBox();
            this.cbUzytkownik = new System.Windows.Forms.ComboBox();
            this.cbMechanik = new System.Windows.Forms.ComboBox();
            this.cbStanowiska = new System.Windows.Forms.ComboBox();
            this.cbOdebral = new System.Windows.Forms.ComboBox();
            this.nrDniPlus = new System.Windows.Forms.NumericUpDown();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage21 = new System.Windows.Forms.TabPage();
            this.tabPage22 = new System.Windows.Forms.TabPage();
            this.tabPage24 = new System.Windows.Forms.TabPage();
            this.tabPage23 = new System.Windows.Forms.TabPage();
            this.btOdbiorca = new System.Windows.Forms.Button();
            this.btRabatKlient = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.textKhId = new System.Windows.Forms.TextBox();
            this.lbSymbol = new System.Windows.Forms.Label();
            this.lbNazwa = new System.Windows.Forms.Label();
            this.lbMiasto = new System.Windows.Forms.Label();
            this.lbUlica = new System.Windows.Forms.Label();
            this.lbNip = new System.Windows.Forms.Label();
            this.textTelefon = new System.Windows.Forms.TextBox();
            this.textZlTelefon = new System.Windows.Forms.TextBox();
            this.textEmail = new System.Windows.Forms.TextBox();
            this.btPojazd = new System.Windows.Forms.Button();
            this.btPojazdKarta = new System.Windows.Forms.Button();
            this.btAutodata = new System.Windows.Forms.Button();
            this.textPojID = new System.Windows.Forms.TextBox();
            this.textPojNrRej = new System.Windows.Forms.TextBox();
            this.textPojMarka = new System.Windows.Forms.TextBox();
            this.textPojModel = new System.Windows.Forms.TextBox();
            this.textPojRodzaj = new System.Windows.Forms.TextBox();
            this.textPojNadwozie = new System.Windows.Forms.TextBox();
            this.tpVin = new System.Windows.Forms.Label();
            this.textPojVin = new System.Windows.Forms.TextBox();
            this.tpPojemnosc = new System.Windows.Forms.Label();
            this.textPojPojemnosc = new System.Windows.Forms.TextBox();
            this.textPojRokprod = new System.Windows.Forms.TextBox();
            this.tpRodzajPaliwa = new System.Windows.Forms.Label();
            this.textPojPaliwo = new System.Windows.Forms.TextBox();
            this.tpMoc = new System.Windows.Forms.Label();
            this.textMoc = new System.Windows.Forms.TextBox();
            this.tpPrzebieg = new System.Windows.Forms.Label();
            this.textPrzebieg = new System.Windows.Forms.TextBox();
            this.textPojW1 = new System.Windows.Forms.TextBox();
            this.textPojW2 = new System.Windows.Forms.TextBox();
            this.textPojW3 = new System.Windows.Forms.TextBox();
            this.textPojW4 = new System.Windows.Forms.TextBox();
            this.textOpis = new System.Windows.Forms.TextBox();
            this.textOpisWww = new System.Windows.Forms.TextBox();
            this.textKatalog = new System.Windows.Forms.TextBox();
            this.webKatalog = new System.Windows.Forms.WebBrowser();
            this.laZastepczeDostepne = new System.Windows.Forms.Label();
            this.dgvZastepcze = new System.Windows.Forms.DataGridView();
            this.dgvZastepczeTerminy = new System.Windows.Forms.DataGridView();
            this.tabControl5 = new System.Windows.Forms.TabControl();
            this.tabPage51 = new System.Windows.Forms.TabPage();
            this.dopsfera = new System.Windows.Forms.TextBox();
            this.dopcyl = new System.Windows.Forms.TextBox();
            this.dopos = new System.Windows.Forms.TextBox();
            this.dopadd = new System.Windows.Forms.TextBox();
            this.doppd = new System.Windows.Forms.TextBox();
            this.doppryzma = new System.Windows.Forms.TextBox();
            this.dopbaza = new System.Windows.Forms.TextBox();
            this.dopwm = new System.Windows.Forms.TextBox();
            this.dopkrzyw = new System.Windows.Forms.TextBox();
            this.dopsrednica = new System.Windows.Forms.TextBox();
            this.dolsfera = new System.Windows.Forms.TextBox();
            this.dolcyl = new System.Windows.Forms.TextBox();
            this.dolos = new System.Windows.Forms.TextBox();
            this.doladd = new System.Windows.Forms.TextBox();
            this.dolpd = new System.Windows.Forms.TextBox();
            this.dolpryzma = new System.Windows.Forms.TextBox();
            this.dolbaza = new System.Windows.Forms.TextBox();
            this.dolwm = new System.Windows.Forms.TextBox();
            this.dolkrzyw = new System.Windows.Forms.TextBox();
            this.dolsrednica = new System.Windows.Forms.TextBox();
            this.bopsfera = new System.Windows.Forms.TextBox();
            this.bopcyl = new System.Windows.Forms.TextBox();
            this.bopos = new System.Windows.Forms.TextBox();
            this.bopadd = new System.Windows.Forms.TextBox();
            this.boppd = new System.Windows.Forms.TextBox();
            this.boppryzma = new System.Windows.Forms.TextBox();
            this.bopbaza = new System.Windows.Forms.TextBox();
            this.bopwm = new System.Windows.Forms.TextBox();
            this.bopkrzyw = new System.Windows.Forms.TextBox();
            this.bopsrednica = new System.Windows.Forms.TextBox();
            this.bolsfera = new System.Windows.Forms.TextBox();
            this.bolcyl = new System.Windows.Forms.TextBox();
            this.bolos = new System.Windows.Forms.TextBox();
            this.boladd = new System.Windows.Forms.TextBox();
            this.bolpd = new System.Windows.Forms.TextBox();
            this.bolpryzma = new System.Windows.Forms.TextBox();
            this.bolbaza = new System.Windows.Forms.TextBox();
            this.bolwm = new System.Windows.Forms.TextBox();
            this.bolkrzyw = new System.Windows.Forms.TextBox();
            this.bolsrednica = new System.Windows.Forms.TextBox();
            this.tabControl6 = new System.Windows.Forms.TabControl();
            this.tabPage61 = new System.Windows.Forms.TabPage();
            this.dgvMaterialyPodglad = new System.Windows.Forms.DataGridView();
            this.btZapisz = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.btZapiszKopia = new System.Windows.Forms.Button();
            this.btInfo = new System.Windows.Forms.Button();
            this.btProdukcja = new System.Windows.Forms.Button();
            this.textZlTelefonKopia = new System.Windows.Forms.TextBox();
            this.textEmailKopia = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.tabPage14 = new System.Windows.Forms.TabPage();
            this.tabPage15 = new System.Windows.Forms.TabPage();
            this.tabPage16 = new System.Windows.Forms.TabPage();
            this.tabPage17 = new System.Windows.Forms.TabPage();
            this.tabPage18 = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.rZgloszenieKlienta = new System.Windows.Forms.RichTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.rOpisSerwisu = new System.Windows.Forms.RichTextBox();
            this.textUwagi = new System.Windows.Forms.TextBox();
            this.textUwagiUkryte = new System.Windows.Forms.TextBox();
            this.textZlPw1 = new System.Windows.Forms.TextBox();
            this.textZlPw2 = new System.Windows.Forms.TextBox();
            this.textZlPw3 = new System.Windows.Forms.TextBox();
            this.textZlPw4 = new System.Windows.Forms.TextBox();
            this.textZlPw5 = new System.Windows.Forms.TextBox();
            this.textZlPw6 = new System.Windows.Forms.TextBox();
            this.kolejnaDt1 = new System.Windows.Forms.DateTimePicker();
            this.kolejnaText1 = new System.Windows.Forms.TextBox();
            this.kolejnaDt2 = new System.Windows.Forms.DateTimePicker();
            this.kolejnaText2 = new System.Windows.Forms.TextBox();
            this.textHistoriaZlecenia = new System.Windows.Forms.TextBox();
            this.chTwZamowiony = new System.Windows.Forms.CheckBox();
            this.dtZamowienia = new System.Windows.Forms.DateTimePicker();
            this.chTwPrzyjety = new System.Windows.Forms.CheckBox();
            this.dtPrzyjeciaFZ = new System.Windows.Forms.DateTimePicker();
            this.textZamowienieUwagi = new System.Windows.Forms.TextBox();
            this.chTrasa = new System.Windows.Forms.CheckBox();
            this.dtTrasa = new System.Windows.Forms.DateTimePicker();
            this.nrTrasa = new System.Windows.Forms.NumericUpDown();
            this.cbTrasaPracownik = new System.Windows.Forms.ComboBox();
            this.textTrasaKlient = new System.Windows.Forms.TextBox();
            this.textTrasaMiasto = new System.Windows.Forms.TextBox();
            this.textTrasaUlica = new System.Windows.Forms.TextBox();
            this.textTrasaWspolrzedne = new System.Windows.Forms.TextBox();
            this.textTrasaUwagi = new System.Windows.Forms.TextBox();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.tabPage31 = new System.Windows.Forms.TabPage();
            this.tabPage32 = new System.Windows.Forms.TabPage();
            this.tabPage33 = new System.Windows.Forms.TabPage();
            this.tabPage34 = new System.Windows.Forms.TabPage();
            this.tabPage35 = new System.Windows.Forms.TabPage();
            this.tabPage36 = new System.Windows.Forms.TabPage();
            this.tabPage37 = new System.Windows.Forms.TabPage();
            this.tabPage38 = new System.Windows.Forms.TabPage();
            this.btTowarDodaj = new System.Windows.Forms.Button();
            this.btJednorazowa = new System.Windows.Forms.Button();
            this.btCzytnik = new System.Windows.Forms.Button();
            this.textKodKreskowy = new System.Windows.Forms.TextBox();
            this.nrKodKreskowyIlosc = new System.Windows.Forms.NumericUpDown();
            this.pcInstynkt = new System.Windows.Forms.PictureBox();
            this.cbZestawyTowarowe = new System.Windows.Forms.ComboBox();
            this.cbRabatNanies = new System.Windows.Forms.ComboBox();
            this.nrTowary = new System.Windows.Forms.NumericUpDown();
            this.nrUslugi = new System.Windows.Forms.NumericUpDown();
            this.btAkordZaznaczAll = new System.Windows.Forms.Button();
            this.btPlikiPozycja = new System.Windows.Forms.Button();
            this.label78 = new System.Windows.Forms.Label();
            this.dgvTowary = new System.Windows.Forms.DataGridView();
            this.lTowaryNetto = new System.Windows.Forms.Label();
            this.lTowaryBrutto = new System.Windows.Forms.Label();
            this.lUslugiNetto = new System.Windows.Forms.Label();
            this.lUslugiBrutto = new System.Windows.Forms.Label();
            this.lRazemNetto = new System.Windows.Forms.Label();
            this.lRazemBrutto = new System.Windows.Forms.Label();
            this.lKosztNettoTowar = new System.Windows.Forms.Label();
            this.lKosztNettoUslugi = new System.Windows.Forms.Label();
            this.lKosztNetto = new System.Windows.Forms.Label();
            this.lZyskNetto = new System.Windows.Forms.Label();
            this.dgvInstynkt = new System.Windows.Forms.DataGridView();
            this.btMaterialJednorazowa = new System.Windows.Forms.Button();
            this.btMaterialDoTowarow = new System.Windows.Forms.Button();
            this.dgvMaterialy = new System.Windows.Forms.DataGridView();
            this.laMech1 = new System.Windows.Forms.Label();
            this.cbmechanik1 = new System.Windows.Forms.ComboBox();
            this.nrmech1 = new System.Windows.Forms.NumericUpDown();
            this.nrMech1GP = new System.Windows.Forms.NumericUpDown();
            this.nrMech1GB = new System.Windows.Forms.NumericUpDown();
            this.nrMech1Stawka = new System.Windows.Forms.NumericUpDown();
            this.laMech2 = new System.Windows.Forms.Label();
            this.cbmechanik2 = new System.Windows.Forms.ComboBox();
            this.nrmech2 = new System.Windows.Forms.NumericUpDown();
            this.nrMech2GP = new System.Windows.Forms.NumericUpDown();
            this.nrMech2GB = new System.Windows.Forms.NumericUpDown();
            this.nrMech2Stawka = new System.Windows.Forms.NumericUpDown();
            this.laMech3 = new System.Windows.Forms.Label();
            this.cbmechanik3 = new System.Windows.Forms.ComboBox();
            this.nrmech3 = new System.Windows.Forms.NumericUpDown();
            this.nrMech3GP = new System.Windows.Forms.NumericUpDown();
            this.nrMech3GB = new System.Windows.Forms.NumericUpDown();
            this.nrMech3Stawka = new System.Windows.Forms.NumericUpDown();
            this.laMech4 = new System.Windows.Forms.Label();
            this.cbmechanik4 = new System.Windows.Forms.ComboBox();
            this.nrmech4 = new System.Windows.Forms.NumericUpDown();
            this.nrMech4GP = new System.Windows.Forms.NumericUpDown();
            this.nrMech4GB = new System.Windows.Forms.NumericUpDown();
            this.nrMech4Stawka = new System.Windows.Forms.NumericUpDown();
            this.laMech5 = new System.Windows.Forms.Label();
            this.cbmechanik5 = new System.Windows.Forms.ComboBox();
            this.nrmech5 = new System.Windows.Forms.NumericUpDown();
            this.nrMech5GP = new System.Windows.Forms.NumericUpDown();
            this.nrMech5GB = new System.Windows.Forms.NumericUpDown();
            this.nrMech5Stawka = new System.Windows.Forms.NumericUpDown();
            this.chWczytajEcp = new System.Windows.Forms.CheckBox();
            this.dgvFoto = new System.Windows.Forms.DataGridView();
            this.dgvCenyKh = new System.Windows.Forms.DataGridView();
            this.dgvFifo = new System.Windows.Forms.DataGridView();
            this.dgvListaZadan = new System.Windows.Forms.DataGridView();
            this.chDniPlusPytaj = new System.Windows.Forms.CheckBox();
            this.chInstynktIlosc = new System.Windows.Forms.CheckBox();
            this.chInstynktIloscInnaSzt = new System.Windows.Forms.CheckBox();
            this.chLiczOdNettoZawsze = new System.Windows.Forms.CheckBox();
            this.chLiczOdNetto = new System.Windows.Forms.CheckBox();
            this.chKolorujBraki = new System.Windows.Forms.CheckBox();
            this.chZadatekAutomat = new System.Windows.Forms.CheckBox();
            this.chPrzenosKosztZeZlecenia = new System.Windows.Forms.CheckBox();
            this.chDrukujKlient = new System.Windows.Forms.CheckBox();
            this.chDrukujSerwis = new System.Windows.Forms.CheckBox();
            this.chPrzepiszNrZostatniejSerwis = new System.Windows.Forms.CheckBox();
            this.chPrzepiszEmailZostatniejSerwis = new System.Windows.Forms.CheckBox();
            this.chZlecenieWww = new System.Windows.Forms.CheckBox();
            this.chZlecenieWwwPanel = new System.Windows.Forms.CheckBox();
            this.chZlecenieKomunikaty = new System.Windows.Forms.CheckBox();
            this.chAutomatOdbiorca = new System.Windows.Forms.CheckBox();
            this.chAutomatPojazd = new System.Windows.Forms.CheckBox();
            this.chKatalogDomyslny = new System.Windows.Forms.CheckBox();
            this.chPrzenosUwagi = new System.Windows.Forms.CheckBox();
            this.chPrzenosUwagiUkryte = new System.Windows.Forms.CheckBox();
            this.chPrzenosZlPw1 = new System.Windows.Forms.CheckBox();
            this.chPrzenosZlPw2 = new System.Windows.Forms.CheckBox();
            this.chPrzenosZlPw3 = new System.Windows.Forms.CheckBox();
            this.chPrzenosZlPw4 = new System.Windows.Forms.CheckBox();
            this.chPrzenosZlPw5 = new System.Windows.Forms.CheckBox();
            this.chPrzenosZlPw6 = new System.Windows.Forms.CheckBox();
            this.textZlecWwwDoStopka = new System.Windows.Forms.TextBox();
            this.gbMenadzer = new System.Windows.Forms.GroupBox();
            this.chMenNalProw = new System.Windows.Forms.CheckBox();
            this.label79 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.dgvNaglowek = new System.Windows.Forms.DataGridView();
            this.rNaglowekWczytajGT = new System.Windows.Forms.RichTextBox();
            this.rNaglowekWczytajNEXO = new System.Windows.Forms.RichTextBox();
            this.rNaglowekWczytajValraNex = new System.Windows.Forms.RichTextBox();
            this.rPozycjeWczytajGT = new System.Windows.Forms.RichTextBox();
            this.rPozycjeWczytajNEXO = new System.Windows.Forms.RichTextBox();
            this.rPozycjeWczytajValraNex = new System.Windows.Forms.RichTextBox();
            this.rPozycjeDodaj = new System.Windows.Forms.RichTextBox();
            this.rNaglowekDodaj = new System.Windows.Forms.RichTextBox();
            this.rNaglowekPopraw = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.nrDniPlus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZastepcze)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZastepczeTerminy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialyPodglad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrTrasa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrKodKreskowyIlosc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrTowary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrUslugi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTowary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInstynkt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrmech1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMech1GP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMech1GB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMech1Stawka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrmech2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMech2GP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMech2GB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMech2Stawka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrmech3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMech3GP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMech3GB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMech3Stawka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrmech4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMech4GP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMech4GB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMech4Stawka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrmech5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMech5GP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMech5GB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMech5Stawka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFoto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCenyKh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFifo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvListaZadan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNaglowek)).BeginInit();
            this.SuspendLayout();
            // lbZlecNrPelny
            this.lbZlecNrPelny.Location = new System.Drawing.Point(8, 8);
            this.lbZlecNrPelny.Name = "lbZlecNrPelny";
            this.lbZlecNrPelny.Size = new System.Drawing.Size(380, 20);
            this.lbZlecNrPelny.Text = "Zlecenie nr: (AUTO)";
            this.lbZlecNrPelny.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            // lbZlecenie
            this.lbZlecenie.Location = new System.Drawing.Point(8, 30);
            this.lbZlecenie.Name = "lbZlecenie";
            this.lbZlecenie.Size = new System.Drawing.Size(60, 18);
            this.lbZlecenie.Text = "(AUTO)";
            // textSymbolZlec
            this.textSymbolZlec.Location = new System.Drawing.Point(70, 28);
            this.textSymbolZlec.Name = "textSymbolZlec";
            this.textSymbolZlec.Size = new System.Drawing.Size(60, 20);
            // lbMc
            this.lbMc.Location = new System.Drawing.Point(135, 30);
            this.lbMc.Name = "lbMc";
            this.lbMc.Size = new System.Drawing.Size(30, 18);
            this.lbMc.Text = "";
            // lbRok
            this.lbRok.Location = new System.Drawing.Point(165, 30);
            this.lbRok.Name = "lbRok";
            this.lbRok.Size = new System.Drawing.Size(40, 18);
            this.lbRok.Text = "";
            // pcAddKalendarz
            this.pcAddKalendarz.Location = new System.Drawing.Point(370, 28);
            this.pcAddKalendarz.Name = "pcAddKalendarz";
            this.pcAddKalendarz.Size = new System.Drawing.Size(24, 24);
            this.pcAddKalendarz.BackColor = System.Drawing.Color.LightSteelBlue;
            // dtZlecOtwarcie
            this.dtZlecOtwarcie.Location = new System.Drawing.Point(8, 54);
            this.dtZlecOtwarcie.Name = "dtZlecOtwarcie";
            this.dtZlecOtwarcie.Size = new System.Drawing.Size(190, 21);
            // dtZlecZamkniecie
            this.dtZlecZamkniecie.Location = new System.Drawing.Point(203, 54);
            this.dtZlecZamkniecie.Name = "dtZlecZamkniecie";
            this.dtZlecZamkniecie.Size = new System.Drawing.Size(190, 21);
            // dtZlecPanelZlecen
            this.dtZlecPanelZlecen.Location = new System.Drawing.Point(8, 78);
            this.dtZlecPanelZlecen.Name = "dtZlecPanelZlecen";
            this.dtZlecPanelZlecen.Size = new System.Drawing.Size(190, 21);
            // cbStatus
            this.cbStatus.Location = new System.Drawing.Point(203, 78);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(190, 21);
            // cbZlecRodzaj
            this.cbZlecRodzaj.Location = new System.Drawing.Point(8, 102);
            this.cbZlecRodzaj.Name = "cbZlecRodzaj";
            this.cbZlecRodzaj.Size = new System.Drawing.Size(190, 21);
            // cbZlecPodTyp
            this.cbZlecPodTyp.Location = new System.Drawing.Point(203, 102);
            this.cbZlecPodTyp.Name = "cbZlecPodTyp";
            this.cbZlecPodTyp.Size = new System.Drawing.Size(190, 21);
            // cbKategoria
            this.cbKategoria.Location = new System.Drawing.Point(8, 126);
            this.cbKategoria.Name = "cbKategoria";
            this.cbKategoria.Size = new System.Drawing.Size(190, 21);
            // cbUzytkownik
            this.cbUzytkownik.Location = new System.Drawing.Point(203, 126);
            this.cbUzytkownik.Name = "cbUzytkownik";
            this.cbUzytkownik.Size = new System.Drawing.Size(190, 21);
            // cbMechanik
            this.cbMechanik.Location = new System.Drawing.Point(8, 150);
            this.cbMechanik.Name = "cbMechanik";
            this.cbMechanik.Size = new System.Drawing.Size(190, 21);
            // cbStanowiska
            this.cbStanowiska.Location = new System.Drawing.Point(203, 150);
            this.cbStanowiska.Name = "cbStanowiska";
            this.cbStanowiska.Size = new System.Drawing.Size(190, 21);
            // cbOdebral
            this.cbOdebral.Location = new System.Drawing.Point(8, 174);
            this.cbOdebral.Name = "cbOdebral";
            this.cbOdebral.Size = new System.Drawing.Size(190, 21);
            // nrDniPlus
            this.nrDniPlus.Location = new System.Drawing.Point(203, 174);
            this.nrDniPlus.Name = "nrDniPlus";
            this.nrDniPlus.Size = new System.Drawing.Size(190, 21);
            // tabControl2
            this.tabControl2.Location = new System.Drawing.Point(406, 5);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Size = new System.Drawing.Size(562, 174);
            this.tabControl2.Controls.Add(this.tabPage21);
            this.tabControl2.Controls.Add(this.tabPage22);
            this.tabControl2.Controls.Add(this.tabPage24);
            this.tabControl2.Controls.Add(this.tabPage23);
            // tabPage21
            this.tabPage21.Name = "tabPage21";
            this.tabPage21.Text = "Klient";
            this.tabPage21.UseVisualStyleBackColor = true;
            this.tabPage21.Controls.Add(this.btOdbiorca);
            this.tabPage21.Controls.Add(this.btRabatKlient);
            this.tabPage21.Controls.Add(this.label11);
            this.tabPage21.Controls.Add(this.textKhId);
            this.tabPage21.Controls.Add(this.lbSymbol);
            this.tabPage21.Controls.Add(this.lbNazwa);
            this.tabPage21.Controls.Add(this.lbMiasto);
            this.tabPage21.Controls.Add(this.lbUlica);
            this.tabPage21.Controls.Add(this.lbNip);
            this.tabPage21.Controls.Add(this.textTelefon);
            this.tabPage21.Controls.Add(this.textZlTelefon);
            this.tabPage21.Controls.Add(this.textEmail);
            // tabPage22
            this.tabPage22.Name = "tabPage22";
            this.tabPage22.Text = "Pojazd";
            this.tabPage22.UseVisualStyleBackColor = true;
            this.tabPage22.Controls.Add(this.btPojazd);
            this.tabPage22.Controls.Add(this.btPojazdKarta);
            this.tabPage22.Controls.Add(this.btAutodata);
            this.tabPage22.Controls.Add(this.textPojID);
            this.tabPage22.Controls.Add(this.textPojNrRej);
            this.tabPage22.Controls.Add(this.textPojMarka);
            this.tabPage22.Controls.Add(this.textPojModel);
            this.tabPage22.Controls.Add(this.textPojRodzaj);
            this.tabPage22.Controls.Add(this.textPojNadwozie);
            this.tabPage22.Controls.Add(this.tpVin);
            this.tabPage22.Controls.Add(this.textPojVin);
            this.tabPage22.Controls.Add(this.tpPojemnosc);
            this.tabPage22.Controls.Add(this.textPojPojemnosc);
            this.tabPage22.Controls.Add(this.textPojRokprod);
            this.tabPage22.Controls.Add(this.tpRodzajPaliwa);
            this.tabPage22.Controls.Add(this.textPojPaliwo);
            this.tabPage22.Controls.Add(this.tpMoc);
            this.tabPage22.Controls.Add(this.textMoc);
            this.tabPage22.Controls.Add(this.tpPrzebieg);
            this.tabPage22.Controls.Add(this.textPrzebieg);
            this.tabPage22.Controls.Add(this.textPojW1);
            this.tabPage22.Controls.Add(this.textPojW2);
            this.tabPage22.Controls.Add(this.textPojW3);
            this.tabPage22.Controls.Add(this.textPojW4);
            this.tabPage22.Controls.Add(this.textOpis);
            this.tabPage22.Controls.Add(this.textOpisWww);
            // tabPage24
            this.tabPage24.Name = "tabPage24";
            this.tabPage24.Text = "Katalog";
            this.tabPage24.UseVisualStyleBackColor = true;
            this.tabPage24.Controls.Add(this.textKatalog);
            this.tabPage24.Controls.Add(this.webKatalog);
            // tabPage23
            this.tabPage23.Name = "tabPage23";
            this.tabPage23.Text = "Pojazd zastępczy";
            this.tabPage23.UseVisualStyleBackColor = true;
            this.tabPage23.Controls.Add(this.laZastepczeDostepne);
            this.tabPage23.Controls.Add(this.dgvZastepcze);
            this.tabPage23.Controls.Add(this.dgvZastepczeTerminy);
            // btOdbiorca
            this.btOdbiorca.Location = new System.Drawing.Point(5, 5);
            this.btOdbiorca.Name = "btOdbiorca";
            this.btOdbiorca.Size = new System.Drawing.Size(90, 24);
            this.btOdbiorca.Text = "Klient";
            this.btOdbiorca.UseVisualStyleBackColor = true;
            // btRabatKlient
            this.btRabatKlient.Location = new System.Drawing.Point(5, 32);
            this.btRabatKlient.Name = "btRabatKlient";
            this.btRabatKlient.Size = new System.Drawing.Size(90, 24);
            this.btRabatKlient.Text = "Rabaty";
            this.btRabatKlient.UseVisualStyleBackColor = true;
            // label11
            this.label11.Location = new System.Drawing.Point(5, 60);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(90, 18);
            this.label11.Text = "Przypisz pojazd";
            this.label11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label11.ForeColor = System.Drawing.Color.Navy;
            // textKhId
            this.textKhId.Location = new System.Drawing.Point(5, 82);
            this.textKhId.Name = "textKhId";
            this.textKhId.Size = new System.Drawing.Size(90, 20);
            this.textKhId.Visible = false;
            // lbSymbol
            this.lbSymbol.Location = new System.Drawing.Point(100, 5);
            this.lbSymbol.Name = "lbSymbol";
            this.lbSymbol.Size = new System.Drawing.Size(300, 18);
            this.lbSymbol.Text = "";
            // lbNazwa
            this.lbNazwa.Location = new System.Drawing.Point(100, 25);
            this.lbNazwa.Name = "lbNazwa";
            this.lbNazwa.Size = new System.Drawing.Size(300, 18);
            this.lbNazwa.Text = "";
            // lbMiasto
            this.lbMiasto.Location = new System.Drawing.Point(100, 45);
            this.lbMiasto.Name = "lbMiasto";
            this.lbMiasto.Size = new System.Drawing.Size(300, 18);
            this.lbMiasto.Text = "";
            // lbUlica
            this.lbUlica.Location = new System.Drawing.Point(100, 65);
            this.lbUlica.Name = "lbUlica";
            this.lbUlica.Size = new System.Drawing.Size(300, 18);
            this.lbUlica.Text = "";
            // lbNip
            this.lbNip.Location = new System.Drawing.Point(100, 85);
            this.lbNip.Name = "lbNip";
            this.lbNip.Size = new System.Drawing.Size(300, 18);
            this.lbNip.Text = "";
            // textTelefon
            this.textTelefon.Location = new System.Drawing.Point(405, 5);
            this.textTelefon.Name = "textTelefon";
            this.textTelefon.Size = new System.Drawing.Size(140, 20);
            // textZlTelefon
            this.textZlTelefon.Location = new System.Drawing.Point(405, 29);
            this.textZlTelefon.Name = "textZlTelefon";
            this.textZlTelefon.Size = new System.Drawing.Size(140, 20);
            // textEmail
            this.textEmail.Location = new System.Drawing.Point(405, 53);
            this.textEmail.Name = "textEmail";
            this.textEmail.Size = new System.Drawing.Size(140, 20);
            // btPojazd
            this.btPojazd.Location = new System.Drawing.Point(5, 5);
            this.btPojazd.Name = "btPojazd";
            this.btPojazd.Size = new System.Drawing.Size(90, 24);
            this.btPojazd.Text = "Pojazd";
            this.btPojazd.UseVisualStyleBackColor = true;
            // btPojazdKarta
            this.btPojazdKarta.Location = new System.Drawing.Point(5, 32);
            this.btPojazdKarta.Name = "btPojazdKarta";
            this.btPojazdKarta.Size = new System.Drawing.Size(90, 24);
            this.btPojazdKarta.Text = "Karta";
            this.btPojazdKarta.UseVisualStyleBackColor = true;
            // btAutodata
            this.btAutodata.Location = new System.Drawing.Point(5, 59);
            this.btAutodata.Name = "btAutodata";
            this.btAutodata.Size = new System.Drawing.Size(90, 24);
            this.btAutodata.Text = "Autodata";
            this.btAutodata.UseVisualStyleBackColor = true;
            // textPojID
            this.textPojID.Location = new System.Drawing.Point(5, 86);
            this.textPojID.Name = "textPojID";
            this.textPojID.Size = new System.Drawing.Size(90, 20);
            this.textPojID.Visible = false;
            // textPojNrRej
            this.textPojNrRej.Location = new System.Drawing.Point(100, 5);
            this.textPojNrRej.Name = "textPojNrRej";
            this.textPojNrRej.Size = new System.Drawing.Size(145, 20);
            // textPojMarka
            this.textPojMarka.Location = new System.Drawing.Point(100, 28);
            this.textPojMarka.Name = "textPojMarka";
            this.textPojMarka.Size = new System.Drawing.Size(145, 20);
            // textPojModel
            this.textPojModel.Location = new System.Drawing.Point(100, 51);
            this.textPojModel.Name = "textPojModel";
            this.textPojModel.Size = new System.Drawing.Size(145, 20);
            // textPojRodzaj
            this.textPojRodzaj.Location = new System.Drawing.Point(100, 74);
            this.textPojRodzaj.Name = "textPojRodzaj";
            this.textPojRodzaj.Size = new System.Drawing.Size(145, 20);
            // textPojNadwozie
            this.textPojNadwozie.Location = new System.Drawing.Point(100, 97);
            this.textPojNadwozie.Name = "textPojNadwozie";
            this.textPojNadwozie.Size = new System.Drawing.Size(145, 20);
            // tpVin
            this.tpVin.Location = new System.Drawing.Point(100, 122);
            this.tpVin.Name = "tpVin";
            this.tpVin.Size = new System.Drawing.Size(70, 18);
            this.tpVin.Text = "VIN:";
            // textPojVin
            this.textPojVin.Location = new System.Drawing.Point(170, 120);
            this.textPojVin.Name = "textPojVin";
            this.textPojVin.Size = new System.Drawing.Size(75, 20);
            // tpPojemnosc
            this.tpPojemnosc.Location = new System.Drawing.Point(250, 7);
            this.tpPojemnosc.Name = "tpPojemnosc";
            this.tpPojemnosc.Size = new System.Drawing.Size(70, 18);
            this.tpPojemnosc.Text = "Pojemność:";
            // textPojPojemnosc
            this.textPojPojemnosc.Location = new System.Drawing.Point(320, 5);
            this.textPojPojemnosc.Name = "textPojPojemnosc";
            this.textPojPojemnosc.Size = new System.Drawing.Size(75, 20);
            // textPojRokprod
            this.textPojRokprod.Location = new System.Drawing.Point(250, 28);
            this.textPojRokprod.Name = "textPojRokprod";
            this.textPojRokprod.Size = new System.Drawing.Size(145, 20);
            // tpRodzajPaliwa
            this.tpRodzajPaliwa.Location = new System.Drawing.Point(250, 53);
            this.tpRodzajPaliwa.Name = "tpRodzajPaliwa";
            this.tpRodzajPaliwa.Size = new System.Drawing.Size(70, 18);
            this.tpRodzajPaliwa.Text = "Paliwo:";
            // textPojPaliwo
            this.textPojPaliwo.Location = new System.Drawing.Point(320, 51);
            this.textPojPaliwo.Name = "textPojPaliwo";
            this.textPojPaliwo.Size = new System.Drawing.Size(75, 20);
            // tpMoc
            this.tpMoc.Location = new System.Drawing.Point(250, 76);
            this.tpMoc.Name = "tpMoc";
            this.tpMoc.Size = new System.Drawing.Size(70, 18);
            this.tpMoc.Text = "Moc:";
            // textMoc
            this.textMoc.Location = new System.Drawing.Point(320, 74);
            this.textMoc.Name = "textMoc";
            this.textMoc.Size = new System.Drawing.Size(75, 20);
            // tpPrzebieg
            this.tpPrzebieg.Location = new System.Drawing.Point(250, 99);
            this.tpPrzebieg.Name = "tpPrzebieg";
            this.tpPrzebieg.Size = new System.Drawing.Size(70, 18);
            this.tpPrzebieg.Text = "Przebieg:";
            // textPrzebieg
            this.textPrzebieg.Location = new System.Drawing.Point(320, 97);
            this.textPrzebieg.Name = "textPrzebieg";
            this.textPrzebieg.Size = new System.Drawing.Size(75, 20);
            // textPojW1
            this.textPojW1.Location = new System.Drawing.Point(250, 120);
            this.textPojW1.Name = "textPojW1";
            this.textPojW1.Size = new System.Drawing.Size(145, 20);
            // textPojW2
            this.textPojW2.Location = new System.Drawing.Point(400, 5);
            this.textPojW2.Name = "textPojW2";
            this.textPojW2.Size = new System.Drawing.Size(145, 20);
            // textPojW3
            this.textPojW3.Location = new System.Drawing.Point(400, 28);
            this.textPojW3.Name = "textPojW3";
            this.textPojW3.Size = new System.Drawing.Size(145, 20);
            // textPojW4
            this.textPojW4.Location = new System.Drawing.Point(400, 51);
            this.textPojW4.Name = "textPojW4";
            this.textPojW4.Size = new System.Drawing.Size(145, 20);
            // textOpis
            this.textOpis.Location = new System.Drawing.Point(400, 74);
            this.textOpis.Name = "textOpis";
            this.textOpis.Size = new System.Drawing.Size(145, 20);
            // textOpisWww
            this.textOpisWww.Location = new System.Drawing.Point(400, 97);
            this.textOpisWww.Name = "textOpisWww";
            this.textOpisWww.Size = new System.Drawing.Size(145, 20);
            // textKatalog
            this.textKatalog.Location = new System.Drawing.Point(5, 5);
            this.textKatalog.Name = "textKatalog";
            this.textKatalog.Size = new System.Drawing.Size(540, 20);
            // webKatalog
            this.webKatalog.Location = new System.Drawing.Point(5, 28);
            this.webKatalog.Name = "webKatalog";
            this.webKatalog.Size = new System.Drawing.Size(540, 115);
            // laZastepczeDostepne
            this.laZastepczeDostepne.Location = new System.Drawing.Point(5, 5);
            this.laZastepczeDostepne.Name = "laZastepczeDostepne";
            this.laZastepczeDostepne.Size = new System.Drawing.Size(250, 18);
            this.laZastepczeDostepne.Text = "Dostępne pojazdy zastępcze";
            // dgvZastepcze
            this.dgvZastepcze.Location = new System.Drawing.Point(5, 25);
            this.dgvZastepcze.Name = "dgvZastepcze";
            this.dgvZastepcze.Size = new System.Drawing.Size(270, 118);
            this.dgvZastepcze.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // dgvZastepczeTerminy
            this.dgvZastepczeTerminy.Location = new System.Drawing.Point(280, 25);
            this.dgvZastepczeTerminy.Name = "dgvZastepczeTerminy";
            this.dgvZastepczeTerminy.Size = new System.Drawing.Size(268, 118);
            this.dgvZastepczeTerminy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // tabControl5
            this.tabControl5.Location = new System.Drawing.Point(406, 5);
            this.tabControl5.Name = "tabControl5";
            this.tabControl5.Size = new System.Drawing.Size(562, 174);
            this.tabControl5.Visible = false;
            this.tabControl5.Controls.Add(this.tabPage51);
            // tabPage51
            this.tabPage51.Name = "tabPage51";
            this.tabPage51.Text = "Refrakcja";
            this.tabPage51.UseVisualStyleBackColor = true;
            this.tabPage51.Controls.Add(this.dopsfera);
            this.tabPage51.Controls.Add(this.dopcyl);
            this.tabPage51.Controls.Add(this.dopos);
            this.tabPage51.Controls.Add(this.dopadd);
            this.tabPage51.Controls.Add(this.doppd);
            this.tabPage51.Controls.Add(this.doppryzma);
            this.tabPage51.Controls.Add(this.dopbaza);
            this.tabPage51.Controls.Add(this.dopwm);
            this.tabPage51.Controls.Add(this.dopkrzyw);
            this.tabPage51.Controls.Add(this.dopsrednica);
            this.tabPage51.Controls.Add(this.dolsfera);
            this.tabPage51.Controls.Add(this.dolcyl);
            this.tabPage51.Controls.Add(this.dolos);
            this.tabPage51.Controls.Add(this.doladd);
            this.tabPage51.Controls.Add(this.dolpd);
            this.tabPage51.Controls.Add(this.dolpryzma);
            this.tabPage51.Controls.Add(this.dolbaza);
            this.tabPage51.Controls.Add(this.dolwm);
            this.tabPage51.Controls.Add(this.dolkrzyw);
            this.tabPage51.Controls.Add(this.dolsrednica);
            this.tabPage51.Controls.Add(this.bopsfera);
            this.tabPage51.Controls.Add(this.bopcyl);
            this.tabPage51.Controls.Add(this.bopos);
            this.tabPage51.Controls.Add(this.bopadd);
            this.tabPage51.Controls.Add(this.boppd);
            this.tabPage51.Controls.Add(this.boppryzma);
            this.tabPage51.Controls.Add(this.bopbaza);
            this.tabPage51.Controls.Add(this.bopwm);
            this.tabPage51.Controls.Add(this.bopkrzyw);
            this.tabPage51.Controls.Add(this.bopsrednica);
            this.tabPage51.Controls.Add(this.bolsfera);
            this.tabPage51.Controls.Add(this.bolcyl);
            this.tabPage51.Controls.Add(this.bolos);
            this.tabPage51.Controls.Add(this.boladd);
            this.tabPage51.Controls.Add(this.bolpd);
            this.tabPage51.Controls.Add(this.bolpryzma);
            this.tabPage51.Controls.Add(this.bolbaza);
            this.tabPage51.Controls.Add(this.bolwm);
            this.tabPage51.Controls.Add(this.bolkrzyw);
            this.tabPage51.Controls.Add(this.bolsrednica);
            // dopsfera
            this.dopsfera.Location = new System.Drawing.Point(5, 5);
            this.dopsfera.Name = "dopsfera";
            this.dopsfera.Size = new System.Drawing.Size(50, 20);
            // dopcyl
            this.dopcyl.Location = new System.Drawing.Point(59, 5);
            this.dopcyl.Name = "dopcyl";
            this.dopcyl.Size = new System.Drawing.Size(50, 20);
            // dopos
            this.dopos.Location = new System.Drawing.Point(113, 5);
            this.dopos.Name = "dopos";
            this.dopos.Size = new System.Drawing.Size(50, 20);
            // dopadd
            this.dopadd.Location = new System.Drawing.Point(167, 5);
            this.dopadd.Name = "dopadd";
            this.dopadd.Size = new System.Drawing.Size(50, 20);
            // doppd
            this.doppd.Location = new System.Drawing.Point(221, 5);
            this.doppd.Name = "doppd";
            this.doppd.Size = new System.Drawing.Size(50, 20);
            // doppryzma
            this.doppryzma.Location = new System.Drawing.Point(275, 5);
            this.doppryzma.Name = "doppryzma";
            this.doppryzma.Size = new System.Drawing.Size(50, 20);
            // dopbaza
            this.dopbaza.Location = new System.Drawing.Point(329, 5);
            this.dopbaza.Name = "dopbaza";
            this.dopbaza.Size = new System.Drawing.Size(50, 20);
            // dopwm
            this.dopwm.Location = new System.Drawing.Point(383, 5);
            this.dopwm.Name = "dopwm";
            this.dopwm.Size = new System.Drawing.Size(50, 20);
            // dopkrzyw
            this.dopkrzyw.Location = new System.Drawing.Point(437, 5);
            this.dopkrzyw.Name = "dopkrzyw";
            this.dopkrzyw.Size = new System.Drawing.Size(50, 20);
            // dopsrednica
            this.dopsrednica.Location = new System.Drawing.Point(491, 5);
            this.dopsrednica.Name = "dopsrednica";
            this.dopsrednica.Size = new System.Drawing.Size(50, 20);
            // dolsfera
            this.dolsfera.Location = new System.Drawing.Point(5, 31);
            this.dolsfera.Name = "dolsfera";
            this.dolsfera.Size = new System.Drawing.Size(50, 20);
            // dolcyl
            this.dolcyl.Location = new System.Drawing.Point(59, 31);
            this.dolcyl.Name = "dolcyl";
            this.dolcyl.Size = new System.Drawing.Size(50, 20);
            // dolos
            this.dolos.Location = new System.Drawing.Point(113, 31);
            this.dolos.Name = "dolos";
            this.dolos.Size = new System.Drawing.Size(50, 20);
            // doladd
            this.doladd.Location = new System.Drawing.Point(167, 31);
            this.doladd.Name = "doladd";
            this.doladd.Size = new System.Drawing.Size(50, 20);
            // dolpd
            this.dolpd.Location = new System.Drawing.Point(221, 31);
            this.dolpd.Name = "dolpd";
            this.dolpd.Size = new System.Drawing.Size(50, 20);
            // dolpryzma
            this.dolpryzma.Location = new System.Drawing.Point(275, 31);
            this.dolpryzma.Name = "dolpryzma";
            this.dolpryzma.Size = new System.Drawing.Size(50, 20);
            // dolbaza
            this.dolbaza.Location = new System.Drawing.Point(329, 31);
            this.dolbaza.Name = "dolbaza";
            this.dolbaza.Size = new System.Drawing.Size(50, 20);
            // dolwm
            this.dolwm.Location = new System.Drawing.Point(383, 31);
            this.dolwm.Name = "dolwm";
            this.dolwm.Size = new System.Drawing.Size(50, 20);
            // dolkrzyw
            this.dolkrzyw.Location = new System.Drawing.Point(437, 31);
            this.dolkrzyw.Name = "dolkrzyw";
            this.dolkrzyw.Size = new System.Drawing.Size(50, 20);
            // dolsrednica
            this.dolsrednica.Location = new System.Drawing.Point(491, 31);
            this.dolsrednica.Name = "dolsrednica";
            this.dolsrednica.Size = new System.Drawing.Size(50, 20);
            // bopsfera
            this.bopsfera.Location = new System.Drawing.Point(5, 57);
            this.bopsfera.Name = "bopsfera";
            this.bopsfera.Size = new System.Drawing.Size(50, 20);
            // bopcyl
            this.bopcyl.Location = new System.Drawing.Point(59, 57);
            this.bopcyl.Name = "bopcyl";
            this.bopcyl.Size = new System.Drawing.Size(50, 20);
            // bopos
            this.bopos.Location = new System.Drawing.Point(113, 57);
            this.bopos.Name = "bopos";
            this.bopos.Size = new System.Drawing.Size(50, 20);
            // bopadd
            this.bopadd.Location = new System.Drawing.Point(167, 57);
            this.bopadd.Name = "bopadd";
            this.bopadd.Size = new System.Drawing.Size(50, 20);
            // boppd
            this.boppd.Location = new System.Drawing.Point(221, 57);
            this.boppd.Name = "boppd";
            this.boppd.Size = new System.Drawing.Size(50, 20);
            // boppryzma
            this.boppryzma.Location = new System.Drawing.Point(275, 57);
            this.boppryzma.Name = "boppryzma";
            this.boppryzma.Size = new System.Drawing.Size(50, 20);
            // bopbaza
            this.bopbaza.Location = new System.Drawing.Point(329, 57);
            this.bopbaza.Name = "bopbaza";
            this.bopbaza.Size = new System.Drawing.Size(50, 20);
            // bopwm
            this.bopwm.Location = new System.Drawing.Point(383, 57);
            this.bopwm.Name = "bopwm";
            this.bopwm.Size = new System.Drawing.Size(50, 20);
            // bopkrzyw
            this.bopkrzyw.Location = new System.Drawing.Point(437, 57);
            this.bopkrzyw.Name = "bopkrzyw";
            this.bopkrzyw.Size = new System.Drawing.Size(50, 20);
            // bopsrednica
            this.bopsrednica.Location = new System.Drawing.Point(491, 57);
            this.bopsrednica.Name = "bopsrednica";
            this.bopsrednica.Size = new System.Drawing.Size(50, 20);
            // bolsfera
            this.bolsfera.Location = new System.Drawing.Point(5, 83);
            this.bolsfera.Name = "bolsfera";
            this.bolsfera.Size = new System.Drawing.Size(50, 20);
            // bolcyl
            this.bolcyl.Location = new System.Drawing.Point(59, 83);
            this.bolcyl.Name = "bolcyl";
            this.bolcyl.Size = new System.Drawing.Size(50, 20);
            // bolos
            this.bolos.Location = new System.Drawing.Point(113, 83);
            this.bolos.Name = "bolos";
            this.bolos.Size = new System.Drawing.Size(50, 20);
            // boladd
            this.boladd.Location = new System.Drawing.Point(167, 83);
            this.boladd.Name = "boladd";
            this.boladd.Size = new System.Drawing.Size(50, 20);
            // bolpd
            this.bolpd.Location = new System.Drawing.Point(221, 83);
            this.bolpd.Name = "bolpd";
            this.bolpd.Size = new System.Drawing.Size(50, 20);
            // bolpryzma
            this.bolpryzma.Location = new System.Drawing.Point(275, 83);
            this.bolpryzma.Name = "bolpryzma";
            this.bolpryzma.Size = new System.Drawing.Size(50, 20);
            // bolbaza
            this.bolbaza.Location = new System.Drawing.Point(329, 83);
            this.bolbaza.Name = "bolbaza";
            this.bolbaza.Size = new System.Drawing.Size(50, 20);
            // bolwm
            this.bolwm.Location = new System.Drawing.Point(383, 83);
            this.bolwm.Name = "bolwm";
            this.bolwm.Size = new System.Drawing.Size(50, 20);
            // bolkrzyw
            this.bolkrzyw.Location = new System.Drawing.Point(437, 83);
            this.bolkrzyw.Name = "bolkrzyw";
            this.bolkrzyw.Size = new System.Drawing.Size(50, 20);
            // bolsrednica
            this.bolsrednica.Location = new System.Drawing.Point(491, 83);
            this.bolsrednica.Name = "bolsrednica";
            this.bolsrednica.Size = new System.Drawing.Size(50, 20);
            // tabControl6
            this.tabControl6.Location = new System.Drawing.Point(406, 5);
            this.tabControl6.Name = "tabControl6";
            this.tabControl6.Size = new System.Drawing.Size(562, 174);
            this.tabControl6.Visible = false;
            this.tabControl6.Controls.Add(this.tabPage61);
            // tabPage61
            this.tabPage61.Name = "tabPage61";
            this.tabPage61.Text = "Materiały pozycji";
            this.tabPage61.UseVisualStyleBackColor = true;
            this.tabPage61.Controls.Add(this.dgvMaterialyPodglad);
            // dgvMaterialyPodglad
            this.dgvMaterialyPodglad.Location = new System.Drawing.Point(5, 5);
            this.dgvMaterialyPodglad.Name = "dgvMaterialyPodglad";
            this.dgvMaterialyPodglad.Size = new System.Drawing.Size(540, 135);
            this.dgvMaterialyPodglad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMaterialyPodglad.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // btZapisz
            this.btZapisz.Location = new System.Drawing.Point(975, 8);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(120, 30);
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.UseVisualStyleBackColor = true;
            // button8
            this.button8.Location = new System.Drawing.Point(975, 42);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(120, 30);
            this.button8.Text = "Zamknij";
            this.button8.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button8.UseVisualStyleBackColor = true;
            // btZapiszKopia
            this.btZapiszKopia.Location = new System.Drawing.Point(975, 76);
            this.btZapiszKopia.Name = "btZapiszKopia";
            this.btZapiszKopia.Size = new System.Drawing.Size(120, 30);
            this.btZapiszKopia.Text = "Zapisz";
            this.btZapiszKopia.Visible = false;
            this.btZapiszKopia.UseVisualStyleBackColor = true;
            // btInfo
            this.btInfo.Location = new System.Drawing.Point(975, 110);
            this.btInfo.Name = "btInfo";
            this.btInfo.Size = new System.Drawing.Size(120, 24);
            this.btInfo.Text = "Info";
            this.btInfo.UseVisualStyleBackColor = true;
            // btProdukcja
            this.btProdukcja.Location = new System.Drawing.Point(975, 138);
            this.btProdukcja.Name = "btProdukcja";
            this.btProdukcja.Size = new System.Drawing.Size(120, 24);
            this.btProdukcja.Text = "Zamówienia";
            this.btProdukcja.UseVisualStyleBackColor = true;
            // textZlTelefonKopia
            this.textZlTelefonKopia.Location = new System.Drawing.Point(975, 166);
            this.textZlTelefonKopia.Name = "textZlTelefonKopia";
            this.textZlTelefonKopia.Size = new System.Drawing.Size(120, 20);
            this.textZlTelefonKopia.Visible = false;
            // textEmailKopia
            this.textEmailKopia.Location = new System.Drawing.Point(975, 190);
            this.textEmailKopia.Name = "textEmailKopia";
            this.textEmailKopia.Size = new System.Drawing.Size(120, 20);
            this.textEmailKopia.Visible = false;
            // tabControl1
            this.tabControl1.Location = new System.Drawing.Point(5, 185);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(963, 210);
            this.tabControl1.Controls.Add(this.tabPage11);
            this.tabControl1.Controls.Add(this.tabPage12);
            this.tabControl1.Controls.Add(this.tabPage13);
            this.tabControl1.Controls.Add(this.tabPage14);
            this.tabControl1.Controls.Add(this.tabPage15);
            this.tabControl1.Controls.Add(this.tabPage16);
            this.tabControl1.Controls.Add(this.tabPage17);
            this.tabControl1.Controls.Add(this.tabPage18);
            // tabPage11
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Text = "Zgłoszenie klienta";
            this.tabPage11.UseVisualStyleBackColor = true;
            this.tabPage11.Controls.Add(this.label6);
            this.tabPage11.Controls.Add(this.rZgloszenieKlienta);
            // tabPage12
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Text = "Opis naprawy";
            this.tabPage12.UseVisualStyleBackColor = true;
            this.tabPage12.Controls.Add(this.label10);
            this.tabPage12.Controls.Add(this.rOpisSerwisu);
            // tabPage13
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Text = "Uwagi";
            this.tabPage13.UseVisualStyleBackColor = true;
            this.tabPage13.Controls.Add(this.textUwagi);
            this.tabPage13.Controls.Add(this.textUwagiUkryte);
            // tabPage14
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.Text = "Pola własne";
            this.tabPage14.UseVisualStyleBackColor = true;
            this.tabPage14.Controls.Add(this.textZlPw1);
            this.tabPage14.Controls.Add(this.textZlPw2);
            this.tabPage14.Controls.Add(this.textZlPw3);
            this.tabPage14.Controls.Add(this.textZlPw4);
            this.tabPage14.Controls.Add(this.textZlPw5);
            this.tabPage14.Controls.Add(this.textZlPw6);
            // tabPage15
            this.tabPage15.Name = "tabPage15";
            this.tabPage15.Text = "Kolejna wizyta";
            this.tabPage15.UseVisualStyleBackColor = true;
            this.tabPage15.Controls.Add(this.kolejnaDt1);
            this.tabPage15.Controls.Add(this.kolejnaText1);
            this.tabPage15.Controls.Add(this.kolejnaDt2);
            this.tabPage15.Controls.Add(this.kolejnaText2);
            // tabPage16
            this.tabPage16.Name = "tabPage16";
            this.tabPage16.Text = "Historia";
            this.tabPage16.UseVisualStyleBackColor = true;
            this.tabPage16.Controls.Add(this.textHistoriaZlecenia);
            // tabPage17
            this.tabPage17.Name = "tabPage17";
            this.tabPage17.Text = "Dostawy";
            this.tabPage17.UseVisualStyleBackColor = true;
            this.tabPage17.Controls.Add(this.chTwZamowiony);
            this.tabPage17.Controls.Add(this.dtZamowienia);
            this.tabPage17.Controls.Add(this.chTwPrzyjety);
            this.tabPage17.Controls.Add(this.dtPrzyjeciaFZ);
            this.tabPage17.Controls.Add(this.textZamowienieUwagi);
            // tabPage18
            this.tabPage18.Name = "tabPage18";
            this.tabPage18.Text = "Trasa";
            this.tabPage18.UseVisualStyleBackColor = true;
            this.tabPage18.Controls.Add(this.chTrasa);
            this.tabPage18.Controls.Add(this.dtTrasa);
            this.tabPage18.Controls.Add(this.nrTrasa);
            this.tabPage18.Controls.Add(this.cbTrasaPracownik);
            this.tabPage18.Controls.Add(this.textTrasaKlient);
            this.tabPage18.Controls.Add(this.textTrasaMiasto);
            this.tabPage18.Controls.Add(this.textTrasaUlica);
            this.tabPage18.Controls.Add(this.textTrasaWspolrzedne);
            this.tabPage18.Controls.Add(this.textTrasaUwagi);
            // label6
            this.label6.Location = new System.Drawing.Point(5, 5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(200, 18);
            this.label6.Text = "Zgłoszenie klienta:";
            // rZgloszenieKlienta
            this.rZgloszenieKlienta.Location = new System.Drawing.Point(5, 25);
            this.rZgloszenieKlienta.Name = "rZgloszenieKlienta";
            this.rZgloszenieKlienta.Size = new System.Drawing.Size(940, 150);
            // label10
            this.label10.Location = new System.Drawing.Point(5, 5);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(200, 18);
            this.label10.Text = "Opis naprawy:";
            // rOpisSerwisu
            this.rOpisSerwisu.Location = new System.Drawing.Point(5, 25);
            this.rOpisSerwisu.Name = "rOpisSerwisu";
            this.rOpisSerwisu.Size = new System.Drawing.Size(940, 150);
            // textUwagi
            this.textUwagi.Location = new System.Drawing.Point(5, 5);
            this.textUwagi.Name = "textUwagi";
            this.textUwagi.Size = new System.Drawing.Size(465, 170);
            this.textUwagi.Multiline = true;
            // textUwagiUkryte
            this.textUwagiUkryte.Location = new System.Drawing.Point(475, 5);
            this.textUwagiUkryte.Name = "textUwagiUkryte";
            this.textUwagiUkryte.Size = new System.Drawing.Size(470, 170);
            this.textUwagiUkryte.Multiline = true;
            // textZlPw1
            this.textZlPw1.Location = new System.Drawing.Point(5, 5);
            this.textZlPw1.Name = "textZlPw1";
            this.textZlPw1.Size = new System.Drawing.Size(305, 20);
            // textZlPw2
            this.textZlPw2.Location = new System.Drawing.Point(320, 5);
            this.textZlPw2.Name = "textZlPw2";
            this.textZlPw2.Size = new System.Drawing.Size(305, 20);
            // textZlPw3
            this.textZlPw3.Location = new System.Drawing.Point(635, 5);
            this.textZlPw3.Name = "textZlPw3";
            this.textZlPw3.Size = new System.Drawing.Size(305, 20);
            // textZlPw4
            this.textZlPw4.Location = new System.Drawing.Point(5, 31);
            this.textZlPw4.Name = "textZlPw4";
            this.textZlPw4.Size = new System.Drawing.Size(305, 20);
            // textZlPw5
            this.textZlPw5.Location = new System.Drawing.Point(320, 31);
            this.textZlPw5.Name = "textZlPw5";
            this.textZlPw5.Size = new System.Drawing.Size(305, 20);
            // textZlPw6
            this.textZlPw6.Location = new System.Drawing.Point(635, 31);
            this.textZlPw6.Name = "textZlPw6";
            this.textZlPw6.Size = new System.Drawing.Size(305, 20);
            // kolejnaDt1
            this.kolejnaDt1.Location = new System.Drawing.Point(5, 5);
            this.kolejnaDt1.Name = "kolejnaDt1";
            this.kolejnaDt1.Size = new System.Drawing.Size(140, 20);
            // kolejnaText1
            this.kolejnaText1.Location = new System.Drawing.Point(150, 5);
            this.kolejnaText1.Name = "kolejnaText1";
            this.kolejnaText1.Size = new System.Drawing.Size(795, 20);
            // kolejnaDt2
            this.kolejnaDt2.Location = new System.Drawing.Point(5, 31);
            this.kolejnaDt2.Name = "kolejnaDt2";
            this.kolejnaDt2.Size = new System.Drawing.Size(140, 20);
            // kolejnaText2
            this.kolejnaText2.Location = new System.Drawing.Point(150, 31);
            this.kolejnaText2.Name = "kolejnaText2";
            this.kolejnaText2.Size = new System.Drawing.Size(795, 20);
            // textHistoriaZlecenia
            this.textHistoriaZlecenia.Location = new System.Drawing.Point(5, 5);
            this.textHistoriaZlecenia.Name = "textHistoriaZlecenia";
            this.textHistoriaZlecenia.Size = new System.Drawing.Size(940, 170);
            this.textHistoriaZlecenia.Multiline = true;
            this.textHistoriaZlecenia.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // chTwZamowiony
            this.chTwZamowiony.Location = new System.Drawing.Point(5, 5);
            this.chTwZamowiony.Name = "chTwZamowiony";
            this.chTwZamowiony.Size = new System.Drawing.Size(150, 20);
            this.chTwZamowiony.Text = "Towar zamówiony";
            // dtZamowienia
            this.dtZamowienia.Location = new System.Drawing.Point(160, 5);
            this.dtZamowienia.Name = "dtZamowienia";
            this.dtZamowienia.Size = new System.Drawing.Size(140, 20);
            this.dtZamowienia.Enabled = false;
            // chTwPrzyjety
            this.chTwPrzyjety.Location = new System.Drawing.Point(5, 31);
            this.chTwPrzyjety.Name = "chTwPrzyjety";
            this.chTwPrzyjety.Size = new System.Drawing.Size(150, 20);
            this.chTwPrzyjety.Text = "Towar przyjęty";
            // dtPrzyjeciaFZ
            this.dtPrzyjeciaFZ.Location = new System.Drawing.Point(160, 31);
            this.dtPrzyjeciaFZ.Name = "dtPrzyjeciaFZ";
            this.dtPrzyjeciaFZ.Size = new System.Drawing.Size(140, 20);
            this.dtPrzyjeciaFZ.Enabled = false;
            // textZamowienieUwagi
            this.textZamowienieUwagi.Location = new System.Drawing.Point(310, 5);
            this.textZamowienieUwagi.Name = "textZamowienieUwagi";
            this.textZamowienieUwagi.Size = new System.Drawing.Size(635, 46);
            this.textZamowienieUwagi.Multiline = true;
            // chTrasa
            this.chTrasa.Location = new System.Drawing.Point(5, 5);
            this.chTrasa.Name = "chTrasa";
            this.chTrasa.Size = new System.Drawing.Size(120, 20);
            this.chTrasa.Text = "Na trasie";
            // dtTrasa
            this.dtTrasa.Location = new System.Drawing.Point(130, 5);
            this.dtTrasa.Name = "dtTrasa";
            this.dtTrasa.Size = new System.Drawing.Size(140, 20);
            // nrTrasa
            this.nrTrasa.Location = new System.Drawing.Point(275, 5);
            this.nrTrasa.Name = "nrTrasa";
            this.nrTrasa.Size = new System.Drawing.Size(60, 20);
            this.nrTrasa.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            // cbTrasaPracownik
            this.cbTrasaPracownik.Location = new System.Drawing.Point(340, 5);
            this.cbTrasaPracownik.Name = "cbTrasaPracownik";
            this.cbTrasaPracownik.Size = new System.Drawing.Size(200, 21);
            // textTrasaKlient
            this.textTrasaKlient.Location = new System.Drawing.Point(5, 31);
            this.textTrasaKlient.Name = "textTrasaKlient";
            this.textTrasaKlient.Size = new System.Drawing.Size(465, 20);
            // textTrasaMiasto
            this.textTrasaMiasto.Location = new System.Drawing.Point(475, 31);
            this.textTrasaMiasto.Name = "textTrasaMiasto";
            this.textTrasaMiasto.Size = new System.Drawing.Size(465, 20);
            // textTrasaUlica
            this.textTrasaUlica.Location = new System.Drawing.Point(5, 57);
            this.textTrasaUlica.Name = "textTrasaUlica";
            this.textTrasaUlica.Size = new System.Drawing.Size(465, 20);
            // textTrasaWspolrzedne
            this.textTrasaWspolrzedne.Location = new System.Drawing.Point(475, 57);
            this.textTrasaWspolrzedne.Name = "textTrasaWspolrzedne";
            this.textTrasaWspolrzedne.Size = new System.Drawing.Size(465, 20);
            // textTrasaUwagi
            this.textTrasaUwagi.Location = new System.Drawing.Point(5, 83);
            this.textTrasaUwagi.Name = "textTrasaUwagi";
            this.textTrasaUwagi.Size = new System.Drawing.Size(465, 20);
            // tabControl3
            this.tabControl3.Location = new System.Drawing.Point(5, 400);
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.Size = new System.Drawing.Size(1090, 330);
            this.tabControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl3.Controls.Add(this.tabPage31);
            this.tabControl3.Controls.Add(this.tabPage32);
            this.tabControl3.Controls.Add(this.tabPage33);
            this.tabControl3.Controls.Add(this.tabPage34);
            this.tabControl3.Controls.Add(this.tabPage35);
            this.tabControl3.Controls.Add(this.tabPage36);
            this.tabControl3.Controls.Add(this.tabPage37);
            this.tabControl3.Controls.Add(this.tabPage38);
            // tabPage31
            this.tabPage31.Name = "tabPage31";
            this.tabPage31.Text = "Towary i usługi";
            this.tabPage31.UseVisualStyleBackColor = true;
            this.tabPage31.Controls.Add(this.btTowarDodaj);
            this.tabPage31.Controls.Add(this.btJednorazowa);
            this.tabPage31.Controls.Add(this.btCzytnik);
            this.tabPage31.Controls.Add(this.textKodKreskowy);
            this.tabPage31.Controls.Add(this.nrKodKreskowyIlosc);
            this.tabPage31.Controls.Add(this.pcInstynkt);
            this.tabPage31.Controls.Add(this.cbZestawyTowarowe);
            this.tabPage31.Controls.Add(this.cbRabatNanies);
            this.tabPage31.Controls.Add(this.nrTowary);
            this.tabPage31.Controls.Add(this.nrUslugi);
            this.tabPage31.Controls.Add(this.btAkordZaznaczAll);
            this.tabPage31.Controls.Add(this.btPlikiPozycja);
            this.tabPage31.Controls.Add(this.label78);
            this.tabPage31.Controls.Add(this.dgvTowary);
            this.tabPage31.Controls.Add(this.lTowaryNetto);
            this.tabPage31.Controls.Add(this.lTowaryBrutto);
            this.tabPage31.Controls.Add(this.lUslugiNetto);
            this.tabPage31.Controls.Add(this.lUslugiBrutto);
            this.tabPage31.Controls.Add(this.lRazemNetto);
            this.tabPage31.Controls.Add(this.lRazemBrutto);
            this.tabPage31.Controls.Add(this.lKosztNettoTowar);
            this.tabPage31.Controls.Add(this.lKosztNettoUslugi);
            this.tabPage31.Controls.Add(this.lKosztNetto);
            this.tabPage31.Controls.Add(this.lZyskNetto);
            this.tabPage31.Controls.Add(this.dgvInstynkt);
            // tabPage32
            this.tabPage32.Name = "tabPage32";
            this.tabPage32.Text = "Materiały";
            this.tabPage32.UseVisualStyleBackColor = true;
            this.tabPage32.Controls.Add(this.btMaterialJednorazowa);
            this.tabPage32.Controls.Add(this.btMaterialDoTowarow);
            this.tabPage32.Controls.Add(this.dgvMaterialy);
            // tabPage33
            this.tabPage33.Name = "tabPage33";
            this.tabPage33.Text = "Wykonali zlecenie";
            this.tabPage33.UseVisualStyleBackColor = true;
            this.tabPage33.Controls.Add(this.laMech1);
            this.tabPage33.Controls.Add(this.cbmechanik1);
            this.tabPage33.Controls.Add(this.nrmech1);
            this.tabPage33.Controls.Add(this.nrMech1GP);
            this.tabPage33.Controls.Add(this.nrMech1GB);
            this.tabPage33.Controls.Add(this.nrMech1Stawka);
            this.tabPage33.Controls.Add(this.laMech2);
            this.tabPage33.Controls.Add(this.cbmechanik2);
            this.tabPage33.Controls.Add(this.nrmech2);
            this.tabPage33.Controls.Add(this.nrMech2GP);
            this.tabPage33.Controls.Add(this.nrMech2GB);
            this.tabPage33.Controls.Add(this.nrMech2Stawka);
            this.tabPage33.Controls.Add(this.laMech3);
            this.tabPage33.Controls.Add(this.cbmechanik3);
            this.tabPage33.Controls.Add(this.nrmech3);
            this.tabPage33.Controls.Add(this.nrMech3GP);
            this.tabPage33.Controls.Add(this.nrMech3GB);
            this.tabPage33.Controls.Add(this.nrMech3Stawka);
            this.tabPage33.Controls.Add(this.laMech4);
            this.tabPage33.Controls.Add(this.cbmechanik4);
            this.tabPage33.Controls.Add(this.nrmech4);
            this.tabPage33.Controls.Add(this.nrMech4GP);
            this.tabPage33.Controls.Add(this.nrMech4GB);
            this.tabPage33.Controls.Add(this.nrMech4Stawka);
            this.tabPage33.Controls.Add(this.laMech5);
            this.tabPage33.Controls.Add(this.cbmechanik5);
            this.tabPage33.Controls.Add(this.nrmech5);
            this.tabPage33.Controls.Add(this.nrMech5GP);
            this.tabPage33.Controls.Add(this.nrMech5GB);
            this.tabPage33.Controls.Add(this.nrMech5Stawka);
            this.tabPage33.Controls.Add(this.chWczytajEcp);
            // tabPage34
            this.tabPage34.Name = "tabPage34";
            this.tabPage34.Text = "Zdjęcia";
            this.tabPage34.UseVisualStyleBackColor = true;
            this.tabPage34.Controls.Add(this.dgvFoto);
            // tabPage35
            this.tabPage35.Name = "tabPage35";
            this.tabPage35.Text = "Ceny klienta";
            this.tabPage35.UseVisualStyleBackColor = true;
            this.tabPage35.Controls.Add(this.dgvCenyKh);
            this.tabPage35.Controls.Add(this.dgvFifo);
            // tabPage36
            this.tabPage36.Name = "tabPage36";
            this.tabPage36.Text = "Lista zadań";
            this.tabPage36.UseVisualStyleBackColor = true;
            this.tabPage36.Controls.Add(this.dgvListaZadan);
            // tabPage37
            this.tabPage37.Name = "tabPage37";
            this.tabPage37.Text = "Opcje";
            this.tabPage37.UseVisualStyleBackColor = true;
            this.tabPage37.Controls.Add(this.chDniPlusPytaj);
            this.tabPage37.Controls.Add(this.chInstynktIlosc);
            this.tabPage37.Controls.Add(this.chInstynktIloscInnaSzt);
            this.tabPage37.Controls.Add(this.chLiczOdNettoZawsze);
            this.tabPage37.Controls.Add(this.chLiczOdNetto);
            this.tabPage37.Controls.Add(this.chKolorujBraki);
            this.tabPage37.Controls.Add(this.chZadatekAutomat);
            this.tabPage37.Controls.Add(this.chPrzenosKosztZeZlecenia);
            this.tabPage37.Controls.Add(this.chDrukujKlient);
            this.tabPage37.Controls.Add(this.chDrukujSerwis);
            this.tabPage37.Controls.Add(this.chPrzepiszNrZostatniejSerwis);
            this.tabPage37.Controls.Add(this.chPrzepiszEmailZostatniejSerwis);
            this.tabPage37.Controls.Add(this.chZlecenieWww);
            this.tabPage37.Controls.Add(this.chZlecenieWwwPanel);
            this.tabPage37.Controls.Add(this.chZlecenieKomunikaty);
            this.tabPage37.Controls.Add(this.chAutomatOdbiorca);
            this.tabPage37.Controls.Add(this.chAutomatPojazd);
            this.tabPage37.Controls.Add(this.chKatalogDomyslny);
            this.tabPage37.Controls.Add(this.chPrzenosUwagi);
            this.tabPage37.Controls.Add(this.chPrzenosUwagiUkryte);
            this.tabPage37.Controls.Add(this.chPrzenosZlPw1);
            this.tabPage37.Controls.Add(this.chPrzenosZlPw2);
            this.tabPage37.Controls.Add(this.chPrzenosZlPw3);
            this.tabPage37.Controls.Add(this.chPrzenosZlPw4);
            this.tabPage37.Controls.Add(this.chPrzenosZlPw5);
            this.tabPage37.Controls.Add(this.chPrzenosZlPw6);
            this.tabPage37.Controls.Add(this.textZlecWwwDoStopka);
            this.tabPage37.Controls.Add(this.gbMenadzer);
            this.tabPage37.Controls.Add(this.label79);
            this.tabPage37.Controls.Add(this.label80);
            // tabPage38
            this.tabPage38.Name = "tabPage38";
            this.tabPage38.Text = "Dane zlecenia";
            this.tabPage38.UseVisualStyleBackColor = true;
            this.tabPage38.Controls.Add(this.dgvNaglowek);
            this.tabPage38.Controls.Add(this.rNaglowekWczytajGT);
            this.tabPage38.Controls.Add(this.rNaglowekWczytajNEXO);
            this.tabPage38.Controls.Add(this.rNaglowekWczytajValraNex);
            this.tabPage38.Controls.Add(this.rPozycjeWczytajGT);
            this.tabPage38.Controls.Add(this.rPozycjeWczytajNEXO);
            this.tabPage38.Controls.Add(this.rPozycjeWczytajValraNex);
            this.tabPage38.Controls.Add(this.rPozycjeDodaj);
            this.tabPage38.Controls.Add(this.rNaglowekDodaj);
            this.tabPage38.Controls.Add(this.rNaglowekPopraw);
            // btTowarDodaj
            this.btTowarDodaj.Location = new System.Drawing.Point(5, 5);
            this.btTowarDodaj.Name = "btTowarDodaj";
            this.btTowarDodaj.Size = new System.Drawing.Size(80, 23);
            this.btTowarDodaj.Text = "Dodaj";
            this.btTowarDodaj.UseVisualStyleBackColor = true;
            // btJednorazowa
            this.btJednorazowa.Location = new System.Drawing.Point(89, 5);
            this.btJednorazowa.Name = "btJednorazowa";
            this.btJednorazowa.Size = new System.Drawing.Size(90, 23);
            this.btJednorazowa.Text = "Jednorazowa";
            this.btJednorazowa.UseVisualStyleBackColor = true;
            // btCzytnik
            this.btCzytnik.Location = new System.Drawing.Point(183, 5);
            this.btCzytnik.Name = "btCzytnik";
            this.btCzytnik.Size = new System.Drawing.Size(70, 23);
            this.btCzytnik.Text = "Czytnik";
            this.btCzytnik.UseVisualStyleBackColor = true;
            // textKodKreskowy
            this.textKodKreskowy.Location = new System.Drawing.Point(257, 5);
            this.textKodKreskowy.Name = "textKodKreskowy";
            this.textKodKreskowy.Size = new System.Drawing.Size(120, 23);
            // nrKodKreskowyIlosc
            this.nrKodKreskowyIlosc.Location = new System.Drawing.Point(381, 5);
            this.nrKodKreskowyIlosc.Name = "nrKodKreskowyIlosc";
            this.nrKodKreskowyIlosc.Size = new System.Drawing.Size(60, 23);
            this.nrKodKreskowyIlosc.DecimalPlaces = 3;
            this.nrKodKreskowyIlosc.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nrKodKreskowyIlosc.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // pcInstynkt
            this.pcInstynkt.Location = new System.Drawing.Point(445, 5);
            this.pcInstynkt.Name = "pcInstynkt";
            this.pcInstynkt.Size = new System.Drawing.Size(22, 23);
            this.pcInstynkt.BackColor = System.Drawing.Color.LightSteelBlue;
            // cbZestawyTowarowe
            this.cbZestawyTowarowe.Location = new System.Drawing.Point(471, 5);
            this.cbZestawyTowarowe.Name = "cbZestawyTowarowe";
            this.cbZestawyTowarowe.Size = new System.Drawing.Size(140, 23);
            // cbRabatNanies
            this.cbRabatNanies.Location = new System.Drawing.Point(615, 5);
            this.cbRabatNanies.Name = "cbRabatNanies";
            this.cbRabatNanies.Size = new System.Drawing.Size(110, 23);
            // nrTowary
            this.nrTowary.Location = new System.Drawing.Point(729, 5);
            this.nrTowary.Name = "nrTowary";
            this.nrTowary.Size = new System.Drawing.Size(55, 23);
            this.nrTowary.DecimalPlaces = 2;
            // nrUslugi
            this.nrUslugi.Location = new System.Drawing.Point(788, 5);
            this.nrUslugi.Name = "nrUslugi";
            this.nrUslugi.Size = new System.Drawing.Size(55, 23);
            this.nrUslugi.DecimalPlaces = 2;
            // btAkordZaznaczAll
            this.btAkordZaznaczAll.Location = new System.Drawing.Point(847, 5);
            this.btAkordZaznaczAll.Name = "btAkordZaznaczAll";
            this.btAkordZaznaczAll.Size = new System.Drawing.Size(75, 23);
            this.btAkordZaznaczAll.Text = "Wykonane";
            this.btAkordZaznaczAll.UseVisualStyleBackColor = true;
            // btPlikiPozycja
            this.btPlikiPozycja.Location = new System.Drawing.Point(926, 5);
            this.btPlikiPozycja.Name = "btPlikiPozycja";
            this.btPlikiPozycja.Size = new System.Drawing.Size(55, 23);
            this.btPlikiPozycja.Text = "Pliki";
            this.btPlikiPozycja.UseVisualStyleBackColor = true;
            // label78
            this.label78.Location = new System.Drawing.Point(985, 5);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(60, 23);
            this.label78.Text = "Kolumny";
            this.label78.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label78.ForeColor = System.Drawing.Color.Navy;
            // dgvTowary
            this.dgvTowary.Location = new System.Drawing.Point(5, 32);
            this.dgvTowary.Name = "dgvTowary";
            this.dgvTowary.Size = new System.Drawing.Size(1070, 220);
            this.dgvTowary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvTowary.AllowUserToAddRows = false;
            this.dgvTowary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // lTowaryNetto
            this.lTowaryNetto.Location = new System.Drawing.Point(5, 258);
            this.lTowaryNetto.Name = "lTowaryNetto";
            this.lTowaryNetto.Size = new System.Drawing.Size(100, 18);
            this.lTowaryNetto.Text = "0,00";
            this.lTowaryNetto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lTowaryNetto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // lTowaryBrutto
            this.lTowaryBrutto.Location = new System.Drawing.Point(111, 258);
            this.lTowaryBrutto.Name = "lTowaryBrutto";
            this.lTowaryBrutto.Size = new System.Drawing.Size(100, 18);
            this.lTowaryBrutto.Text = "0,00";
            this.lTowaryBrutto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lTowaryBrutto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // lUslugiNetto
            this.lUslugiNetto.Location = new System.Drawing.Point(217, 258);
            this.lUslugiNetto.Name = "lUslugiNetto";
            this.lUslugiNetto.Size = new System.Drawing.Size(100, 18);
            this.lUslugiNetto.Text = "0,00";
            this.lUslugiNetto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lUslugiNetto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // lUslugiBrutto
            this.lUslugiBrutto.Location = new System.Drawing.Point(323, 258);
            this.lUslugiBrutto.Name = "lUslugiBrutto";
            this.lUslugiBrutto.Size = new System.Drawing.Size(100, 18);
            this.lUslugiBrutto.Text = "0,00";
            this.lUslugiBrutto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lUslugiBrutto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // lRazemNetto
            this.lRazemNetto.Location = new System.Drawing.Point(429, 258);
            this.lRazemNetto.Name = "lRazemNetto";
            this.lRazemNetto.Size = new System.Drawing.Size(100, 18);
            this.lRazemNetto.Text = "0,00";
            this.lRazemNetto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lRazemNetto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // lRazemBrutto
            this.lRazemBrutto.Location = new System.Drawing.Point(535, 258);
            this.lRazemBrutto.Name = "lRazemBrutto";
            this.lRazemBrutto.Size = new System.Drawing.Size(100, 18);
            this.lRazemBrutto.Text = "0,00";
            this.lRazemBrutto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lRazemBrutto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // lKosztNettoTowar
            this.lKosztNettoTowar.Location = new System.Drawing.Point(641, 258);
            this.lKosztNettoTowar.Name = "lKosztNettoTowar";
            this.lKosztNettoTowar.Size = new System.Drawing.Size(100, 18);
            this.lKosztNettoTowar.Text = "0,00";
            this.lKosztNettoTowar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lKosztNettoTowar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // lKosztNettoUslugi
            this.lKosztNettoUslugi.Location = new System.Drawing.Point(747, 258);
            this.lKosztNettoUslugi.Name = "lKosztNettoUslugi";
            this.lKosztNettoUslugi.Size = new System.Drawing.Size(100, 18);
            this.lKosztNettoUslugi.Text = "0,00";
            this.lKosztNettoUslugi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lKosztNettoUslugi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // lKosztNetto
            this.lKosztNetto.Location = new System.Drawing.Point(853, 258);
            this.lKosztNetto.Name = "lKosztNetto";
            this.lKosztNetto.Size = new System.Drawing.Size(100, 18);
            this.lKosztNetto.Text = "0,00";
            this.lKosztNetto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lKosztNetto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // lZyskNetto
            this.lZyskNetto.Location = new System.Drawing.Point(959, 258);
            this.lZyskNetto.Name = "lZyskNetto";
            this.lZyskNetto.Size = new System.Drawing.Size(100, 18);
            this.lZyskNetto.Text = "0,00";
            this.lZyskNetto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lZyskNetto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // dgvInstynkt
            this.dgvInstynkt.Location = new System.Drawing.Point(5, 280);
            this.dgvInstynkt.Name = "dgvInstynkt";
            this.dgvInstynkt.Size = new System.Drawing.Size(10, 10);
            this.dgvInstynkt.Visible = false;
            this.dgvInstynkt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // btMaterialJednorazowa
            this.btMaterialJednorazowa.Location = new System.Drawing.Point(5, 5);
            this.btMaterialJednorazowa.Name = "btMaterialJednorazowa";
            this.btMaterialJednorazowa.Size = new System.Drawing.Size(110, 23);
            this.btMaterialJednorazowa.Text = "Jednorazowa";
            this.btMaterialJednorazowa.UseVisualStyleBackColor = true;
            // btMaterialDoTowarow
            this.btMaterialDoTowarow.Location = new System.Drawing.Point(120, 5);
            this.btMaterialDoTowarow.Name = "btMaterialDoTowarow";
            this.btMaterialDoTowarow.Size = new System.Drawing.Size(110, 23);
            this.btMaterialDoTowarow.Text = "Do towarów";
            this.btMaterialDoTowarow.UseVisualStyleBackColor = true;
            // dgvMaterialy
            this.dgvMaterialy.Location = new System.Drawing.Point(5, 32);
            this.dgvMaterialy.Name = "dgvMaterialy";
            this.dgvMaterialy.Size = new System.Drawing.Size(1070, 265);
            this.dgvMaterialy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMaterialy.AllowUserToAddRows = false;
            this.dgvMaterialy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // laMech1
            this.laMech1.Location = new System.Drawing.Point(5, 7);
            this.laMech1.Name = "laMech1";
            this.laMech1.Size = new System.Drawing.Size(60, 18);
            this.laMech1.Text = "1.";
            // cbmechanik1
            this.cbmechanik1.Location = new System.Drawing.Point(70, 5);
            this.cbmechanik1.Name = "cbmechanik1";
            this.cbmechanik1.Size = new System.Drawing.Size(220, 21);
            this.cbmechanik1.Text = ".......... ..........";
            // nrmech1
            this.nrmech1.Location = new System.Drawing.Point(295, 5);
            this.nrmech1.Name = "nrmech1";
            this.nrmech1.Size = new System.Drawing.Size(60, 20);
            // nrMech1GP
            this.nrMech1GP.Location = new System.Drawing.Point(360, 5);
            this.nrMech1GP.Name = "nrMech1GP";
            this.nrMech1GP.Size = new System.Drawing.Size(70, 20);
            this.nrMech1GP.DecimalPlaces = 2;
            this.nrMech1GP.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // nrMech1GB
            this.nrMech1GB.Location = new System.Drawing.Point(435, 5);
            this.nrMech1GB.Name = "nrMech1GB";
            this.nrMech1GB.Size = new System.Drawing.Size(70, 20);
            this.nrMech1GB.DecimalPlaces = 2;
            this.nrMech1GB.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // nrMech1Stawka
            this.nrMech1Stawka.Location = new System.Drawing.Point(510, 5);
            this.nrMech1Stawka.Name = "nrMech1Stawka";
            this.nrMech1Stawka.Size = new System.Drawing.Size(80, 20);
            this.nrMech1Stawka.DecimalPlaces = 2;
            this.nrMech1Stawka.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // laMech2
            this.laMech2.Location = new System.Drawing.Point(5, 33);
            this.laMech2.Name = "laMech2";
            this.laMech2.Size = new System.Drawing.Size(60, 18);
            this.laMech2.Text = "2.";
            // cbmechanik2
            this.cbmechanik2.Location = new System.Drawing.Point(70, 31);
            this.cbmechanik2.Name = "cbmechanik2";
            this.cbmechanik2.Size = new System.Drawing.Size(220, 21);
            this.cbmechanik2.Text = ".......... ..........";
            // nrmech2
            this.nrmech2.Location = new System.Drawing.Point(295, 31);
            this.nrmech2.Name = "nrmech2";
            this.nrmech2.Size = new System.Drawing.Size(60, 20);
            // nrMech2GP
            this.nrMech2GP.Location = new System.Drawing.Point(360, 31);
            this.nrMech2GP.Name = "nrMech2GP";
            this.nrMech2GP.Size = new System.Drawing.Size(70, 20);
            this.nrMech2GP.DecimalPlaces = 2;
            this.nrMech2GP.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // nrMech2GB
            this.nrMech2GB.Location = new System.Drawing.Point(435, 31);
            this.nrMech2GB.Name = "nrMech2GB";
            this.nrMech2GB.Size = new System.Drawing.Size(70, 20);
            this.nrMech2GB.DecimalPlaces = 2;
            this.nrMech2GB.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // nrMech2Stawka
            this.nrMech2Stawka.Location = new System.Drawing.Point(510, 31);
            this.nrMech2Stawka.Name = "nrMech2Stawka";
            this.nrMech2Stawka.Size = new System.Drawing.Size(80, 20);
            this.nrMech2Stawka.DecimalPlaces = 2;
            this.nrMech2Stawka.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // laMech3
            this.laMech3.Location = new System.Drawing.Point(5, 59);
            this.laMech3.Name = "laMech3";
            this.laMech3.Size = new System.Drawing.Size(60, 18);
            this.laMech3.Text = "3.";
            // cbmechanik3
            this.cbmechanik3.Location = new System.Drawing.Point(70, 57);
            this.cbmechanik3.Name = "cbmechanik3";
            this.cbmechanik3.Size = new System.Drawing.Size(220, 21);
            this.cbmechanik3.Text = ".......... ..........";
            // nrmech3
            this.nrmech3.Location = new System.Drawing.Point(295, 57);
            this.nrmech3.Name = "nrmech3";
            this.nrmech3.Size = new System.Drawing.Size(60, 20);
            // nrMech3GP
            this.nrMech3GP.Location = new System.Drawing.Point(360, 57);
            this.nrMech3GP.Name = "nrMech3GP";
            this.nrMech3GP.Size = new System.Drawing.Size(70, 20);
            this.nrMech3GP.DecimalPlaces = 2;
            this.nrMech3GP.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // nrMech3GB
            this.nrMech3GB.Location = new System.Drawing.Point(435, 57);
            this.nrMech3GB.Name = "nrMech3GB";
            this.nrMech3GB.Size = new System.Drawing.Size(70, 20);
            this.nrMech3GB.DecimalPlaces = 2;
            this.nrMech3GB.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // nrMech3Stawka
            this.nrMech3Stawka.Location = new System.Drawing.Point(510, 57);
            this.nrMech3Stawka.Name = "nrMech3Stawka";
            this.nrMech3Stawka.Size = new System.Drawing.Size(80, 20);
            this.nrMech3Stawka.DecimalPlaces = 2;
            this.nrMech3Stawka.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // laMech4
            this.laMech4.Location = new System.Drawing.Point(5, 85);
            this.laMech4.Name = "laMech4";
            this.laMech4.Size = new System.Drawing.Size(60, 18);
            this.laMech4.Text = "4.";
            // cbmechanik4
            this.cbmechanik4.Location = new System.Drawing.Point(70, 83);
            this.cbmechanik4.Name = "cbmechanik4";
            this.cbmechanik4.Size = new System.Drawing.Size(220, 21);
            this.cbmechanik4.Text = ".......... ..........";
            // nrmech4
            this.nrmech4.Location = new System.Drawing.Point(295, 83);
            this.nrmech4.Name = "nrmech4";
            this.nrmech4.Size = new System.Drawing.Size(60, 20);
            // nrMech4GP
            this.nrMech4GP.Location = new System.Drawing.Point(360, 83);
            this.nrMech4GP.Name = "nrMech4GP";
            this.nrMech4GP.Size = new System.Drawing.Size(70, 20);
            this.nrMech4GP.DecimalPlaces = 2;
            this.nrMech4GP.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // nrMech4GB
            this.nrMech4GB.Location = new System.Drawing.Point(435, 83);
            this.nrMech4GB.Name = "nrMech4GB";
            this.nrMech4GB.Size = new System.Drawing.Size(70, 20);
            this.nrMech4GB.DecimalPlaces = 2;
            this.nrMech4GB.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // nrMech4Stawka
            this.nrMech4Stawka.Location = new System.Drawing.Point(510, 83);
            this.nrMech4Stawka.Name = "nrMech4Stawka";
            this.nrMech4Stawka.Size = new System.Drawing.Size(80, 20);
            this.nrMech4Stawka.DecimalPlaces = 2;
            this.nrMech4Stawka.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // laMech5
            this.laMech5.Location = new System.Drawing.Point(5, 111);
            this.laMech5.Name = "laMech5";
            this.laMech5.Size = new System.Drawing.Size(60, 18);
            this.laMech5.Text = "5.";
            // cbmechanik5
            this.cbmechanik5.Location = new System.Drawing.Point(70, 109);
            this.cbmechanik5.Name = "cbmechanik5";
            this.cbmechanik5.Size = new System.Drawing.Size(220, 21);
            this.cbmechanik5.Text = ".......... ..........";
            // nrmech5
            this.nrmech5.Location = new System.Drawing.Point(295, 109);
            this.nrmech5.Name = "nrmech5";
            this.nrmech5.Size = new System.Drawing.Size(60, 20);
            // nrMech5GP
            this.nrMech5GP.Location = new System.Drawing.Point(360, 109);
            this.nrMech5GP.Name = "nrMech5GP";
            this.nrMech5GP.Size = new System.Drawing.Size(70, 20);
            this.nrMech5GP.DecimalPlaces = 2;
            this.nrMech5GP.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // nrMech5GB
            this.nrMech5GB.Location = new System.Drawing.Point(435, 109);
            this.nrMech5GB.Name = "nrMech5GB";
            this.nrMech5GB.Size = new System.Drawing.Size(70, 20);
            this.nrMech5GB.DecimalPlaces = 2;
            this.nrMech5GB.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // nrMech5Stawka
            this.nrMech5Stawka.Location = new System.Drawing.Point(510, 109);
            this.nrMech5Stawka.Name = "nrMech5Stawka";
            this.nrMech5Stawka.Size = new System.Drawing.Size(80, 20);
            this.nrMech5Stawka.DecimalPlaces = 2;
            this.nrMech5Stawka.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // chWczytajEcp
            this.chWczytajEcp.Location = new System.Drawing.Point(5, 140);
            this.chWczytajEcp.Name = "chWczytajEcp";
            this.chWczytajEcp.Size = new System.Drawing.Size(250, 20);
            this.chWczytajEcp.Text = "Wczytaj czas pracy z ECP przy zapisie";
            this.chWczytajEcp.Checked = true;
            // dgvFoto
            this.dgvFoto.Location = new System.Drawing.Point(5, 5);
            this.dgvFoto.Name = "dgvFoto";
            this.dgvFoto.Size = new System.Drawing.Size(1070, 290);
            this.dgvFoto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFoto.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // dgvCenyKh
            this.dgvCenyKh.Location = new System.Drawing.Point(5, 5);
            this.dgvCenyKh.Name = "dgvCenyKh";
            this.dgvCenyKh.Size = new System.Drawing.Size(530, 290);
            this.dgvCenyKh.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // dgvFifo
            this.dgvFifo.Location = new System.Drawing.Point(540, 5);
            this.dgvFifo.Name = "dgvFifo";
            this.dgvFifo.Size = new System.Drawing.Size(530, 290);
            this.dgvFifo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // dgvListaZadan
            this.dgvListaZadan.Location = new System.Drawing.Point(5, 5);
            this.dgvListaZadan.Name = "dgvListaZadan";
            this.dgvListaZadan.Size = new System.Drawing.Size(1070, 290);
            this.dgvListaZadan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvListaZadan.AllowUserToAddRows = false;
            this.dgvListaZadan.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // chDniPlusPytaj
            this.chDniPlusPytaj.Location = new System.Drawing.Point(5, 5);
            this.chDniPlusPytaj.Name = "chDniPlusPytaj";
            this.chDniPlusPytaj.Size = new System.Drawing.Size(295, 20);
            this.chDniPlusPytaj.Text = "Pytaj o dni do zamknięcia";
            // chInstynktIlosc
            this.chInstynktIlosc.Location = new System.Drawing.Point(5, 29);
            this.chInstynktIlosc.Name = "chInstynktIlosc";
            this.chInstynktIlosc.Size = new System.Drawing.Size(295, 20);
            this.chInstynktIlosc.Text = "Pytaj o ilość z czytnika";
            // chInstynktIloscInnaSzt
            this.chInstynktIloscInnaSzt.Location = new System.Drawing.Point(5, 53);
            this.chInstynktIloscInnaSzt.Name = "chInstynktIloscInnaSzt";
            this.chInstynktIloscInnaSzt.Size = new System.Drawing.Size(295, 20);
            this.chInstynktIloscInnaSzt.Text = "Pytaj o ilość dla j.m. innej niż szt.";
            // chLiczOdNettoZawsze
            this.chLiczOdNettoZawsze.Location = new System.Drawing.Point(5, 77);
            this.chLiczOdNettoZawsze.Name = "chLiczOdNettoZawsze";
            this.chLiczOdNettoZawsze.Size = new System.Drawing.Size(295, 20);
            this.chLiczOdNettoZawsze.Text = "Zawsze licz od netto";
            // chLiczOdNetto
            this.chLiczOdNetto.Location = new System.Drawing.Point(5, 101);
            this.chLiczOdNetto.Name = "chLiczOdNetto";
            this.chLiczOdNetto.Size = new System.Drawing.Size(295, 20);
            this.chLiczOdNetto.Text = "Licz od netto";
            // chKolorujBraki
            this.chKolorujBraki.Location = new System.Drawing.Point(5, 125);
            this.chKolorujBraki.Name = "chKolorujBraki";
            this.chKolorujBraki.Size = new System.Drawing.Size(295, 20);
            this.chKolorujBraki.Text = "Koloruj braki";
            // chZadatekAutomat
            this.chZadatekAutomat.Location = new System.Drawing.Point(5, 149);
            this.chZadatekAutomat.Name = "chZadatekAutomat";
            this.chZadatekAutomat.Size = new System.Drawing.Size(295, 20);
            this.chZadatekAutomat.Text = "Zadatek automatycznie";
            // chPrzenosKosztZeZlecenia
            this.chPrzenosKosztZeZlecenia.Location = new System.Drawing.Point(5, 173);
            this.chPrzenosKosztZeZlecenia.Name = "chPrzenosKosztZeZlecenia";
            this.chPrzenosKosztZeZlecenia.Size = new System.Drawing.Size(295, 20);
            this.chPrzenosKosztZeZlecenia.Text = "Przenoś koszt ze zlecenia";
            // chDrukujKlient
            this.chDrukujKlient.Location = new System.Drawing.Point(5, 197);
            this.chDrukujKlient.Name = "chDrukujKlient";
            this.chDrukujKlient.Size = new System.Drawing.Size(295, 20);
            this.chDrukujKlient.Text = "Drukuj po zapisie dla klienta";
            // chDrukujSerwis
            this.chDrukujSerwis.Location = new System.Drawing.Point(5, 221);
            this.chDrukujSerwis.Name = "chDrukujSerwis";
            this.chDrukujSerwis.Size = new System.Drawing.Size(295, 20);
            this.chDrukujSerwis.Text = "Drukuj po zapisie dla serwisu";
            // chPrzepiszNrZostatniejSerwis
            this.chPrzepiszNrZostatniejSerwis.Location = new System.Drawing.Point(305, 5);
            this.chPrzepiszNrZostatniejSerwis.Name = "chPrzepiszNrZostatniejSerwis";
            this.chPrzepiszNrZostatniejSerwis.Size = new System.Drawing.Size(295, 20);
            this.chPrzepiszNrZostatniejSerwis.Text = "Przepisz telefon z ostatniego zlecenia";
            // chPrzepiszEmailZostatniejSerwis
            this.chPrzepiszEmailZostatniejSerwis.Location = new System.Drawing.Point(305, 29);
            this.chPrzepiszEmailZostatniejSerwis.Name = "chPrzepiszEmailZostatniejSerwis";
            this.chPrzepiszEmailZostatniejSerwis.Size = new System.Drawing.Size(295, 20);
            this.chPrzepiszEmailZostatniejSerwis.Text = "Przepisz e-mail z ostatniego zlecenia";
            // chZlecenieWww
            this.chZlecenieWww.Location = new System.Drawing.Point(305, 53);
            this.chZlecenieWww.Name = "chZlecenieWww";
            this.chZlecenieWww.Size = new System.Drawing.Size(295, 20);
            this.chZlecenieWww.Text = "Publikuj zlecenie na www";
            // chZlecenieWwwPanel
            this.chZlecenieWwwPanel.Location = new System.Drawing.Point(305, 77);
            this.chZlecenieWwwPanel.Name = "chZlecenieWwwPanel";
            this.chZlecenieWwwPanel.Size = new System.Drawing.Size(295, 20);
            this.chZlecenieWwwPanel.Text = "Wysyłaj do panelu zleceń";
            // chZlecenieKomunikaty
            this.chZlecenieKomunikaty.Location = new System.Drawing.Point(305, 101);
            this.chZlecenieKomunikaty.Name = "chZlecenieKomunikaty";
            this.chZlecenieKomunikaty.Size = new System.Drawing.Size(295, 20);
            this.chZlecenieKomunikaty.Text = "Komunikaty zleceń";
            // chAutomatOdbiorca
            this.chAutomatOdbiorca.Location = new System.Drawing.Point(305, 125);
            this.chAutomatOdbiorca.Name = "chAutomatOdbiorca";
            this.chAutomatOdbiorca.Size = new System.Drawing.Size(295, 20);
            this.chAutomatOdbiorca.Text = "Automatycznie wybór klienta";
            // chAutomatPojazd
            this.chAutomatPojazd.Location = new System.Drawing.Point(305, 149);
            this.chAutomatPojazd.Name = "chAutomatPojazd";
            this.chAutomatPojazd.Size = new System.Drawing.Size(295, 20);
            this.chAutomatPojazd.Text = "Automatycznie wybór pojazdy";
            // chKatalogDomyslny
            this.chKatalogDomyslny.Location = new System.Drawing.Point(305, 173);
            this.chKatalogDomyslny.Name = "chKatalogDomyslny";
            this.chKatalogDomyslny.Size = new System.Drawing.Size(295, 20);
            this.chKatalogDomyslny.Text = "Wczytaj katalog domyślny";
            // chPrzenosUwagi
            this.chPrzenosUwagi.Location = new System.Drawing.Point(305, 197);
            this.chPrzenosUwagi.Name = "chPrzenosUwagi";
            this.chPrzenosUwagi.Size = new System.Drawing.Size(295, 20);
            this.chPrzenosUwagi.Text = "Przenoś uwagi do dokumentu";
            // chPrzenosUwagiUkryte
            this.chPrzenosUwagiUkryte.Location = new System.Drawing.Point(305, 221);
            this.chPrzenosUwagiUkryte.Name = "chPrzenosUwagiUkryte";
            this.chPrzenosUwagiUkryte.Size = new System.Drawing.Size(295, 20);
            this.chPrzenosUwagiUkryte.Text = "Przenoś uwagi ukryte do dokumentu";
            // chPrzenosZlPw1
            this.chPrzenosZlPw1.Location = new System.Drawing.Point(605, 5);
            this.chPrzenosZlPw1.Name = "chPrzenosZlPw1";
            this.chPrzenosZlPw1.Size = new System.Drawing.Size(295, 20);
            this.chPrzenosZlPw1.Text = "Przenoś pole własne 1";
            // chPrzenosZlPw2
            this.chPrzenosZlPw2.Location = new System.Drawing.Point(605, 29);
            this.chPrzenosZlPw2.Name = "chPrzenosZlPw2";
            this.chPrzenosZlPw2.Size = new System.Drawing.Size(295, 20);
            this.chPrzenosZlPw2.Text = "Przenoś pole własne 2";
            // chPrzenosZlPw3
            this.chPrzenosZlPw3.Location = new System.Drawing.Point(605, 53);
            this.chPrzenosZlPw3.Name = "chPrzenosZlPw3";
            this.chPrzenosZlPw3.Size = new System.Drawing.Size(295, 20);
            this.chPrzenosZlPw3.Text = "Przenoś pole własne 3";
            // chPrzenosZlPw4
            this.chPrzenosZlPw4.Location = new System.Drawing.Point(605, 77);
            this.chPrzenosZlPw4.Name = "chPrzenosZlPw4";
            this.chPrzenosZlPw4.Size = new System.Drawing.Size(295, 20);
            this.chPrzenosZlPw4.Text = "Przenoś pole własne 4";
            // chPrzenosZlPw5
            this.chPrzenosZlPw5.Location = new System.Drawing.Point(605, 101);
            this.chPrzenosZlPw5.Name = "chPrzenosZlPw5";
            this.chPrzenosZlPw5.Size = new System.Drawing.Size(295, 20);
            this.chPrzenosZlPw5.Text = "Przenoś pole własne 5";
            // chPrzenosZlPw6
            this.chPrzenosZlPw6.Location = new System.Drawing.Point(605, 125);
            this.chPrzenosZlPw6.Name = "chPrzenosZlPw6";
            this.chPrzenosZlPw6.Size = new System.Drawing.Size(295, 20);
            this.chPrzenosZlPw6.Text = "Przenoś pole własne 6";
            // textZlecWwwDoStopka
            this.textZlecWwwDoStopka.Location = new System.Drawing.Point(5, 250);
            this.textZlecWwwDoStopka.Name = "textZlecWwwDoStopka";
            this.textZlecWwwDoStopka.Size = new System.Drawing.Size(590, 20);
            // gbMenadzer
            this.gbMenadzer.Location = new System.Drawing.Point(905, 5);
            this.gbMenadzer.Name = "gbMenadzer";
            this.gbMenadzer.Size = new System.Drawing.Size(170, 60);
            this.gbMenadzer.Text = "Menadżer";
            this.gbMenadzer.Controls.Add(this.chMenNalProw);
            // chMenNalProw
            this.chMenNalProw.Location = new System.Drawing.Point(8, 22);
            this.chMenNalProw.Name = "chMenNalProw";
            this.chMenNalProw.Size = new System.Drawing.Size(155, 20);
            this.chMenNalProw.Text = "Naliczaj prowizje";
            // label79
            this.label79.Location = new System.Drawing.Point(905, 75);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(170, 18);
            this.label79.Text = "Grupa";
            // label80
            this.label80.Location = new System.Drawing.Point(905, 95);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(170, 18);
            this.label80.Text = "Rodzaj";
            // dgvNaglowek
            this.dgvNaglowek.Location = new System.Drawing.Point(5, 5);
            this.dgvNaglowek.Name = "dgvNaglowek";
            this.dgvNaglowek.Size = new System.Drawing.Size(1070, 290);
            this.dgvNaglowek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvNaglowek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // rNaglowekWczytajGT
            this.rNaglowekWczytajGT.Location = new System.Drawing.Point(5, 5);
            this.rNaglowekWczytajGT.Name = "rNaglowekWczytajGT";
            this.rNaglowekWczytajGT.Size = new System.Drawing.Size(100, 20);
            this.rNaglowekWczytajGT.Visible = false;
            this.rNaglowekWczytajGT.Text = resources.GetString("rNaglowekWczytajGT.Text");
            // rNaglowekWczytajNEXO
            this.rNaglowekWczytajNEXO.Location = new System.Drawing.Point(5, 5);
            this.rNaglowekWczytajNEXO.Name = "rNaglowekWczytajNEXO";
            this.rNaglowekWczytajNEXO.Size = new System.Drawing.Size(100, 20);
            this.rNaglowekWczytajNEXO.Visible = false;
            this.rNaglowekWczytajNEXO.Text = resources.GetString("rNaglowekWczytajNEXO.Text");
            // rNaglowekWczytajValraNex
            this.rNaglowekWczytajValraNex.Location = new System.Drawing.Point(5, 5);
            this.rNaglowekWczytajValraNex.Name = "rNaglowekWczytajValraNex";
            this.rNaglowekWczytajValraNex.Size = new System.Drawing.Size(100, 20);
            this.rNaglowekWczytajValraNex.Visible = false;
            this.rNaglowekWczytajValraNex.Text = resources.GetString("rNaglowekWczytajValraNex.Text");
            // rPozycjeWczytajGT
            this.rPozycjeWczytajGT.Location = new System.Drawing.Point(5, 5);
            this.rPozycjeWczytajGT.Name = "rPozycjeWczytajGT";
            this.rPozycjeWczytajGT.Size = new System.Drawing.Size(100, 20);
            this.rPozycjeWczytajGT.Visible = false;
            this.rPozycjeWczytajGT.Text = resources.GetString("rPozycjeWczytajGT.Text");
            // rPozycjeWczytajNEXO
            this.rPozycjeWczytajNEXO.Location = new System.Drawing.Point(5, 5);
            this.rPozycjeWczytajNEXO.Name = "rPozycjeWczytajNEXO";
            this.rPozycjeWczytajNEXO.Size = new System.Drawing.Size(100, 20);
            this.rPozycjeWczytajNEXO.Visible = false;
            this.rPozycjeWczytajNEXO.Text = resources.GetString("rPozycjeWczytajNEXO.Text");
            // rPozycjeWczytajValraNex
            this.rPozycjeWczytajValraNex.Location = new System.Drawing.Point(5, 5);
            this.rPozycjeWczytajValraNex.Name = "rPozycjeWczytajValraNex";
            this.rPozycjeWczytajValraNex.Size = new System.Drawing.Size(100, 20);
            this.rPozycjeWczytajValraNex.Visible = false;
            this.rPozycjeWczytajValraNex.Text = resources.GetString("rPozycjeWczytajValraNex.Text");
            // rPozycjeDodaj
            this.rPozycjeDodaj.Location = new System.Drawing.Point(5, 5);
            this.rPozycjeDodaj.Name = "rPozycjeDodaj";
            this.rPozycjeDodaj.Size = new System.Drawing.Size(100, 20);
            this.rPozycjeDodaj.Visible = false;
            this.rPozycjeDodaj.Text = resources.GetString("rPozycjeDodaj.Text");
            // rNaglowekDodaj
            this.rNaglowekDodaj.Location = new System.Drawing.Point(5, 5);
            this.rNaglowekDodaj.Name = "rNaglowekDodaj";
            this.rNaglowekDodaj.Size = new System.Drawing.Size(100, 20);
            this.rNaglowekDodaj.Visible = false;
            this.rNaglowekDodaj.Text = resources.GetString("rNaglowekDodaj.Text");
            // rNaglowekPopraw
            this.rNaglowekPopraw.Location = new System.Drawing.Point(5, 5);
            this.rNaglowekPopraw.Name = "rNaglowekPopraw";
            this.rNaglowekPopraw.Size = new System.Drawing.Size(100, 20);
            this.rNaglowekPopraw.Visible = false;
            this.rNaglowekPopraw.Text = resources.GetString("rNaglowekPopraw.Text");
            this.Load += new System.EventHandler(this.Zlecenie_Load);
            this.btTowarDodaj.Click += new System.EventHandler(this.btTowarDodaj_Click);
            this.dgvTowary.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvTowary_DataError);
            this.dgvTowary.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTowary_CellClick);
            this.textKodKreskowy.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textKodKreskowy_KeyDown);
            this.btCzytnik.Click += new System.EventHandler(this.btCzytnik_Click);
            this.btRabatKlient.Click += new System.EventHandler(this.btRabatKlient_Click);
            this.label78.Click += new System.EventHandler(this.label78_Click);
            this.btPojazd.Click += new System.EventHandler(this.btPojazd_Click);
            this.btPojazdKarta.Click += new System.EventHandler(this.btPojazdKarta_Click);
            this.label11.Click += new System.EventHandler(this.label11_Click);
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            this.btOdbiorca.Click += new System.EventHandler(this.btOdbiorca_Click);
            this.chTwZamowiony.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chTwZamowiony_MouseClick);
            this.chTwPrzyjety.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chTwPrzyjety_MouseClick);
            this.chTrasa.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chTrasa_MouseClick);
            this.btAkordZaznaczAll.Click += new System.EventHandler(this.btAkordZaznaczAll_Click);
            this.btProdukcja.Click += new System.EventHandler(this.btProdukcja_Click);
            // Zlecenie
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 735);
            this.Controls.Add(this.lbZlecNrPelny);
            this.Controls.Add(this.lbZlecenie);
            this.Controls.Add(this.textSymbolZlec);
            this.Controls.Add(this.lbMc);
            this.Controls.Add(this.lbRok);
            this.Controls.Add(this.pcAddKalendarz);
            this.Controls.Add(this.dtZlecOtwarcie);
            this.Controls.Add(this.dtZlecZamkniecie);
            this.Controls.Add(this.dtZlecPanelZlecen);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.cbZlecRodzaj);
            this.Controls.Add(this.cbZlecPodTyp);
            this.Controls.Add(this.cbKategoria);
            this.Controls.Add(this.cbUzytkownik);
            this.Controls.Add(this.cbMechanik);
            this.Controls.Add(this.cbStanowiska);
            this.Controls.Add(this.cbOdebral);
            this.Controls.Add(this.nrDniPlus);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.tabControl5);
            this.Controls.Add(this.tabControl6);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.btZapiszKopia);
            this.Controls.Add(this.btInfo);
            this.Controls.Add(this.btProdukcja);
            this.Controls.Add(this.textZlTelefonKopia);
            this.Controls.Add(this.textEmailKopia);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.tabControl3);
            this.Name = "Zlecenie";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Zlecenie serwisowe";
            ((System.ComponentModel.ISupportInitialize)(this.nrDniPlus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZastepcze)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZastepczeTerminy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialyPodglad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrTrasa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrKodKreskowyIlosc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrTowary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrUslugi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTowary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInstynkt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrmech1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMech1GP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMech1GB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMech1Stawka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrmech2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMech2GP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMech2GB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMech2Stawka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrmech3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMech3GP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMech3GB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMech3Stawka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrmech4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMech4GP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMech4GB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMech4Stawka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrmech5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMech5GP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMech5GB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrMech5Stawka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFoto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCenyKh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFifo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvListaZadan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNaglowek)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.Label lbZlecNrPelny;
        public System.Windows.Forms.Label lbZlecenie;
        public System.Windows.Forms.TextBox textSymbolZlec;
        public System.Windows.Forms.Label lbMc;
        public System.Windows.Forms.Label lbRok;
        public System.Windows.Forms.PictureBox pcAddKalendarz;
        public System.Windows.Forms.DateTimePicker dtZlecOtwarcie;
        public System.Windows.Forms.DateTimePicker dtZlecZamkniecie;
        public System.Windows.Forms.DateTimePicker dtZlecPanelZlecen;
        public System.Windows.Forms.ComboBox cbStatus;
        public System.Windows.Forms.ComboBox cbZlecRodzaj;
        public System.Windows.Forms.ComboBox cbZlecPodTyp;
        public System.Windows.Forms.ComboBox cbKategoria;
        public System.Windows.Forms.ComboBox cbUzytkownik;
        public System.Windows.Forms.ComboBox cbMechanik;
        public System.Windows.Forms.ComboBox cbStanowiska;
        public System.Windows.Forms.ComboBox cbOdebral;
        public System.Windows.Forms.NumericUpDown nrDniPlus;
        public System.Windows.Forms.TabControl tabControl2;
        public System.Windows.Forms.TabPage tabPage21;
        public System.Windows.Forms.TabPage tabPage22;
        public System.Windows.Forms.TabPage tabPage24;
        public System.Windows.Forms.TabPage tabPage23;
        public System.Windows.Forms.Button btOdbiorca;
        public System.Windows.Forms.Button btRabatKlient;
        public System.Windows.Forms.Label label11;
        public System.Windows.Forms.TextBox textKhId;
        public System.Windows.Forms.Label lbSymbol;
        public System.Windows.Forms.Label lbNazwa;
        public System.Windows.Forms.Label lbMiasto;
        public System.Windows.Forms.Label lbUlica;
        public System.Windows.Forms.Label lbNip;
        public System.Windows.Forms.TextBox textTelefon;
        public System.Windows.Forms.TextBox textZlTelefon;
        public System.Windows.Forms.TextBox textEmail;
        public System.Windows.Forms.Button btPojazd;
        public System.Windows.Forms.Button btPojazdKarta;
        public System.Windows.Forms.Button btAutodata;
        public System.Windows.Forms.TextBox textPojID;
        public System.Windows.Forms.TextBox textPojNrRej;
        public System.Windows.Forms.TextBox textPojMarka;
        public System.Windows.Forms.TextBox textPojModel;
        public System.Windows.Forms.TextBox textPojRodzaj;
        public System.Windows.Forms.TextBox textPojNadwozie;
        public System.Windows.Forms.Label tpVin;
        public System.Windows.Forms.TextBox textPojVin;
        public System.Windows.Forms.Label tpPojemnosc;
        public System.Windows.Forms.TextBox textPojPojemnosc;
        public System.Windows.Forms.TextBox textPojRokprod;
        public System.Windows.Forms.Label tpRodzajPaliwa;
        public System.Windows.Forms.TextBox textPojPaliwo;
        public System.Windows.Forms.Label tpMoc;
        public System.Windows.Forms.TextBox textMoc;
        public System.Windows.Forms.Label tpPrzebieg;
        public System.Windows.Forms.TextBox textPrzebieg;
        public System.Windows.Forms.TextBox textPojW1;
        public System.Windows.Forms.TextBox textPojW2;
        public System.Windows.Forms.TextBox textPojW3;
        public System.Windows.Forms.TextBox textPojW4;
        public System.Windows.Forms.TextBox textOpis;
        public System.Windows.Forms.TextBox textOpisWww;
        public System.Windows.Forms.TextBox textKatalog;
        public System.Windows.Forms.WebBrowser webKatalog;
        public System.Windows.Forms.Label laZastepczeDostepne;
        public System.Windows.Forms.DataGridView dgvZastepcze;
        public System.Windows.Forms.DataGridView dgvZastepczeTerminy;
        public System.Windows.Forms.TabControl tabControl5;
        public System.Windows.Forms.TabPage tabPage51;
        public System.Windows.Forms.TextBox dopsfera;
        public System.Windows.Forms.TextBox dopcyl;
        public System.Windows.Forms.TextBox dopos;
        public System.Windows.Forms.TextBox dopadd;
        public System.Windows.Forms.TextBox doppd;
        public System.Windows.Forms.TextBox doppryzma;
        public System.Windows.Forms.TextBox dopbaza;
        public System.Windows.Forms.TextBox dopwm;
        public System.Windows.Forms.TextBox dopkrzyw;
        public System.Windows.Forms.TextBox dopsrednica;
        public System.Windows.Forms.TextBox dolsfera;
        public System.Windows.Forms.TextBox dolcyl;
        public System.Windows.Forms.TextBox dolos;
        public System.Windows.Forms.TextBox doladd;
        public System.Windows.Forms.TextBox dolpd;
        public System.Windows.Forms.TextBox dolpryzma;
        public System.Windows.Forms.TextBox dolbaza;
        public System.Windows.Forms.TextBox dolwm;
        public System.Windows.Forms.TextBox dolkrzyw;
        public System.Windows.Forms.TextBox dolsrednica;
        public System.Windows.Forms.TextBox bopsfera;
        public System.Windows.Forms.TextBox bopcyl;
        public System.Windows.Forms.TextBox bopos;
        public System.Windows.Forms.TextBox bopadd;
        public System.Windows.Forms.TextBox boppd;
        public System.Windows.Forms.TextBox boppryzma;
        public System.Windows.Forms.TextBox bopbaza;
        public System.Windows.Forms.TextBox bopwm;
        public System.Windows.Forms.TextBox bopkrzyw;
        public System.Windows.Forms.TextBox bopsrednica;
        public System.Windows.Forms.TextBox bolsfera;
        public System.Windows.Forms.TextBox bolcyl;
        public System.Windows.Forms.TextBox bolos;
        public System.Windows.Forms.TextBox boladd;
        public System.Windows.Forms.TextBox bolpd;
        public System.Windows.Forms.TextBox bolpryzma;
        public System.Windows.Forms.TextBox bolbaza;
        public System.Windows.Forms.TextBox bolwm;
        public System.Windows.Forms.TextBox bolkrzyw;
        public System.Windows.Forms.TextBox bolsrednica;
        public System.Windows.Forms.TabControl tabControl6;
        public System.Windows.Forms.TabPage tabPage61;
        public System.Windows.Forms.DataGridView dgvMaterialyPodglad;
        public System.Windows.Forms.Button btZapisz;
        public System.Windows.Forms.Button button8;
        public System.Windows.Forms.Button btZapiszKopia;
        public System.Windows.Forms.Button btInfo;
        public System.Windows.Forms.Button btProdukcja;
        public System.Windows.Forms.TextBox textZlTelefonKopia;
        public System.Windows.Forms.TextBox textEmailKopia;
        public System.Windows.Forms.TabControl tabControl1;
        public System.Windows.Forms.TabPage tabPage11;
        public System.Windows.Forms.TabPage tabPage12;
        public System.Windows.Forms.TabPage tabPage13;
        public System.Windows.Forms.TabPage tabPage14;
        public System.Windows.Forms.TabPage tabPage15;
        public System.Windows.Forms.TabPage tabPage16;
        public System.Windows.Forms.TabPage tabPage17;
        public System.Windows.Forms.TabPage tabPage18;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.RichTextBox rZgloszenieKlienta;
        public System.Windows.Forms.Label label10;
        public System.Windows.Forms.RichTextBox rOpisSerwisu;
        public System.Windows.Forms.TextBox textUwagi;
        public System.Windows.Forms.TextBox textUwagiUkryte;
        public System.Windows.Forms.TextBox textZlPw1;
        public System.Windows.Forms.TextBox textZlPw2;
        public System.Windows.Forms.TextBox textZlPw3;
        public System.Windows.Forms.TextBox textZlPw4;
        public System.Windows.Forms.TextBox textZlPw5;
        public System.Windows.Forms.TextBox textZlPw6;
        public System.Windows.Forms.DateTimePicker kolejnaDt1;
        public System.Windows.Forms.TextBox kolejnaText1;
        public System.Windows.Forms.DateTimePicker kolejnaDt2;
        public System.Windows.Forms.TextBox kolejnaText2;
        public System.Windows.Forms.TextBox textHistoriaZlecenia;
        public System.Windows.Forms.CheckBox chTwZamowiony;
        public System.Windows.Forms.DateTimePicker dtZamowienia;
        public System.Windows.Forms.CheckBox chTwPrzyjety;
        public System.Windows.Forms.DateTimePicker dtPrzyjeciaFZ;
        public System.Windows.Forms.TextBox textZamowienieUwagi;
        public System.Windows.Forms.CheckBox chTrasa;
        public System.Windows.Forms.DateTimePicker dtTrasa;
        public System.Windows.Forms.NumericUpDown nrTrasa;
        public System.Windows.Forms.ComboBox cbTrasaPracownik;
        public System.Windows.Forms.TextBox textTrasaKlient;
        public System.Windows.Forms.TextBox textTrasaMiasto;
        public System.Windows.Forms.TextBox textTrasaUlica;
        public System.Windows.Forms.TextBox textTrasaWspolrzedne;
        public System.Windows.Forms.TextBox textTrasaUwagi;
        public System.Windows.Forms.TabControl tabControl3;
        public System.Windows.Forms.TabPage tabPage31;
        public System.Windows.Forms.TabPage tabPage32;
        public System.Windows.Forms.TabPage tabPage33;
        public System.Windows.Forms.TabPage tabPage34;
        public System.Windows.Forms.TabPage tabPage35;
        public System.Windows.Forms.TabPage tabPage36;
        public System.Windows.Forms.TabPage tabPage37;
        public System.Windows.Forms.TabPage tabPage38;
        public System.Windows.Forms.Button btTowarDodaj;
        public System.Windows.Forms.Button btJednorazowa;
        public System.Windows.Forms.Button btCzytnik;
        public System.Windows.Forms.TextBox textKodKreskowy;
        public System.Windows.Forms.NumericUpDown nrKodKreskowyIlosc;
        public System.Windows.Forms.PictureBox pcInstynkt;
        public System.Windows.Forms.ComboBox cbZestawyTowarowe;
        public System.Windows.Forms.ComboBox cbRabatNanies;
        public System.Windows.Forms.NumericUpDown nrTowary;
        public System.Windows.Forms.NumericUpDown nrUslugi;
        public System.Windows.Forms.Button btAkordZaznaczAll;
        public System.Windows.Forms.Button btPlikiPozycja;
        public System.Windows.Forms.Label label78;
        public System.Windows.Forms.DataGridView dgvTowary;
        public System.Windows.Forms.Label lTowaryNetto;
        public System.Windows.Forms.Label lTowaryBrutto;
        public System.Windows.Forms.Label lUslugiNetto;
        public System.Windows.Forms.Label lUslugiBrutto;
        public System.Windows.Forms.Label lRazemNetto;
        public System.Windows.Forms.Label lRazemBrutto;
        public System.Windows.Forms.Label lKosztNettoTowar;
        public System.Windows.Forms.Label lKosztNettoUslugi;
        public System.Windows.Forms.Label lKosztNetto;
        public System.Windows.Forms.Label lZyskNetto;
        public System.Windows.Forms.DataGridView dgvInstynkt;
        public System.Windows.Forms.Button btMaterialJednorazowa;
        public System.Windows.Forms.Button btMaterialDoTowarow;
        public System.Windows.Forms.DataGridView dgvMaterialy;
        public System.Windows.Forms.Label laMech1;
        public System.Windows.Forms.ComboBox cbmechanik1;
        public System.Windows.Forms.NumericUpDown nrmech1;
        public System.Windows.Forms.NumericUpDown nrMech1GP;
        public System.Windows.Forms.NumericUpDown nrMech1GB;
        public System.Windows.Forms.NumericUpDown nrMech1Stawka;
        public System.Windows.Forms.Label laMech2;
        public System.Windows.Forms.ComboBox cbmechanik2;
        public System.Windows.Forms.NumericUpDown nrmech2;
        public System.Windows.Forms.NumericUpDown nrMech2GP;
        public System.Windows.Forms.NumericUpDown nrMech2GB;
        public System.Windows.Forms.NumericUpDown nrMech2Stawka;
        public System.Windows.Forms.Label laMech3;
        public System.Windows.Forms.ComboBox cbmechanik3;
        public System.Windows.Forms.NumericUpDown nrmech3;
        public System.Windows.Forms.NumericUpDown nrMech3GP;
        public System.Windows.Forms.NumericUpDown nrMech3GB;
        public System.Windows.Forms.NumericUpDown nrMech3Stawka;
        public System.Windows.Forms.Label laMech4;
        public System.Windows.Forms.ComboBox cbmechanik4;
        public System.Windows.Forms.NumericUpDown nrmech4;
        public System.Windows.Forms.NumericUpDown nrMech4GP;
        public System.Windows.Forms.NumericUpDown nrMech4GB;
        public System.Windows.Forms.NumericUpDown nrMech4Stawka;
        public System.Windows.Forms.Label laMech5;
        public System.Windows.Forms.ComboBox cbmechanik5;
        public System.Windows.Forms.NumericUpDown nrmech5;
        public System.Windows.Forms.NumericUpDown nrMech5GP;
        public System.Windows.Forms.NumericUpDown nrMech5GB;
        public System.Windows.Forms.NumericUpDown nrMech5Stawka;
        public System.Windows.Forms.CheckBox chWczytajEcp;
        public System.Windows.Forms.DataGridView dgvFoto;
        public System.Windows.Forms.DataGridView dgvCenyKh;
        public System.Windows.Forms.DataGridView dgvFifo;
        public System.Windows.Forms.DataGridView dgvListaZadan;
        public System.Windows.Forms.CheckBox chDniPlusPytaj;
        public System.Windows.Forms.CheckBox chInstynktIlosc;
        public System.Windows.Forms.CheckBox chInstynktIloscInnaSzt;
        public System.Windows.Forms.CheckBox chLiczOdNettoZawsze;
        public System.Windows.Forms.CheckBox chLiczOdNetto;
        public System.Windows.Forms.CheckBox chKolorujBraki;
        public System.Windows.Forms.CheckBox chZadatekAutomat;
        public System.Windows.Forms.CheckBox chPrzenosKosztZeZlecenia;
        public System.Windows.Forms.CheckBox chDrukujKlient;
        public System.Windows.Forms.CheckBox chDrukujSerwis;
        public System.Windows.Forms.CheckBox chPrzepiszNrZostatniejSerwis;
        public System.Windows.Forms.CheckBox chPrzepiszEmailZostatniejSerwis;
        public System.Windows.Forms.CheckBox chZlecenieWww;
        public System.Windows.Forms.CheckBox chZlecenieWwwPanel;
        public System.Windows.Forms.CheckBox chZlecenieKomunikaty;
        public System.Windows.Forms.CheckBox chAutomatOdbiorca;
        public System.Windows.Forms.CheckBox chAutomatPojazd;
        public System.Windows.Forms.CheckBox chKatalogDomyslny;
        public System.Windows.Forms.CheckBox chPrzenosUwagi;
        public System.Windows.Forms.CheckBox chPrzenosUwagiUkryte;
        public System.Windows.Forms.CheckBox chPrzenosZlPw1;
        public System.Windows.Forms.CheckBox chPrzenosZlPw2;
        public System.Windows.Forms.CheckBox chPrzenosZlPw3;
        public System.Windows.Forms.CheckBox chPrzenosZlPw4;
        public System.Windows.Forms.CheckBox chPrzenosZlPw5;
        public System.Windows.Forms.CheckBox chPrzenosZlPw6;
        public System.Windows.Forms.TextBox textZlecWwwDoStopka;
        public System.Windows.Forms.GroupBox gbMenadzer;
        public System.Windows.Forms.CheckBox chMenNalProw;
        public System.Windows.Forms.Label label79;
        public System.Windows.Forms.Label label80;
        public System.Windows.Forms.DataGridView dgvNaglowek;
        public System.Windows.Forms.RichTextBox rNaglowekWczytajGT;
        public System.Windows.Forms.RichTextBox rNaglowekWczytajNEXO;
        public System.Windows.Forms.RichTextBox rNaglowekWczytajValraNex;
        public System.Windows.Forms.RichTextBox rPozycjeWczytajGT;
        public System.Windows.Forms.RichTextBox rPozycjeWczytajNEXO;
        public System.Windows.Forms.RichTextBox rPozycjeWczytajValraNex;
        public System.Windows.Forms.RichTextBox rPozycjeDodaj;
        public System.Windows.Forms.RichTextBox rNaglowekDodaj;
        public System.Windows.Forms.RichTextBox rNaglowekPopraw;
    }
}
