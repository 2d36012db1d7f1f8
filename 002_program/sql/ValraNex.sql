-- ValraNex: the program's own tables (zenvodor_*), its views and the rows it reads before any user input.
-- T-SQL for SQL Server; one batch (the program runs the files of its sql folder when its tables are missing).
-- Columns are those the program's statements name, typed by their use; keys are given by the program itself
-- (max(id)+1), so no column is an identity. zenvodor_wyp_zst is created by the program.
-- The split of a list (fn_ZENVODOR_Split_List) is done by the server's "cross apply" of that name.

-- created with the database: its creation date starts the 30 days of the demo (Form1.licencjaSprawdzenie reads it from sys.objects)
CREATE TABLE [dbo].[zenvodor_wyp_opis] (
	[op_id] int NOT NULL,
	[op_opis] nvarchar(255) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp__BazarZenvodor] (
	[baz_branza] nvarchar(255) NULL,
	[baz_email] nvarchar(255) NULL,
	[baz_komp] nvarchar(255) NULL,
	[baz_mag] nvarchar(255) NULL,
	[baz_nip] nvarchar(255) NULL,
	[baz_przeznaczenie] nvarchar(255) NULL,
	[baz_sprzedawca] nvarchar(255) NULL,
	[baz_tel] nvarchar(255) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp__KantrahenciCena] (
	[khc_id] int NOT NULL,
	[khc_cenaB] decimal(18,4) NULL,
	[khc_khid] int NULL,
	[khc_rabat] bit NULL,
	[khc_twid] int NULL
)

CREATE TABLE [dbo].[zenvodor_wyp__KantrahenciWydruki] (
	[khw_id] int NOT NULL,
	[khw_dodano] nvarchar(255) NULL,
	[khw_khid] int NULL,
	[khw_uwagi] nvarchar(max) NULL,
	[khw_wydrukId] int NULL,
	[khw_wydrukRodzaj] nvarchar(255) NULL,
	[khw_wygasa] nvarchar(255) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp__kontrahenci] (
	[kh_id] int NOT NULL,
	[kh_czas] nvarchar(255) NULL,
	[kh_email] nvarchar(255) NULL,
	[kh_email2] nvarchar(255) NULL,
	[kh_formaPlatnosci] nvarchar(255) NULL,
	[kh_kod] nvarchar(255) NULL,
	[kh_komunikat] nvarchar(max) NULL,
	[kh_krs] nvarchar(255) NULL,
	[kh_miasto] nvarchar(255) NULL,
	[kh_nazwa] nvarchar(255) NULL,
	[kh_nazwapelna] nvarchar(255) NULL,
	[kh_nip] nvarchar(255) NULL,
	[kh_NrDomu] nvarchar(255) NULL,
	[kh_NrLokalu] nvarchar(255) NULL,
	[kh_osfiz] nvarchar(255) NULL,
	[kh_regon] nvarchar(255) NULL,
	[kh_spoznienie] decimal(18,4) NULL,
	[kh_symbol] nvarchar(255) NULL,
	[kh_telefon] nvarchar(255) NULL,
	[kh_telefon2] nvarchar(255) NULL,
	[kh_Ulica] nvarchar(255) NULL,
	[kh_uwagi] nvarchar(max) NULL,
	[kh_zablokowany] int NULL
)

CREATE TABLE [dbo].[zenvodor_wyp__kontrahenciPracownicy] (
	[khp_id] int NOT NULL,
	[khp_adres] nvarchar(255) NULL,
	[khp_dowod] nvarchar(255) NULL,
	[khp_email] nvarchar(255) NULL,
	[khp_khId] int NULL,
	[khp_nazwisko] nvarchar(255) NULL,
	[khp_pesel] nvarchar(255) NULL,
	[khp_telefon] nvarchar(255) NULL,
	[khp_uprawnienia] nvarchar(255) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp__rezerwacje] (
	[rez_id] int NOT NULL,
	[rez_adres] nvarchar(255) NULL,
	[rez_cenabrutto] decimal(18,4) NULL,
	[rez_cenaBruttoDzienNow] decimal(18,4) NULL,
	[rez_cenaBruttoGodzinaNow] decimal(18,4) NULL,
	[rez_cenaBruttoMiesiacNow] decimal(18,4) NULL,
	[rez_cenaBruttoPo] decimal(18,4) NULL,
	[rez_cenaKaucjaNow] decimal(18,4) NULL,
	[rez_cenanetto] decimal(18,4) NULL,
	[rez_cenanettopo] decimal(18,4) NULL,
	[rez_data_wpisu] nvarchar(255) NULL,
	[rez_del] int NULL,
	[rez_dni] decimal(18,4) NULL,
	[rez_dodanie] datetime NULL DEFAULT getdate(),
	[rez_dowodosobisty] nvarchar(255) NULL,
	[rez_dozaplaty] decimal(18,4) NULL,
	[rez_email] nvarchar(255) NULL,
	[rez_godziny] int NULL,
	[rez_handlowiec] nvarchar(255) NULL,
	[rez_idOjca] int NULL,
	[rez_inne1] nvarchar(255) NULL,
	[rez_inne2] nvarchar(255) NULL,
	[rez_inne3] nvarchar(255) NULL,
	[rez_inne4] nvarchar(255) NULL,
	[rez_kaucja] decimal(18,4) NULL,
	[rez_licznikStart] decimal(18,4) NULL,
	[rez_licznikStop] decimal(18,4) NULL,
	[rez_limit] decimal(18,4) NULL,
	[rez_limitcenabrutto] decimal(18,4) NULL,
	[rez_limitcenanetto] decimal(18,4) NULL,
	[rez_limitDoZaplaty] decimal(18,4) NULL,
	[rez_mc] int NULL,
	[rez_mOdbioru] nvarchar(255) NULL,
	[rez_mWydania] nvarchar(255) NULL,
	[rez_nipId] nvarchar(255) NULL,
	[rez_nr] int NULL,
	[rez_nrpelny] nvarchar(255) NULL,
	[rez_nrroz] nvarchar(255) NULL,
	[rez_oddzial] nvarchar(255) NULL,
	[rez_odebral] nvarchar(255) NULL,
	[rez_opis] nvarchar(max) NULL,
	[rez_paliwoCena] decimal(18,4) NULL,
	[rez_paliwoDoZaplaty] decimal(18,4) NULL,
	[rez_paliwoZuzyte] decimal(18,4) NULL,
	[rez_pesel] nvarchar(255) NULL,
	[rez_platnikid] int NULL,
	[rez_pojazd] int NULL,
	[rez_pojid] int NULL,
	[rez_prawojazdy] nvarchar(255) NULL,
	[rez_przeznaczenie] nvarchar(255) NULL,
	[rez_rabat] decimal(18,4) NULL,
	[rez_reprezentant] nvarchar(255) NULL,
	[rez_rodzaj] nvarchar(255) NULL,
	[rez_rok] int NULL,
	[rez_sms] nvarchar(255) NULL,
	[rez_smshist] nvarchar(max) NULL,
	[rez_start] bigint NULL,
	[rez_status] int NULL,
	[rez_stop] bigint NULL,
	[rez_stopOdbior] bigint NULL,
	[rez_tel] nvarchar(255) NULL,
	[rez_uwagiUkryte] nvarchar(max) NULL,
	[rez_vat] decimal(18,4) NULL,
	[rez_vatid] int NULL,
	[rez_wartoscbruttopo] decimal(18,4) NULL,
	[rez_wartoscBruttoPoRazem] decimal(18,4) NULL,
	[rez_wartoscnettopo] decimal(18,4) NULL,
	[rez_wartoscNettoPoRazem] decimal(18,4) NULL,
	[rez_wlasne1] nvarchar(255) NULL,
	[rez_wlasne2] nvarchar(255) NULL,
	[rez_wlasne3] nvarchar(255) NULL,
	[rez_wlasne4] nvarchar(255) NULL,
	[rez_wlasne5] nvarchar(255) NULL,
	[rez_wlasne6] nvarchar(255) NULL,
	[rez_wyposazenieDolicz] nvarchar(255) NULL,
	[rez_zadatek] decimal(18,4) NULL,
	[rez_zbiornikPo] int NULL,
	[rez_zbiornikPrzed] int NULL,
	[rez_zlId] bigint NULL,
	[rez_poprawa] datetime NULL DEFAULT getdate()
)

CREATE TABLE [dbo].[zenvodor_wyp__rezerwacjePozycje] (
	[rezp_id] bigint NOT NULL,
	[rezp_cenaBrutto] decimal(18,4) NULL,
	[rezp_cenaBruttoPo] decimal(18,4) NULL,
	[rezp_cenaNetto] decimal(18,4) NULL,
	[rezp_cenaNettoPo] decimal(18,4) NULL,
	[rezp_czas] decimal(18,4) NULL,
	[rezp_ilosc] decimal(18,4) NULL,
	[rezp_kosztNetto] decimal(18,4) NULL,
	[rezp_licz] bit NULL,
	[rezp_lp] int NULL,
	[rezp_Material] nvarchar(255) NULL,
	[rezp_materialDlaZlpId] bigint NULL,
	[rezp_mechanik] nvarchar(255) NULL,
	[rezp_Nazwa] nvarchar(255) NULL,
	[rezp_Opis] nvarchar(max) NULL,
	[rezp_opisnasz] nvarchar(max) NULL,
	[rezp_opisUkryty] nvarchar(max) NULL,
	[rezp_rabat] decimal(18,4) NULL,
	[rezp_rezid] int NULL,
	[rezp_rodzaj] nvarchar(255) NULL,
	[rezp_Symbol] nvarchar(255) NULL,
	[rezp_twid] int NULL,
	[rezp_vat] decimal(18,4) NULL,
	[rezp_vatid] int NULL,
	[rezp_wartoscBrutto] decimal(18,4) NULL,
	[rezp_wartoscNetto] decimal(18,4) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp__sl_akord] (
	[aks_id] int NOT NULL,
	[aks_ilosc] decimal(18,4) NULL,
	[aks_nazwa] nvarchar(255) NULL,
	[aks_opis] nvarchar(max) NULL,
	[aks_stawka] decimal(18,4) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp__sl_handlowcy] (
	[rezh_id] int NOT NULL,
	[rezh_del] bit NULL,
	[rezh_email] nvarchar(255) NULL,
	[rezh_haslo] nvarchar(255) NULL,
	[rezh_imie] nvarchar(255) NULL,
	[rezh_inneHaslo] nvarchar(255) NULL,
	[rezh_inneLogin] nvarchar(255) NULL,
	[rezh_nazwisko] nvarchar(255) NULL,
	[rezh_prowizjaT] decimal(18,4) NULL,
	[rezh_prowizjaU] decimal(18,4) NULL,
	[rezh_stanPilnuj] bit NULL,
	[rezh_telefon] nvarchar(255) NULL,
	[rezh_uprawnienia] int NULL
)

CREATE TABLE [dbo].[zenvodor_wyp__sl_handlowcyEmail] (
	[rezhe_haslo] nvarchar(255) NULL,
	[rezhe_idh] int NULL,
	[rezhe_login] nvarchar(255) NULL,
	[rezhe_nadawca] nvarchar(255) NULL,
	[rezhe_port] int NULL,
	[rezhe_smtp] nvarchar(255) NULL,
	[rezhe_ssl] bit NULL
)

CREATE TABLE [dbo].[zenvodor_wyp__sl_kategorie] (
	[kat_id] int NOT NULL,
	[kat_nazwa] nvarchar(255) NULL,
	[kat_opis] nvarchar(max) NULL,
	[kat_rozliczenia] bit NULL,
	[kat_sprzed] bit NULL,
	[kat_zakup] bit NULL,
	[kat_zlecenia] bit NULL
)

CREATE TABLE [dbo].[zenvodor_wyp__sl_mechnik] (
	[rezm_id] int NOT NULL,
	[rezm_akronim] nvarchar(255) NULL,
	[rezm_del] bit NULL,
	[rezm_email] nvarchar(255) NULL,
	[rezm_haslo] nvarchar(255) NULL,
	[rezm_imie] nvarchar(255) NULL,
	[rezm_nazwisko] nvarchar(255) NULL,
	[rezm_nrpelny] nvarchar(255) NULL,
	[rezm_oddzial] nvarchar(255) NULL,
	[rezm_prowizjaT] decimal(18,4) NULL,
	[rezm_prowizjaU] decimal(18,4) NULL,
	[rezm_tel] nvarchar(255) NULL,
	[rezm_uprawnienia] int NULL
)

CREATE TABLE [dbo].[zenvodor_wyp__sl_mechnikMenadzer] (
	[czm_akord] int NULL,
	[czm_godzina] decimal(18,4) NULL,
	[czm_godzina100] decimal(18,4) NULL,
	[czm_godzina200] decimal(18,4) NULL,
	[czm_komornik1] decimal(18,4) NULL,
	[czm_komornik2] decimal(18,4) NULL,
	[czm_mechid] int NULL,
	[czm_minimum] decimal(18,4) NULL,
	[czm_nalInne1] decimal(18,4) NULL,
	[czm_nalInne2] decimal(18,4) NULL,
	[czm_nalInne3] decimal(18,4) NULL,
	[czm_potrInne1] decimal(18,4) NULL,
	[czm_potrInne2] decimal(18,4) NULL,
	[czm_potrInne3] decimal(18,4) NULL,
	[czm_premiaStala] decimal(18,4) NULL,
	[czm_rata1] decimal(18,4) NULL,
	[czm_rata2] decimal(18,4) NULL,
	[czm_ubezpieczenie] decimal(18,4) NULL,
	[czm_wypataStala] decimal(18,4) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp__sl_naglowki] (
	[nag_miejsce] nvarchar(255) NULL,
	[nag_naglowek1] nvarchar(max) NULL,
	[nag_naglowek2] nvarchar(max) NULL,
	[nag_oddzialSymbol] nvarchar(255) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp__sl_opoStatus] (
	[opos_id] int NOT NULL,
	[opos_del] int NULL,
	[opos_dom] int NULL,
	[opos_nazwa] nvarchar(255) NULL,
	[opos_symbol] nvarchar(255) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp__sl_polaWlasne] (
	[pws_id] int NOT NULL,
	[pws_kartotekowe] bit NULL,
	[pws_nazwa] nvarchar(255) NULL,
	[pws_przeznaczenie] nvarchar(255) NULL,
	[pws_typ] nvarchar(255) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp__sl_rezrodzaj] (
	[rezr_id] int NOT NULL,
	[rezr_del] bit NULL,
	[rezr_fakturowanie] nvarchar(255) NULL,
	[rezr_kB] int NULL,
	[rezr_kG] int NULL,
	[rezr_kR] int NULL,
	[rezr_nazwa] nvarchar(255) NULL,
	[rezr_przeznaczenie] nvarchar(255) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp__sl_rezstatus] (
	[rezs_id] int NOT NULL,
	[rezs_del] bit NULL,
	[rezs_kB] int NULL,
	[rezs_kG] int NULL,
	[rezs_kolejnosc] int NULL,
	[rezs_kR] int NULL,
	[rezs_nazwa] nvarchar(255) NULL,
	[rezs_przeznaczenie] nvarchar(255) NULL,
	[rezs_statusglowny] nvarchar(255) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp__sl_SMS] (
	[sms_id] int NOT NULL,
	[sms_nazwa] nvarchar(255) NULL,
	[sms_tresc] nvarchar(max) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp__sl_vat] (
	[vat_id] int NOT NULL,
	[vat_CzyWidoczna] int NULL,
	[vat_nazwa] nvarchar(255) NULL,
	[vat_PozDomyslna] int NULL,
	[vat_Stawka] decimal(18,4) NULL,
	[vat_symbol] nvarchar(255) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp__sl_wypozyczalniaMiejsce] (
	[wypm_id] int NOT NULL,
	[wypm_kolejnosc] int NULL,
	[wypm_nazwa] nvarchar(255) NULL,
	[wypm_program] nvarchar(255) NULL,
	[wypm_przeznaczenie] nvarchar(255) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp__sl_wzorceWydrukow] (
	[rezw_id] int NOT NULL,
	[rezw_del] int NULL,
	[rezw_domyslny] bit NULL,
	[rezw_innaDrukarka] bit NULL,
	[rezw_innaDrukarkaNazwa] nvarchar(255) NULL,
	[rezw_kopii] int NULL,
	[rezw_marginesD] decimal(18,6) NULL,
	[rezw_marginesG] decimal(18,6) NULL,
	[rezw_marginesL] decimal(18,6) NULL,
	[rezw_marginesP] decimal(18,6) NULL,
	[rezw_nazwa] nvarchar(255) NULL,
	[rezw_nazwaEmail] nvarchar(255) NULL,
	[rezw_nazwaEmailTresc] nvarchar(max) NULL,
	[rezw_przeznaczenie] nvarchar(255) NULL,
	[rezw_rodzaj] nvarchar(255) NULL,
	[rezw_tabelaCzcionka] nvarchar(255) NULL,
	[rezw_tabelaSize] int NULL,
	[rezw_tresc] nvarchar(max) NULL,
	[rezw_twpw1] bit NULL,
	[rezw_twpw2] bit NULL
)

CREATE TABLE [dbo].[zenvodor_wyp__sl_wzorceWydrukowOstatnie] (
	[ost_dokId] bigint NULL,
	[ost_nazwa] nvarchar(255) NULL,
	[ost_przeznaczenie] nvarchar(255) NULL,
	[ost_rezwId] int NULL,
	[ost_typ] nvarchar(255) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp__sl_wzorceWydrukowTabele] (
	[wt_id] int NOT NULL,
	[wt_nazwa] nvarchar(255) NULL,
	[wt_tresc] nvarchar(max) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp__sl_zlecRodzaj] (
	[zlecr_id] int NOT NULL,
	[zlecr_del] bit NULL,
	[zlecr_dom] int NULL,
	[zlecr_kB] int NULL,
	[zlecr_kG] int NULL,
	[zlecr_kR] int NULL,
	[zlecr_nazwa] nvarchar(255) NULL,
	[zlecr_nazwa2] nvarchar(255) NULL,
	[zlecr_przeznaczenie] nvarchar(255) NULL,
	[zlecr_symbol] nvarchar(255) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp__sl_zlecRodzajPod] (
	[zlecrp_id] int NOT NULL,
	[zlecrp_del] bit NULL,
	[zlecrp_dom] int NULL,
	[zlecrp_kB] int NULL,
	[zlecrp_kG] int NULL,
	[zlecrp_kR] int NULL,
	[zlecrp_nazwa] nvarchar(255) NULL,
	[zlecrp_nazwa2] nvarchar(255) NULL,
	[zlecrp_przeznaczenie] nvarchar(255) NULL,
	[zlecrp_symbol] nvarchar(255) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp__sl_zlecStatus] (
	[zlecs_id] int NOT NULL,
	[zlecs_del] int NULL,
	[zlecs_dom] int NULL,
	[zlecs_kb] int NULL,
	[zlecs_kg] int NULL,
	[zlecs_kr] int NULL,
	[zlecs_nazwa] nvarchar(255) NULL,
	[zlecs_nazwa2] nvarchar(255) NULL,
	[zlecs_przeznaczenie] nvarchar(255) NULL,
	[zlecs_symbol] nvarchar(255) NULL,
	[zlecs_ukryj] bit NULL
)

CREATE TABLE [dbo].[zenvodor_wyp__Synchronizacja] (
	[syn_id] int NOT NULL,
	[syn_pojazdy] datetime NULL,
	[syn_rezerwacje] datetime NULL
)

CREATE TABLE [dbo].[zenvodor_wyp__towary] (
	[tw_id] int NOT NULL,
	[tw_aktywny] int NULL,
	[tw_cenaBrutto] decimal(18,4) NULL,
	[tw_cenaNetto] decimal(18,4) NULL,
	[tw_cenaNettoEwidencyjna] decimal(18,4) NULL,
	[tw_del] int NULL,
	[tw_dzial] nvarchar(255) NULL,
	[tw_express] int NULL,
	[tw_expressPriorytet] int NULL,
	[tw_grupa] nvarchar(255) NULL,
	[tw_jm] nvarchar(255) NULL,
	[tw_kB] int NULL,
	[tw_kG] int NULL,
	[tw_kodKreskowy1] nvarchar(255) NULL,
	[tw_kR] int NULL,
	[tw_marza] bit NULL,
	[tw_MPP] bit NULL,
	[tw_narzut] decimal(18,4) NULL,
	[tw_nazwa] nvarchar(255) NULL,
	[tw_opis] nvarchar(max) NULL,
	[tw_pktHandlowiec] decimal(18,4) NULL,
	[tw_pktKlient] decimal(18,4) NULL,
	[tw_pktMechanik] decimal(18,4) NULL,
	[tw_pkwiu] nvarchar(255) NULL,
	[tw_rodzaj] int NULL,
	[tw_symbol] nvarchar(255) NULL,
	[tw_vatid] int NULL
)

CREATE TABLE [dbo].[zenvodor_wyp__towaryMaterialy] (
	[mat_id] int NOT NULL,
	[mat_idMat] int NULL,
	[mat_idTw] int NULL,
	[mat_ilosc] decimal(18,4) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp__towaryParametry] (
	[twp_bazar] nvarchar(255) NULL,
	[twp_kodyInne] nvarchar(255) NULL,
	[twp_komunikat] nvarchar(max) NULL,
	[twp_komunikatOkno] bit NULL,
	[twp_liczCzas] bit NULL,
	[twp_opis] nvarchar(max) NULL,
	[twp_opisukryty] nvarchar(max) NULL,
	[twp_pole1] nvarchar(255) NULL,
	[twp_pole2] nvarchar(255) NULL,
	[twp_pole3] nvarchar(255) NULL,
	[twp_pole4] nvarchar(255) NULL,
	[twp_pole5] nvarchar(255) NULL,
	[twp_pole6] nvarchar(255) NULL,
	[twp_prowHandlowiec] int NULL,
	[twp_prowMechanik] int NULL,
	[twp_twid] int NULL,
	[twp_uwagi] nvarchar(max) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp__towaryParametryMag] (
	[twpm_magSymb] nvarchar(255) NULL,
	[twpm_max] decimal(18,4) NULL,
	[twpm_min] decimal(18,4) NULL,
	[twpm_twid] int NULL
)

CREATE TABLE [dbo].[zenvodor_wyp__towaryZamienniki] (
	[zam_idtw] nvarchar(max) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp__towaryZestawy] (
	[twz_id] bigint NOT NULL,
	[twz_del] int NULL,
	[twz_nazwa] nvarchar(255) NULL,
	[twz_opis] nvarchar(max) NULL,
	[twz_rodzaj] nvarchar(255) NULL,
	[twz_symbol] nvarchar(255) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp__towaryZestawyPozycje] (
	[twzp_cenaB] decimal(18,4) NULL,
	[twzp_ilosc] decimal(18,4) NULL,
	[twzp_lp] int NULL,
	[twzp_nazwa] nvarchar(255) NULL,
	[twzp_opis] nvarchar(max) NULL,
	[twzp_rodzaj] nvarchar(255) NULL,
	[twzp_symbol] nvarchar(255) NULL,
	[twzp_twid] int NULL,
	[twzp_twzid] bigint NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_dokumenty] (
	[dok_id] bigint NOT NULL,
	[dok_cykliczna] nvarchar(255) NULL,
	[dok_dataOtrzymania] datetime NULL,
	[dok_dataWystawienia] datetime NULL,
	[dok_DF] bit NULL DEFAULT 0,
	[dok_doDokId] bigint NULL,
	[dok_doDokNrPelny] nvarchar(255) NULL,
	[dok_email] nvarchar(255) NULL,
	[dok_handlowiec] nvarchar(255) NULL,
	[dok_katid] int NULL,
	[dok_khid] int NULL,
	[dok_mc] int NULL,
	[dok_mechanik] nvarchar(255) NULL,
	[dok_mnem] nvarchar(255) NULL,
	[dok_MPP] bit NULL,
	[dok_nr] int NULL,
	[dok_nrOryginalu] nvarchar(255) NULL,
	[dok_nrpelny] nvarchar(255) NULL,
	[dok_nrroz] nvarchar(255) NULL,
	[dok_OdbiorcaKhId] int NULL,
	[dok_OdbiorcaNazwa] nvarchar(255) NULL,
	[dok_odebral] nvarchar(255) NULL,
	[dok_odNetto] bit NULL,
	[dok_ojciecid] bigint NULL,
	[dok_ojciecNrPelny] nvarchar(255) NULL,
	[dok_ojciecNumer] nvarchar(255) NULL,
	[dok_opisserwisu] nvarchar(max) NULL,
	[dok_podtyp] int NULL,
	[dok_pojazd] nvarchar(255) NULL,
	[dok_pojid] int NULL,
	[dok_przeznaczenie] nvarchar(255) NULL,
	[dok_rodzaj] int NULL,
	[dok_rok] int NULL,
	[dok_smshist] nvarchar(max) NULL,
	[dok_status] int NULL,
	[dok_stolik] int NULL,
	[dok_telefon] nvarchar(255) NULL,
	[dok_typ] int NULL,
	[dok_uwagi] nvarchar(max) NULL,
	[dok_uwagiukryte] nvarchar(max) NULL,
	[dok_uwagiZlecenie] nvarchar(max) NULL,
	[dok_wartoscBrutto] decimal(18,4) NULL,
	[dok_wartoscKosztN] decimal(18,4) NULL,
	[dok_wartoscKosztNtowary] decimal(18,4) NULL,
	[dok_wartoscKosztNuslugi] decimal(18,4) NULL,
	[dok_wartoscNetto] decimal(18,4) NULL,
	[dok_wartoscTowaryB] decimal(18,4) NULL,
	[dok_wartoscTowaryN] decimal(18,4) NULL,
	[dok_wartoscUslugiB] decimal(18,4) NULL,
	[dok_wartoscUslugiN] decimal(18,4) NULL,
	[dok_wlasne1] nvarchar(255) NULL,
	[dok_wlasne2] nvarchar(255) NULL,
	[dok_wlasne3] nvarchar(255) NULL,
	[dok_wlasne4] nvarchar(255) NULL,
	[dok_wlasne5] nvarchar(255) NULL,
	[dok_wlasne6] nvarchar(255) NULL,
	[dok_zaplaconoForma] nvarchar(255) NULL,
	[dok_zaplaconoGotowka] decimal(18,4) NULL,
	[dok_zaplaconoGotowkaPo] decimal(18,4) NULL,
	[dok_zaplaconoKarta] decimal(18,4) NULL,
	[dok_zaplaconoKartaPo] decimal(18,4) NULL DEFAULT 0,
	[dok_zaplaconoPrzelew] decimal(18,4) NULL,
	[dok_zaplaconoPrzelewTermin] datetime NULL,
	[dok_zgloszenieklienta] nvarchar(max) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_dokumentyPozycje] (
	[dokp_id] bigint NOT NULL,
	[dokp_cenaBrutto] decimal(18,4) NULL,
	[dokp_cenaBruttoPo] decimal(18,4) NULL,
	[dokp_cenaNetto] decimal(18,4) NULL,
	[dokp_cenaNettoPo] decimal(18,4) NULL,
	[dokp_dokid] bigint NULL,
	[dokp_ilosc] decimal(18,4) NULL,
	[dokp_kosztNetto] decimal(18,4) NULL,
	[dokp_lp] int NULL,
	[dokp_material] nvarchar(255) NULL,
	[dokp_materialDlaZlpId] bigint NULL,
	[dokp_mechanik] nvarchar(255) NULL,
	[dokp_Nazwa] nvarchar(255) NULL,
	[dokp_Opis] nvarchar(max) NULL,
	[dokp_opisNasz] nvarchar(max) NULL,
	[dokp_opisUkryty] nvarchar(max) NULL,
	[dokp_rabat] decimal(18,4) NULL,
	[dokp_rodzaj] nvarchar(255) NULL,
	[dokp_twid] int NULL,
	[dokp_vat] decimal(18,4) NULL,
	[dokp_vatid] int NULL,
	[dokp_wartoscBrutto] decimal(18,4) NULL,
	[dokp_wartoscNetto] decimal(18,4) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_dokumentyPozycjeMaterialy] (
	[dpm_dokid] bigint NULL,
	[dpm_dokpid] bigint NULL,
	[dpm_ilosc] decimal(18,4) NULL,
	[dpm_twid] int NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_dyspozycje] (
	[dy_dokid] bigint NULL,
	[dy_dokpid] bigint NULL,
	[dy_ilosc] decimal(18,4) NULL,
	[dy_mag] nvarchar(255) NULL,
	[dy_twid] int NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_kontrahenciFoto] (
	[khf_idkh] int NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_MenCzas] (
	[cz_id] bigint NOT NULL,
	[cz_absencja] nvarchar(255) NULL,
	[cz_absencjaStawka] decimal(18,4) NULL,
	[cz_data] datetime NULL,
	[cz_godziny] decimal(18,4) NULL,
	[cz_godziny100] decimal(18,4) NULL,
	[cz_godziny200] decimal(18,4) NULL,
	[cz_stawka] decimal(18,4) NULL,
	[cz_stawka100] decimal(18,4) NULL,
	[cz_stawka200] decimal(18,4) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_MenCzasAkord] (
	[ak_id] int NOT NULL,
	[ak_czid] bigint NULL,
	[ak_dokId] bigint NULL,
	[ak_dokPozId] bigint NULL,
	[ak_dokPozTyp] int NULL,
	[ak_dokTyp] int NULL,
	[ak_ilosc] decimal(18,4) NULL,
	[ak_lp] int NULL,
	[ak_nazwa] nvarchar(255) NULL,
	[ak_opis] nvarchar(max) NULL,
	[ak_stawka] decimal(18,4) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_MenStale] (
	[czm_akord] int NULL,
	[czm_godzina] decimal(18,4) NULL,
	[czm_godzina100] decimal(18,4) NULL,
	[czm_godzina200] decimal(18,4) NULL,
	[czm_komornik1] decimal(18,4) NULL,
	[czm_komornik2] decimal(18,4) NULL,
	[czm_mechid] bigint NULL,
	[czm_minimum] decimal(18,4) NULL,
	[czm_nalInne1] decimal(18,4) NULL,
	[czm_nalInne2] decimal(18,4) NULL,
	[czm_nalInne3] decimal(18,4) NULL,
	[czm_potrInne1] decimal(18,4) NULL,
	[czm_potrInne2] decimal(18,4) NULL,
	[czm_potrInne3] decimal(18,4) NULL,
	[czm_premiaStala] decimal(18,4) NULL,
	[czm_rata1] decimal(18,4) NULL,
	[czm_rata2] decimal(18,4) NULL,
	[czm_ubezpieczenie] decimal(18,4) NULL,
	[czm_wypataStala] decimal(18,4) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_MenWylkuczeniaTowary] (
	[wyk_Grupa] nvarchar(255) NULL,
	[wyk_mechId] int NULL,
	[wyk_prowizja] decimal(18,4) NULL,
	[wyk_twId] int NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_modele] (
	[mod_marka] nvarchar(255) NULL,
	[mod_model] nvarchar(255) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_nexoZdarzenia] (
	[nexo_connect] nvarchar(255) NULL,
	[nexo_dfOpoznienie] nvarchar(255) NULL,
	[nexo_idGlowne] nvarchar(255) NULL,
	[nexo_program] nvarchar(255) NULL,
	[nexo_przeznaczenie] nvarchar(255) NULL,
	[nexo_sqlBaza] nvarchar(255) NULL,
	[nexo_sqlHaslo] nvarchar(255) NULL,
	[nexo_sqlLogin] nvarchar(255) NULL,
	[nexo_sqlLogowanie] nvarchar(255) NULL,
	[nexo_sqlSerwer] nvarchar(255) NULL,
	[nexo_subiektHaslo] nvarchar(255) NULL,
	[nexo_subiektLogin] nvarchar(255) NULL,
	[nexo_subiektMagazyn] nvarchar(255) NULL,
	[nexo_subiektOddzial] nvarchar(255) NULL,
	[nexo_user] nvarchar(255) NULL,
	[nexo_utrzymujPolaczenie] nvarchar(255) NULL,
	[nexo_zdarzenie] nvarchar(255) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_pojazdy] (
	[poj_id] int NOT NULL,
	[poj_Aktywny] bit NULL,
	[poj_aktywnyWyposazenie] bit NULL,
	[poj_cenabrutto] decimal(18,4) NULL,
	[poj_cenabruttoGodz] decimal(18,4) NULL,
	[poj_cenaBruttoMiesiac] decimal(18,4) NULL,
	[poj_cenanetto] decimal(18,4) NULL,
	[poj_cenanettoGodz] decimal(18,4) NULL,
	[poj_cenaNettoMiesiac] decimal(18,4) NULL,
	[poj_dtprodukcja] nvarchar(255) NULL,
	[poj_foto] nvarchar(255) NULL,
	[poj_grupaCenowa] nvarchar(255) NULL,
	[poj_gwarancja] nvarchar(255) NULL,
	[poj_hak] bit NULL,
	[poj_kaucja] decimal(18,4) NULL,
	[poj_khid] int NULL,
	[poj_klima] bit NULL,
	[poj_kolejnyprzegladOkresowy] datetime NULL,
	[poj_kolejnyprzegladOkresowyLicznik] int NULL,
	[poj_kolejnyprzegladTechniczny] datetime NULL,
	[poj_kolor] nvarchar(255) NULL,
	[poj_kredytKoniec] datetime NULL,
	[poj_kredytRata] decimal(18,4) NULL,
	[poj_kredytWykup] decimal(18,4) NULL,
	[poj_marka] nvarchar(255) NULL,
	[poj_mid] nvarchar(255) NULL,
	[poj_moc] nvarchar(255) NULL,
	[poj_model] nvarchar(255) NULL,
	[poj_nabycie] nvarchar(255) NULL,
	[poj_nabycieNetto] decimal(18,4) NULL,
	[poj_nadwozie] nvarchar(255) NULL,
	[poj_nipId] nvarchar(255) NULL,
	[poj_nrrej] nvarchar(255) NULL,
	[poj_oddzial] nvarchar(255) NULL,
	[poj_opis] nvarchar(max) NULL,
	[poj_opisUkryty] nvarchar(max) NULL,
	[poj_opisWww] nvarchar(max) NULL,
	[poj_osob] int NULL,
	[poj_paliwo] nvarchar(255) NULL,
	[poj_pojemnosc] nvarchar(255) NULL,
	[poj_priorytet] int NULL,
	[poj_przebieg] int NULL,
	[poj_przeznaczenie] nvarchar(255) NULL,
	[poj_publikujWww] bit NULL,
	[poj_rodzaj] nvarchar(255) NULL,
	[poj_symbol] nvarchar(255) NULL,
	[poj_ubezpieczenie] nvarchar(255) NULL,
	[poj_ubezpieczenieAc] nvarchar(255) NULL,
	[poj_ubezpieczenieKwota] decimal(18,4) NULL,
	[poj_vin] nvarchar(255) NULL,
	[poj_w1] nvarchar(255) NULL,
	[poj_w2] nvarchar(255) NULL,
	[poj_w3] nvarchar(255) NULL,
	[poj_w4] nvarchar(255) NULL,
	[poj_wwwGps] nvarchar(255) NULL,
	[poj_zastepcze] bit NULL,
	[poj_zbiornik] decimal(18,4) NULL,
	[poj_poprawa] datetime NULL DEFAULT getdate()
)

CREATE TABLE [dbo].[zenvodor_wyp_pojazdyCenaInna] (
	[pci_cenaB] decimal(18,4) NULL,
	[pci_ilosc] int NULL,
	[pci_lp] int NULL,
	[pci_pojId] int NULL,
	[pci_typ] nvarchar(255) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_pojazdyFoto] (
	[pojf_id] int NOT NULL,
	[pojf_del] int NULL,
	[pojf_dodano] datetime NULL,
	[pojf_idpoj] bigint NULL,
	[pojf_image] varbinary(max) NULL,
	[pojf_nazwa] nvarchar(255) NULL,
	[pojf_opis] nvarchar(max) NULL,
	[pojf_plik] nvarchar(255) NULL,
	[pojf_rodzaj] nvarchar(255) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_polaWlasneWartosc] (
	[pww_id] int NOT NULL,
	[pww_bit] bit NULL,
	[pww_idKartoteki] int NULL,
	[pww_pwsId] int NULL,
	[pww_st] bit NULL,
	[pww_text] nvarchar(255) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_powiadomienia] (
	[pow_id] int NOT NULL,
	[pow_data] nvarchar(255) NULL,
	[pow_dodalId] int NULL,
	[pow_dodalNazwisko] nvarchar(255) NULL,
	[pow_dokId] bigint NULL,
	[pow_doktyp] nvarchar(255) NULL,
	[pow_link] nvarchar(255) NULL,
	[pow_oddzial] nvarchar(255) NULL,
	[pow_przeznaczenie] nvarchar(255) NULL,
	[pow_uzytkownikId] int NULL,
	[pow_wiadomosc] nvarchar(max) NULL,
	[pow_wiadomoscMoja] nvarchar(max) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_powiadomieniaOdczytane] (
	[powo_odczytane] datetime NULL,
	[powo_powId] int NULL,
	[powo_powUzytkownikId] int NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_rabaty] (
	[rab_grupa] nvarchar(255) NULL,
	[rab_khid] int NULL,
	[rab_ogolny] int NULL,
	[rab_wartosc] decimal(18,4) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_rejVat] (
	[rvat_brutto] decimal(18,4) NULL,
	[rvat_dokid] bigint NULL,
	[rvat_netto] decimal(18,4) NULL,
	[rvat_procent] decimal(18,4) NULL,
	[rvat_vat] decimal(18,4) NULL,
	[rvat_vatId] int NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_rozliczenia] (
	[ro_id] int NOT NULL,
	[ro_data] datetime NULL,
	[ro_dokid] bigint NULL,
	[ro_idOjca] int NULL,
	[ro_katid] int NULL,
	[ro_khid] int NULL,
	[ro_kierunek] int NULL,
	[ro_mc] int NULL,
	[ro_nr] int NULL,
	[ro_nrpelny] nvarchar(255) NULL,
	[ro_nrRoz] nvarchar(255) NULL,
	[ro_odebral] nvarchar(255) NULL,
	[ro_rok] int NULL,
	[ro_splata] decimal(18,4) NULL,
	[ro_terminPlatnosci] datetime NULL,
	[ro_typ] int NULL,
	[ro_typ2] int NULL,
	[ro_typ2Nazwa] nvarchar(255) NULL,
	[ro_typNazwa] nvarchar(255) NULL,
	[ro_tytulem] nvarchar(255) NULL,
	[ro_uwagi] nvarchar(max) NULL,
	[ro_wartoscPierwotna] decimal(18,4) NULL,
	[ro_wystawil] nvarchar(255) NULL,
	[ro_zadatek] decimal(18,4) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_SerKalendarz] (
	[zlk_id] int NOT NULL,
	[zlk_cenabrutto] decimal(18,4) NULL,
	[zlk_cenanetto] decimal(18,4) NULL,
	[zlk_data_wpisu] datetime NULL,
	[zlk_del] int NULL,
	[zlk_email] nvarchar(255) NULL,
	[zlk_handlowiec] nvarchar(255) NULL,
	[zlk_inne1] nvarchar(255) NULL,
	[zlk_inne2] nvarchar(255) NULL,
	[zlk_inne3] nvarchar(255) NULL,
	[zlk_inne4] nvarchar(255) NULL,
	[zlk_kaucja] decimal(18,4) NULL,
	[zlk_kB] int NULL,
	[zlk_kG] int NULL,
	[zlk_kontrahentNazwa] nvarchar(255) NULL,
	[zlk_kontrahentSymbol] nvarchar(255) NULL,
	[zlk_kR] int NULL,
	[zlk_mc] nvarchar(255) NULL,
	[zlk_mechanik] nvarchar(255) NULL,
	[zlk_nr] int NULL,
	[zlk_nrpelny] nvarchar(255) NULL,
	[zlk_nrroz] nvarchar(255) NULL,
	[zlk_odebral] nvarchar(255) NULL,
	[zlk_opis] nvarchar(max) NULL,
	[zlk_opisSerwisu] nvarchar(max) NULL,
	[zlk_platnikid] int NULL,
	[zlk_pojazd] int NULL,
	[zlk_polowek] int NULL,
	[zlk_przeznaczenie] nvarchar(255) NULL,
	[zlk_rabat] decimal(18,4) NULL,
	[zlk_rodzaj] nvarchar(255) NULL,
	[zlk_rok] int NULL,
	[zlk_sms] nvarchar(255) NULL,
	[zlk_smshist] nvarchar(max) NULL,
	[zlk_stanowisko] int NULL,
	[zlk_start] bigint NULL,
	[zlk_status] nvarchar(255) NULL,
	[zlk_stop] bigint NULL,
	[zlk_tel] nvarchar(255) NULL,
	[zlk_trasa] bit NULL,
	[zlk_trasaMiasto] nvarchar(255) NULL,
	[zlk_trasaNazwa] nvarchar(255) NULL,
	[zlk_trasaUlica] nvarchar(255) NULL,
	[zlk_trasaUwagi] nvarchar(max) NULL,
	[zlk_trasaWspolrzedne] nvarchar(max) NULL,
	[zlk_typ] nvarchar(255) NULL,
	[zlk_uwagi] nvarchar(max) NULL,
	[zlk_uwagiukryte] nvarchar(max) NULL,
	[zlk_w1] nvarchar(255) NULL,
	[zlk_w2] nvarchar(255) NULL,
	[zlk_w3] nvarchar(255) NULL,
	[zlk_w4] nvarchar(255) NULL,
	[zlk_w5] nvarchar(255) NULL,
	[zlk_w6] nvarchar(max) NULL,
	[zlk_zadatek] decimal(18,4) NULL,
	[zlk_zgloszenieKlienta] nvarchar(max) NULL,
	[zlk_zlid] bigint NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_SerOpony] (
	[zlo_id] bigint NOT NULL,
	[zlo_cenaPrzechowania] decimal(18,4) NULL,
	[zlo_cenaWymiany] decimal(18,4) NULL,
	[zlo_dataDo] nvarchar(255) NULL,
	[zlo_dataDokumentu] nvarchar(255) NULL,
	[zlo_dataOd] nvarchar(255) NULL,
	[zlo_dokid] bigint NULL,
	[zlo_doknrpelny] nvarchar(255) NULL,
	[zlo_email] nvarchar(255) NULL,
	[zlo_handlowiec] nvarchar(255) NULL,
	[zlo_khid] int NULL,
	[zlo_KhMiasto] nvarchar(255) NULL,
	[zlo_KhNazwa] nvarchar(255) NULL,
	[zlo_KhNip] nvarchar(255) NULL,
	[zlo_khSymbol] nvarchar(255) NULL,
	[zlo_khTelefon] nvarchar(255) NULL,
	[zlo_KhUlica] nvarchar(255) NULL,
	[zlo_lokalizacja] nvarchar(255) NULL,
	[zlo_mc] int NULL,
	[zlo_mechanik] nvarchar(255) NULL,
	[zlo_nr] int NULL,
	[zlo_nrpelny] nvarchar(255) NULL,
	[zlo_nrroz] nvarchar(255) NULL,
	[zlo_pojid] int NULL,
	[zlo_przeznaczenie] nvarchar(255) NULL,
	[zlo_rodzaj] nvarchar(255) NULL,
	[zlo_rok] int NULL,
	[zlo_status] int NULL,
	[zlo_telefon] nvarchar(255) NULL,
	[zlo_uwagi] nvarchar(max) NULL,
	[zlo_uwagiukryte] nvarchar(max) NULL,
	[zlo_wartoscOpon] decimal(18,4) NULL,
	[zlo_wartoscUslugiN] decimal(18,4) NULL,
	[zlo_wlasne1] nvarchar(255) NULL,
	[zlo_wlasne2] nvarchar(255) NULL,
	[zlo_wlasne3] nvarchar(255) NULL,
	[zlo_wlasne4] nvarchar(255) NULL,
	[zlo_wlasne5] nvarchar(255) NULL,
	[zlo_wlasne6] nvarchar(255) NULL,
	[zlo_zgloszenieklienta] nvarchar(max) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_SerOponyMagazyn] (
	[zlop_miejsce] nvarchar(255) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_SerOponyPoz] (
	[zlop_id] bigint NOT NULL,
	[zlop_bieznikGlebokosc] nvarchar(255) NULL,
	[zlop_dot] nvarchar(255) NULL,
	[zlop_felgi] nvarchar(255) NULL,
	[zlop_ilosc] decimal(18,4) NULL,
	[zlop_lokalizacja] nvarchar(255) NULL,
	[zlop_lp] int NULL,
	[zlop_model] nvarchar(255) NULL,
	[zlop_producent] nvarchar(255) NULL,
	[zlop_przeznaczenie] nvarchar(255) NULL,
	[zlop_rozmiar] nvarchar(255) NULL,
	[zlop_seria] nvarchar(255) NULL,
	[zlop_status] nvarchar(255) NULL,
	[zlop_uwagi] nvarchar(max) NULL,
	[zlop_zloid] bigint NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_SerStanowiska] (
	[zls_id] int NOT NULL,
	[zls_del] int NULL,
	[zls_nazwa] nvarchar(255) NULL,
	[zls_oddzial] nvarchar(255) NULL,
	[zls_program] nvarchar(255) NULL,
	[zls_przeznaczenie] nvarchar(255) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_SerZlecenia] (
	[zl_id] bigint NOT NULL,
	[zl_bol01] nvarchar(max) NULL,
	[zl_bol02] nvarchar(max) NULL,
	[zl_bol03] nvarchar(max) NULL,
	[zl_bol04] nvarchar(max) NULL,
	[zl_bol05] nvarchar(max) NULL,
	[zl_bol06] nvarchar(max) NULL,
	[zl_bol07] nvarchar(max) NULL,
	[zl_bol08] nvarchar(max) NULL,
	[zl_bol09] nvarchar(max) NULL,
	[zl_bol10] nvarchar(max) NULL,
	[zl_bop01] nvarchar(max) NULL,
	[zl_bop02] nvarchar(max) NULL,
	[zl_bop03] nvarchar(max) NULL,
	[zl_bop04] nvarchar(max) NULL,
	[zl_bop05] nvarchar(max) NULL,
	[zl_bop06] nvarchar(max) NULL,
	[zl_bop07] nvarchar(max) NULL,
	[zl_bop08] nvarchar(max) NULL,
	[zl_bop09] nvarchar(max) NULL,
	[zl_bop10] nvarchar(max) NULL,
	[zl_dataOtwarcia] datetime NULL,
	[zl_dataRozpoczecia] datetime NULL,
	[zl_dataZamkniecia] datetime NULL,
	[zl_dokid] nvarchar(max) NULL,
	[zl_doknrpelny] nvarchar(max) NULL,
	[zl_dol01] nvarchar(max) NULL,
	[zl_dol02] nvarchar(max) NULL,
	[zl_dol03] nvarchar(max) NULL,
	[zl_dol04] nvarchar(max) NULL,
	[zl_dol05] nvarchar(max) NULL,
	[zl_dol06] nvarchar(max) NULL,
	[zl_dol07] nvarchar(max) NULL,
	[zl_dol08] nvarchar(max) NULL,
	[zl_dol09] nvarchar(max) NULL,
	[zl_dol10] nvarchar(max) NULL,
	[zl_dop01] nvarchar(max) NULL,
	[zl_dop02] nvarchar(max) NULL,
	[zl_dop03] nvarchar(max) NULL,
	[zl_dop04] nvarchar(max) NULL,
	[zl_dop05] nvarchar(max) NULL,
	[zl_dop06] nvarchar(max) NULL,
	[zl_dop07] nvarchar(max) NULL,
	[zl_dop08] nvarchar(max) NULL,
	[zl_dop09] nvarchar(max) NULL,
	[zl_dop10] nvarchar(max) NULL,
	[zl_dostPrzyjete] bit NULL,
	[zl_dostPrzyjeteDt] datetime NULL,
	[zl_dostZamowione] bit NULL,
	[zl_dostZamowioneDt] datetime NULL,
	[zl_email] nvarchar(max) NULL,
	[zl_handlowiec] nvarchar(max) NULL,
	[zl_katalog] nvarchar(max) NULL,
	[zl_katid] int NULL,
	[zl_khid] int NULL,
	[zl_kolejna1data] datetime NULL,
	[zl_kolejna1tresc] nvarchar(max) NULL,
	[zl_kolejna2data] datetime NULL,
	[zl_kolejna2tresc] nvarchar(max) NULL,
	[zl_kontrahentNazwa] nvarchar(max) NULL,
	[zl_kontrahentSymbol] nvarchar(max) NULL,
	[zl_mc] int NULL,
	[zl_mech1] nvarchar(max) NULL,
	[zl_mech1GodzB] decimal(18,4) NULL,
	[zl_mech1GodzP] decimal(18,4) NULL,
	[zl_mech1proc] decimal(18,4) NULL,
	[zl_mech1Stawka] decimal(18,4) NULL,
	[zl_mech2] nvarchar(max) NULL,
	[zl_mech2GodzB] decimal(18,4) NULL,
	[zl_mech2GodzP] decimal(18,4) NULL,
	[zl_mech2proc] decimal(18,4) NULL,
	[zl_mech2Stawka] decimal(18,4) NULL,
	[zl_mech3] nvarchar(max) NULL,
	[zl_mech3GodzB] decimal(18,4) NULL,
	[zl_mech3GodzP] decimal(18,4) NULL,
	[zl_mech3proc] decimal(18,4) NULL,
	[zl_mech3Stawka] decimal(18,4) NULL,
	[zl_mech4] nvarchar(max) NULL,
	[zl_mech4GodzB] decimal(18,4) NULL,
	[zl_mech4GodzP] decimal(18,4) NULL,
	[zl_mech4proc] decimal(18,4) NULL,
	[zl_mech4Stawka] decimal(18,4) NULL,
	[zl_mech5] nvarchar(max) NULL,
	[zl_mech5GodzB] decimal(18,4) NULL,
	[zl_mech5GodzP] decimal(18,4) NULL,
	[zl_mech5proc] decimal(18,4) NULL,
	[zl_mech5Stawka] decimal(18,4) NULL,
	[zl_mechanik] nvarchar(max) NULL,
	[zl_notatka] nvarchar(max) NULL,
	[zl_nr] int NULL,
	[zl_nrpelny] nvarchar(max) NULL,
	[zl_nrroz] nvarchar(max) NULL,
	[zl_odebral] nvarchar(max) NULL,
	[zl_odNetto] bit NULL,
	[zl_onlineZlId] int NULL,
	[zl_opisserwisu] nvarchar(max) NULL,
	[zl_podtyp] int NULL,
	[zl_pojid] int NULL,
	[zl_program] nvarchar(max) NULL,
	[zl_przebieg] nvarchar(255) NULL,
	[zl_przeznaczenie] nvarchar(max) NULL,
	[zl_rezerwacja] nvarchar(max) NULL,
	[zl_rodzaj] int NULL,
	[zl_rok] int NULL,
	[zl_smshist] nvarchar(max) NULL,
	[zl_stanowiskoid] int NULL,
	[zl_status] int NULL,
	[zl_szpieg] nvarchar(max) NULL,
	[zl_telefon] nvarchar(max) NULL,
	[zl_trasa] bit NULL,
	[zl_trasaData] datetime NULL,
	[zl_trasaKolejnosc] int NULL,
	[zl_trasaMiasto] nvarchar(max) NULL,
	[zl_trasaNazwa] nvarchar(max) NULL,
	[zl_trasaPracownik] nvarchar(max) NULL,
	[zl_trasaUlica] nvarchar(max) NULL,
	[zl_trasaUwagi] nvarchar(max) NULL,
	[zl_trasaWspolrzedne] nvarchar(max) NULL,
	[zl_uwagi] nvarchar(max) NULL,
	[zl_uwagiukryte] nvarchar(max) NULL,
	[zl_wartoscBrutto] decimal(18,4) NULL,
	[zl_wartoscKosztN] decimal(18,4) NULL,
	[zl_wartoscKosztNtowary] decimal(18,4) NULL,
	[zl_wartoscKosztNuslugi] decimal(18,4) NULL,
	[zl_wartoscNetto] decimal(18,4) NULL,
	[zl_wartoscTowaryB] decimal(18,4) NULL,
	[zl_wartoscTowaryN] decimal(18,4) NULL,
	[zl_wartoscUslugiB] decimal(18,4) NULL,
	[zl_wartoscUslugiN] decimal(18,4) NULL,
	[zl_wlasne1] nvarchar(max) NULL,
	[zl_wlasne2] nvarchar(max) NULL,
	[zl_wlasne3] nvarchar(max) NULL,
	[zl_wlasne4] nvarchar(max) NULL,
	[zl_wlasne5] nvarchar(max) NULL,
	[zl_wlasne6] nvarchar(max) NULL,
	[zl_zamowienieUwagi] nvarchar(max) NULL,
	[zl_zgloszenieklienta] nvarchar(max) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_SerZleceniaCzynnosci] (
	[zlczy_data] datetime NULL,
	[zlczy_idCzys] int NULL,
	[zlczy_idCzysD] int NULL,
	[zlczy_idZl] bigint NULL,
	[zlczy_opis] nvarchar(max) NULL,
	[zlczy_uwagi] nvarchar(max) NULL,
	[zlczy_wynik] nvarchar(255) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_SerZleceniaPozycje] (
	[zlp_id] bigint NOT NULL,
	[zlp_cenaBrutto] decimal(18,4) NULL,
	[zlp_cenaBruttoPo] decimal(18,4) NULL,
	[zlp_cenaNetto] decimal(18,4) NULL,
	[zlp_cenaNettoPo] decimal(18,4) NULL,
	[zlp_ilosc] decimal(18,4) NULL,
	[zlp_kosztNetto] decimal(18,4) NULL,
	[zlp_lp] int NULL,
	[zlp_materialDlaZlpId] bigint NULL,
	[zlp_materialMag] nvarchar(255) NULL,
	[zlp_mechanik] nvarchar(255) NULL,
	[zlp_Nazwa] nvarchar(255) NULL,
	[zlp_Opis] nvarchar(max) NULL,
	[zlp_opisNasz] nvarchar(max) NULL,
	[zlp_opisUkryty] nvarchar(max) NULL,
	[zlp_rabat] decimal(18,4) NULL,
	[zlp_rodzaj] nvarchar(255) NULL,
	[zlp_status] nvarchar(255) NULL,
	[zlp_Symbol] nvarchar(255) NULL,
	[zlp_tabela] nvarchar(255) NULL,
	[zlp_termin] datetime NULL,
	[zlp_twid] int NULL,
	[zlp_vat] decimal(18,4) NULL,
	[zlp_vatid] int NULL,
	[zlp_wartoscBrutto] decimal(18,4) NULL,
	[zlp_wartoscNetto] decimal(18,4) NULL,
	[zlp_zlid] bigint NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_SerZleceniaPozycjeMaterial] (
	[zlp_id] bigint NOT NULL,
	[zlp_cenaBrutto] decimal(18,4) NULL,
	[zlp_cenaBruttoPo] decimal(18,4) NULL,
	[zlp_cenaNetto] decimal(18,4) NULL,
	[zlp_cenaNettoPo] decimal(18,4) NULL,
	[zlp_ilosc] decimal(18,4) NULL,
	[zlp_kosztNetto] decimal(18,4) NULL,
	[zlp_lp] int NULL,
	[zlp_materialDlaZlpId] bigint NULL,
	[zlp_materialMag] nvarchar(255) NULL,
	[zlp_mechanik] nvarchar(255) NULL,
	[zlp_nazwa] nvarchar(255) NULL,
	[zlp_opis] nvarchar(max) NULL,
	[zlp_opisNasz] nvarchar(max) NULL,
	[zlp_opisUkryty] nvarchar(max) NULL,
	[zlp_rabat] decimal(18,4) NULL,
	[zlp_rodzaj] nvarchar(255) NULL,
	[zlp_status] nvarchar(255) NULL,
	[zlp_symbol] nvarchar(255) NULL,
	[zlp_tabela] nvarchar(255) NULL,
	[zlp_termin] datetime NULL,
	[zlp_twid] int NULL,
	[zlp_vat] decimal(18,4) NULL,
	[zlp_vatid] int NULL,
	[zlp_wartoscBrutto] decimal(18,4) NULL,
	[zlp_wartoscNetto] decimal(18,4) NULL,
	[zlp_zlid] bigint NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_stoliki] (
	[st_id] int NOT NULL,
	[st_del] int NULL,
	[st_h] int NULL,
	[st_kB] int NULL,
	[st_kG] int NULL,
	[st_kR] int NULL,
	[st_Lx] int NULL,
	[st_Ly] int NULL,
	[st_miejsc] int NULL,
	[st_nazwa] nvarchar(255) NULL,
	[st_object] nvarchar(255) NULL,
	[st_w] int NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_umowy] (
	[umo_id] int NOT NULL,
	[umo_dataUmowy] datetime NULL,
	[umo_idKh] int NULL,
	[umo_idRez] int NULL,
	[umo_nr] int NULL,
	[umo_nrpelny] nvarchar(255) NULL,
	[umo_nrroz] nvarchar(255) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_umowyFv] (
	[umof_id] int NOT NULL,
	[umof_FVdata] datetime NULL,
	[umof_fvnumerpelny] nvarchar(255) NULL,
	[umof_idfv] nvarchar(255) NULL,
	[umof_idumo] int NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_Uprawnienia] (
	[upr_id] int NOT NULL,
	[upr_nazwa] nvarchar(255) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_UprawnieniaUser] (
	[up_hid] int NULL,
	[up_uprid] int NULL,
	[up_wartosc] nvarchar(255) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_ustawienia] (
	[us_id] int NOT NULL,
	[us_1opis] nvarchar(max) NULL,
	[us_del] int NULL,
	[us_przeznaczenie] nvarchar(255) NULL,
	[us_wartosc1] nvarchar(max) NULL,
	[us_wartosc2] nvarchar(255) NULL,
	[us_wartosc3] nvarchar(255) NULL,
	[us_wartosc4] nvarchar(255) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_zdok] (
	[zd_czas] datetime NULL,
	[zd_dokid] bigint NULL,
	[zd_komp] nvarchar(255) NULL,
	[zd_program] nvarchar(255) NULL,
	[zd_uzytkownik] nvarchar(255) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_Zestawienia] (
	[zlz_id] int NOT NULL,
	[zlz_tresc] nvarchar(max) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_zgloszeniaopis] (
	[zwz_id] int NOT NULL,
	[zwz_cel] nvarchar(255) NULL,
	[zwz_opis] nvarchar(max) NULL
)

CREATE TABLE [dbo].[zenvodor_wyp_ZleceniaCzasPracy] (
	[zcp_id] int NOT NULL,
	[zcp_czas_rozpoczecia] datetime NULL,
	[zcp_czas_zakonczenia] datetime NULL,
	[zcp_pracownik] nvarchar(255) NULL,
	[zcp_typ] nvarchar(255) NULL,
	[zcp_zl_id] bigint NULL
)

CREATE TABLE [dbo].[zenvodor_zl__zlecenia] (
	[zl_id] bigint NOT NULL,
	[zl_dataOtwarcia] datetime NULL,
	[zl_nrpelny] nvarchar(255) NULL,
	[zl_pojid] int NULL,
	[zl_przebieg] int NULL
)

CREATE TABLE [dbo].[zenvodor_zl_mechanik] (
	[zlm_id] int NOT NULL,
	[zlm_nazwa] nvarchar(255) NULL
)

CREATE TABLE [dbo].[zenvodor_zl_pozycje] (
	[zlp_ilosc] decimal(18,4) NULL,
	[zlp_mechanik] nvarchar(255) NULL,
	[zlp_opisNasz] nvarchar(max) NULL,
	[zlp_twid] int NULL,
	[zlp_wartoscBrutto] decimal(18,4) NULL,
	[zlp_wartoscNetto] decimal(18,4) NULL,
	[zlp_zlid] bigint NULL
)

CREATE TABLE [dbo].[zenvodor_zl_wydruk] (
	[zlw_id] int NOT NULL,
	[zlw_1wartosc] nvarchar(255) NULL,
	[zlw_dokpid] int NULL
)

-- stock and stock movements of the program's own documents: receipts (types 1000-1999: FZ, PZ, PW, MM+) add,
-- issues (types below 1000: sales, RW, MM-) take away, orders (2000 and above) leave the stock as it is;
-- only documents with a stock effect (dok_status 1, an MM's first half 10) and goods, not services (U) or one-off items (J);
-- the warehouse is the document's numbering symbol (dok_nrroz)
CREATE VIEW [dbo].[v_ruchtowaru] AS (
select dok_id ru_dokid, dokp_id ru_dokpid, dokp_twid ru_twid, dok_nrroz ru_dokmag, dok_mnem ru_dokmnem, dok_nr ru_doknr, dok_nrpelny ru_doknrpelny,
 dok_nrOryginalu ru_doknrOryginalu, dok_dataOtrzymania ru_dokdataOtrzymania, dok_dataWystawienia ru_dokdatawystawienia, dok_khid ru_dokKhId,
 case when dok_typ between 1000 and 1999 then dokp_ilosc when dok_typ < 1000 then -dokp_ilosc else 0 end ru_ilosc,
 dokp_cenaNettoPo ru_fifo, dokp_cenaNetto ru_dokpCenaNetto, dokp_cenaBrutto ru_dokpCenaBrutto, dokp_cenaNettoPo ru_dokpCenaNettoPo,
 dokp_cenaBruttoPo ru_dokpCenaBruttoPo, dokp_rabat ru_dokpRabar
from zenvodor_wyp_dokumenty inner join zenvodor_wyp_dokumentyPozycje on dokp_dokid = dok_id
where dok_typ < 2000 and dok_status in (1, 10) and isnull(dokp_rodzaj, '') not in ('U', 'J')
)

CREATE VIEW [dbo].[v_stan] AS (
select ru_twid st_twId, ru_dokmag st_mag, sum(ru_ilosc) st_stan from v_ruchtowaru group by ru_twid, ru_dokmag
)

-- purchase invoices and the receipts (PZ) issued to them
CREATE VIEW [dbo].[v_pzkiDoFv] AS (
select dok_doDokId FvId, max(dok_nrpelny) pzkiNrPelny from zenvodor_wyp_dokumenty where dok_typ = 1020 and isnull(dok_doDokId, 0) <> 0 group by dok_doDokId
)

CREATE VIEW [dbo].[v_fvDoPz] AS (
select dok_id pzId, dok_doDokNrPelny fvDoPzNrPelny from zenvodor_wyp_dokumenty where dok_typ = 1020 and isnull(dok_doDokId, 0) <> 0
)

-- documents issued from another document
CREATE VIEW [dbo].[v_dodokid] AS (
select dok_doDokId dodokid, max(dok_nrpelny) dodoki from zenvodor_wyp_dokumenty where isnull(dok_doDokId, 0) <> 0 group by dok_doDokId
)

-- own firm (kh_id = 0): the name, address and tax number printed on documents; fill in from the program;
-- the temporary client (kh_id = 5000) of receipts and table orders, which the program keeps from being deleted
INSERT INTO [dbo].[zenvodor_wyp__kontrahenci] ([kh_id], [kh_symbol], [kh_nazwa], [kh_nazwapelna], [kh_nip], [kh_Ulica], [kh_NrDomu], [kh_NrLokalu], [kh_kod], [kh_miasto], [kh_telefon], [kh_email], [kh_zablokowany]) VALUES
(0, N'FIRMA', N'Moja firma', N'Moja firma', N'', N'', N'', N'', N'', N'', N'', N'', 0),
(5000, N'!KLIENT TYMCZASOWY', N'Klient tymczasowy', N'Klient tymczasowy', N'', N'', N'', N'', N'', N'', N'', N'', 0)

-- settings read by number at start (us_id); the subscription rows are not here: the program keeps them
INSERT INTO [dbo].[zenvodor_wyp_ustawienia] ([us_id], [us_1opis], [us_wartosc1], [us_wartosc2], [us_wartosc3], [us_wartosc4], [us_przeznaczenie], [us_del]) VALUES
(1, N'Nagłówek wydruku 1', N'Moja firma', N'', N'', N'', NULL, 0),
(2, N'Nagłówek wydruku 2', N'', N'', N'', N'', NULL, 0),
(10, N'RODO - administrator danych', N'', N'', N'', N'', NULL, 0),
(11, N'RODO - inspektor ochrony danych', N'', N'', N'', N'', NULL, 0),
(12, N'RODO - odbiorcy danych', N'', N'', N'', N'', NULL, 0),
(13, N'RODO - źródło pozyskania danych', N'', N'', N'', N'', NULL, 0),
(14, N'RODO - prawo dostępu do danych', N'', N'', N'', N'', NULL, 0),
(15, N'RODO - cofnięcie zgody', N'', N'', N'', N'', NULL, 0),
(20, N'Stopka wydruku - strona www', N'', N'', N'', N'', NULL, 0),
(30, N'RODO - stopka zleceń', N'', N'', N'', N'', NULL, 0),
(31, N'RODO - stopka rezerwacji', N'', N'', N'', N'', NULL, 0),
(32, N'RODO - stopka dokumentów', N'', N'', N'', N'', NULL, 0),
(40, N'Stopka zleceń', N'', N'', N'', N'', NULL, 0),
(41, N'Stopka rezerwacji', N'', N'', N'', N'', NULL, 0),
(42, N'Stopka dokumentów', N'', N'', N'', N'', NULL, 0),
(8900, N'SMS - hasło', N'', N'', N'', N'', NULL, 0),
(8901, N'SMS - nadawca', N'', N'', N'', N'', NULL, 0),
(8902, N'SMS - centrum (0 - SMSAPI, 1 - centrum SMS ValraNex)', N'0', N'', N'', N'', NULL, 0),
(8911, N'Komunikator - identyfikator', N'', N'', N'', N'', NULL, 0),
(8912, N'Bazar - grupa', N'', N'', N'', N'', NULL, 0),
(8915, N'Panel www - identyfikator', N'', N'', N'', N'', NULL, 0),
(8920, N'Płatności dotpay - identyfikator', N'', N'', N'', N'', NULL, 0),
(8951, N'Sprzedaż - faktura do paragonu (T/N)', N'N', N'', N'', N'', NULL, 0),
(9809, N'Towary - ewidencja dodatkowa (T/N)', N'N', N'', N'', N'', NULL, 0),
(90001, N'Stan blokady (początkowy stan programu)', N'ok', N'', N'', N'', NULL, 0),
(90020, N'Kalendarz - kolor wizyt (R, G, B)', N'200', N'230', N'255', N'', NULL, 0),
(90030, N'Kalendarz - kolor paragonu (R, G, B)', N'255', N'230', N'200', N'', NULL, 0),
(90040, N'VIP - dni, dokumentów, wartość', N'0', N'0', N'0', N'', NULL, 0),
(90050, N'Materiały - aktualizacja', N'(++) Zawsze', N'', N'', N'', NULL, 0),
(90060, N'VAT materiałów w usłudze (vat_id)', N'1000', N'', N'', N'', NULL, 0),
(90061, N'VAT wypożyczalni (vat_id)', N'1000', N'', N'', N'', NULL, 0),
(90062, N'Wypożyczalnia - doliczanie', N'osobno', N'', N'', N'', NULL, 0),
(90063, N'Minimalna roboczogodzina, tylko usługi', N'0', N'False', N'', N'', NULL, 0),
(90064, N'Minimalna marża', N'0', N'', N'', N'', NULL, 0),
(90070, N'Publikuj zlecenia na www', N'False', N'', N'', N'', NULL, 0),
(500, N'Zlecenie - wymuszaj stan licznika (T/N)', N'N', N'', N'', N'', N'', 0),
(501, N'Pojazd - pole własne 1', N'', N'', N'', N'', N'', 0),
(502, N'Pojazd - pole własne 2', N'', N'', N'', N'', N'', 0),
(503, N'Pojazd - pole własne 3', N'', N'', N'', N'', N'', 0),
(504, N'Pojazd - pole własne 4', N'', N'', N'', N'', N'', 0),
(505, N'Zlecenie - pole własne 1', N'', N'', N'', N'', N'', 0),
(506, N'Zlecenie - pole własne 2', N'', N'', N'', N'', N'', 0),
(507, N'Zlecenie - pole własne 3', N'', N'', N'', N'', N'', 0),
(508, N'Zlecenie - pole własne 4', N'', N'', N'', N'', N'', 0),
(509, N'Zlecenie - pole własne 5', N'', N'', N'', N'', N'', 0),
(510, N'Zlecenie - pole własne 6', N'', N'', N'', N'', N'', 0),
(511, N'Zlecenie - opcja 1 (T/N)', N'N', N'', N'', N'', N'', 0),
(512, N'Zlecenie - opcja 2 (T/N)', N'N', N'', N'', N'', N'', 0),
(513, N'Zlecenie - opcja 3 (T/N)', N'N', N'', N'', N'', N'', 0),
(514, N'Klient tymczasowy', N'', N'', N'', N'', N'', 0),
(515, N'Zlecenie - opcja 4 (T/N)', N'N', N'', N'', N'', N'', 0),
(516, N'Zlecenie - opcja 5 (T/N)', N'N', N'', N'', N'', N'', 0),
(517, N'Zlecenie - opcja 6 (T/N)', N'N', N'', N'', N'', N'', 0),
(518, N'Zlecenie - opcja 7 (T/N)', N'N', N'', N'', N'', N'', 0),
(519, N'Towar - pole własne 1', N'', N'', N'', N'', N'', 0),
(520, N'Towar - pole własne 2', N'', N'', N'', N'', N'', 0),
(521, N'Towar - pole własne 3', N'', N'', N'', N'', N'', 0),
(522, N'Towar - pole własne 4', N'', N'', N'', N'', N'', 0),
(523, N'Towar - pole własne 5', N'', N'', N'', N'', N'', 0),
(524, N'Towar - pole własne 6', N'', N'', N'', N'', N'', 0),
(8600, N'SMS Serwis zlecenie Status Otwarte', N'', N'', N'', N'', N'', 0),
(8601, N'SMS Serwis zlecenie Status Otwarte na serwisie', N'', N'', N'', N'', N'', 0),
(8602, N'SMS Serwis zlecenie Status Wykonane', N'', N'', N'', N'', N'', 0),
(8603, N'SMS Serwis zlecenie Status Zawieszone', N'', N'', N'', N'', N'', 0),
(8604, N'SMS Serwis zlecenie Status Anulowane', N'', N'', N'', N'', N'', 0),
(8605, N'SMS - rezerwacja', N'', N'', N'', N'', N'', 0),
(8606, N'SMS - wydanie', N'', N'', N'', N'', N'', 0),
(8607, N'SMS - zwrot', N'', N'', N'', N'', N'', 0),
(90080, N'Wypożyczalnia - statusy po dodaniu, umowie, sprzedaży, powieleniu', N'0', N'0', N'0', N'0', N'', 0),
(90081, N'Wypożyczalnia - statusy (cd.)', N'0', N'0', N'0', N'0', N'', 0),
(532, N'Zlecenie - wymuszaj stan licznika (T/N)', N'N', N'', N'', N'', N'Samochody', 0),
(533, N'Pojazd - pole własne 1', N'', N'', N'', N'', N'Samochody', 0),
(534, N'Pojazd - pole własne 2', N'', N'', N'', N'', N'Samochody', 0),
(535, N'Pojazd - pole własne 3', N'', N'', N'', N'', N'Samochody', 0),
(536, N'Pojazd - pole własne 4', N'', N'', N'', N'', N'Samochody', 0),
(537, N'Zlecenie - pole własne 1', N'', N'', N'', N'', N'Samochody', 0),
(538, N'Zlecenie - pole własne 2', N'', N'', N'', N'', N'Samochody', 0),
(539, N'Zlecenie - pole własne 3', N'', N'', N'', N'', N'Samochody', 0),
(540, N'Zlecenie - pole własne 4', N'', N'', N'', N'', N'Samochody', 0),
(541, N'Zlecenie - pole własne 5', N'', N'', N'', N'', N'Samochody', 0),
(542, N'Zlecenie - pole własne 6', N'', N'', N'', N'', N'Samochody', 0),
(543, N'Zlecenie - opcja 1 (T/N)', N'N', N'', N'', N'', N'Samochody', 0),
(544, N'Zlecenie - opcja 2 (T/N)', N'N', N'', N'', N'', N'Samochody', 0),
(545, N'Zlecenie - opcja 3 (T/N)', N'N', N'', N'', N'', N'Samochody', 0),
(546, N'Klient tymczasowy', N'', N'', N'', N'', N'Samochody', 0),
(547, N'Zlecenie - opcja 4 (T/N)', N'N', N'', N'', N'', N'Samochody', 0),
(548, N'Zlecenie - opcja 5 (T/N)', N'N', N'', N'', N'', N'Samochody', 0),
(549, N'Zlecenie - opcja 6 (T/N)', N'N', N'', N'', N'', N'Samochody', 0),
(550, N'Zlecenie - opcja 7 (T/N)', N'N', N'', N'', N'', N'Samochody', 0),
(551, N'Towar - pole własne 1', N'', N'', N'', N'', N'Samochody', 0),
(552, N'Towar - pole własne 2', N'', N'', N'', N'', N'Samochody', 0),
(553, N'Towar - pole własne 3', N'', N'', N'', N'', N'Samochody', 0),
(554, N'Towar - pole własne 4', N'', N'', N'', N'', N'Samochody', 0),
(555, N'Towar - pole własne 5', N'', N'', N'', N'', N'Samochody', 0),
(556, N'Towar - pole własne 6', N'', N'', N'', N'', N'Samochody', 0),
(8610, N'SMS Serwis zlecenie Status Otwarte', N'', N'', N'', N'', N'Samochody', 0),
(8611, N'SMS Serwis zlecenie Status Otwarte na serwisie', N'', N'', N'', N'', N'Samochody', 0),
(8612, N'SMS Serwis zlecenie Status Wykonane', N'', N'', N'', N'', N'Samochody', 0),
(8613, N'SMS Serwis zlecenie Status Zawieszone', N'', N'', N'', N'', N'Samochody', 0),
(8614, N'SMS Serwis zlecenie Status Anulowane', N'', N'', N'', N'', N'Samochody', 0),
(8615, N'SMS - rezerwacja', N'', N'', N'', N'', N'Samochody', 0),
(8616, N'SMS - wydanie', N'', N'', N'', N'', N'Samochody', 0),
(8617, N'SMS - zwrot', N'', N'', N'', N'', N'Samochody', 0),
(90080, N'Wypożyczalnia - statusy po dodaniu, umowie, sprzedaży, powieleniu', N'0', N'0', N'0', N'0', N'Samochody', 0),
(90081, N'Wypożyczalnia - statusy (cd.)', N'0', N'0', N'0', N'0', N'Samochody', 0),
(632, N'Zlecenie - wymuszaj stan licznika (T/N)', N'N', N'', N'', N'', N'Urządzenia', 0),
(633, N'Pojazd - pole własne 1', N'', N'', N'', N'', N'Urządzenia', 0),
(634, N'Pojazd - pole własne 2', N'', N'', N'', N'', N'Urządzenia', 0),
(635, N'Pojazd - pole własne 3', N'', N'', N'', N'', N'Urządzenia', 0),
(636, N'Pojazd - pole własne 4', N'', N'', N'', N'', N'Urządzenia', 0),
(637, N'Zlecenie - pole własne 1', N'', N'', N'', N'', N'Urządzenia', 0),
(638, N'Zlecenie - pole własne 2', N'', N'', N'', N'', N'Urządzenia', 0),
(639, N'Zlecenie - pole własne 3', N'', N'', N'', N'', N'Urządzenia', 0),
(640, N'Zlecenie - pole własne 4', N'', N'', N'', N'', N'Urządzenia', 0),
(641, N'Zlecenie - pole własne 5', N'', N'', N'', N'', N'Urządzenia', 0),
(642, N'Zlecenie - pole własne 6', N'', N'', N'', N'', N'Urządzenia', 0),
(643, N'Zlecenie - opcja 1 (T/N)', N'N', N'', N'', N'', N'Urządzenia', 0),
(644, N'Zlecenie - opcja 2 (T/N)', N'N', N'', N'', N'', N'Urządzenia', 0),
(645, N'Zlecenie - opcja 3 (T/N)', N'N', N'', N'', N'', N'Urządzenia', 0),
(646, N'Klient tymczasowy', N'', N'', N'', N'', N'Urządzenia', 0),
(647, N'Zlecenie - opcja 4 (T/N)', N'N', N'', N'', N'', N'Urządzenia', 0),
(648, N'Zlecenie - opcja 5 (T/N)', N'N', N'', N'', N'', N'Urządzenia', 0),
(649, N'Zlecenie - opcja 6 (T/N)', N'N', N'', N'', N'', N'Urządzenia', 0),
(650, N'Zlecenie - opcja 7 (T/N)', N'N', N'', N'', N'', N'Urządzenia', 0),
(651, N'Towar - pole własne 1', N'', N'', N'', N'', N'Urządzenia', 0),
(652, N'Towar - pole własne 2', N'', N'', N'', N'', N'Urządzenia', 0),
(653, N'Towar - pole własne 3', N'', N'', N'', N'', N'Urządzenia', 0),
(654, N'Towar - pole własne 4', N'', N'', N'', N'', N'Urządzenia', 0),
(655, N'Towar - pole własne 5', N'', N'', N'', N'', N'Urządzenia', 0),
(656, N'Towar - pole własne 6', N'', N'', N'', N'', N'Urządzenia', 0),
(8620, N'SMS Serwis zlecenie Status Otwarte', N'', N'', N'', N'', N'Urządzenia', 0),
(8621, N'SMS Serwis zlecenie Status Otwarte na serwisie', N'', N'', N'', N'', N'Urządzenia', 0),
(8622, N'SMS Serwis zlecenie Status Wykonane', N'', N'', N'', N'', N'Urządzenia', 0),
(8623, N'SMS Serwis zlecenie Status Zawieszone', N'', N'', N'', N'', N'Urządzenia', 0),
(8624, N'SMS Serwis zlecenie Status Anulowane', N'', N'', N'', N'', N'Urządzenia', 0),
(8625, N'SMS - rezerwacja', N'', N'', N'', N'', N'Urządzenia', 0),
(8626, N'SMS - wydanie', N'', N'', N'', N'', N'Urządzenia', 0),
(8627, N'SMS - zwrot', N'', N'', N'', N'', N'Urządzenia', 0),
(90080, N'Wypożyczalnia - statusy po dodaniu, umowie, sprzedaży, powieleniu', N'0', N'0', N'0', N'0', N'Urządzenia', 0),
(90081, N'Wypożyczalnia - statusy (cd.)', N'0', N'0', N'0', N'0', N'Urządzenia', 0)

-- the licence key and workstation rows of each program, empty (no licence: the program runs as its demo), listed in
-- Ustawienia > Ustawienia programu for the user to fill; the licence window and licencjaSprawdzenie find them by
-- us_1opis like 'licencja%' + program / 'stanowiska%' + program and us_przeznaczenie like '%' + purpose + '%'
-- (the purpose setting is empty, which takes any row: one row each, as licencjaSprawdzenie reads each as one value)
INSERT INTO [dbo].[zenvodor_wyp_ustawienia] ([us_id], [us_1opis], [us_wartosc1], [us_wartosc2], [us_wartosc3], [us_wartosc4], [us_przeznaczenie], [us_del]) VALUES
(9011, N'licencja Wypożyczalnia', N'', N'', N'', N'', N'', 0),
(9012, N'licencja SerwisGT', N'', N'', N'', N'', N'', 0),
(9013, N'licencja Sprzedaż', N'', N'', N'', N'', N'', 0),
(9014, N'licencja Optyk', N'', N'', N'', N'', N'', 0),
(9015, N'licencja TimeZENVODOR', N'', N'', N'', N'', N'', 0),
(9016, N'licencja RestoZENVODOR', N'', N'', N'', N'', N'', 0),
(9017, N'licencja Produkcja', N'', N'', N'', N'', N'', 0),
(9018, N'licencja Menadżer', N'', N'', N'', N'', N'', 0),
(9021, N'stanowiska Wypożyczalnia', N'', N'', N'', N'', N'', 0),
(9022, N'stanowiska SerwisGT', N'', N'', N'', N'', N'', 0),
(9023, N'stanowiska Sprzedaż', N'', N'', N'', N'', N'', 0),
(9024, N'stanowiska Optyk', N'', N'', N'', N'', N'', 0),
(9025, N'stanowiska TimeZENVODOR', N'', N'', N'', N'', N'', 0),
(9026, N'stanowiska RestoZENVODOR', N'', N'', N'', N'', N'', 0),
(9027, N'stanowiska Produkcja', N'', N'', N'', N'', N'', 0),
(9028, N'stanowiska Menadżer', N'', N'', N'', N'', N'', 0)

-- dictionaries
INSERT INTO [dbo].[zenvodor_wyp__sl_vat] ([vat_id], [vat_symbol], [vat_nazwa], [vat_Stawka], [vat_CzyWidoczna], [vat_PozDomyslna]) VALUES
(1000, N'23%', N'23%', 23, 1, 1),
(1001, N'8%', N'8%', 8, 1, 2),
(1005, N'5%', N'5%', 5, 1, 3),
(1002, N'0%', N'0%', 0, 1, 4),
(1003, N'zw', N'zw.', 0, 1, 5)
INSERT INTO [dbo].[zenvodor_wyp__sl_kategorie] ([kat_id], [kat_nazwa], [kat_opis], [kat_sprzed], [kat_zakup], [kat_rozliczenia], [kat_zlecenia]) VALUES
(1, N'Ogólna', N'', 1, 1, 1, 1)
INSERT INTO [dbo].[zenvodor_wyp__sl_opoStatus] ([opos_id], [opos_symbol], [opos_nazwa], [opos_dom], [opos_del]) VALUES
(1, N'P', N'Przyjęte', 1, 0),
(2, N'WC', N'Wydane częściowo', 2, 0),
(3, N'W', N'Wydane', 3, 0)
-- the first user of the sign-in window (no password): the administrator who sets up the others
INSERT INTO [dbo].[zenvodor_wyp__sl_handlowcy] ([rezh_id], [rezh_nazwisko], [rezh_imie], [rezh_haslo], [rezh_uprawnienia], [rezh_prowizjaU], [rezh_prowizjaT], [rezh_del], [rezh_email], [rezh_telefon], [rezh_stanPilnuj]) VALUES
(1, N'Administrator', N'', N'', 10, 0, 0, 0, N'', N'', 0)
INSERT INTO [dbo].[zenvodor_wyp__sl_mechnik] ([rezm_id], [rezm_nazwisko], [rezm_imie], [rezm_akronim], [rezm_oddzial], [rezm_uprawnienia], [rezm_prowizjaU], [rezm_prowizjaT], [rezm_del], [rezm_haslo], [rezm_tel], [rezm_email]) VALUES
(1, N' ..........', N' ..........', N'', N'', 0, 0, 0, 0, N'', N'', N'')
-- the last synchronisation with the web panel (none yet)
INSERT INTO [dbo].[zenvodor_wyp__Synchronizacja] ([syn_id], [syn_pojazdy], [syn_rezerwacje]) VALUES (1, '19000101', '19000101')
INSERT INTO [dbo].[zenvodor_wyp__sl_zlecStatus] ([zlecs_id], [zlecs_symbol], [zlecs_nazwa], [zlecs_nazwa2], [zlecs_kr], [zlecs_kg], [zlecs_kb], [zlecs_del], [zlecs_przeznaczenie], [zlecs_dom], [zlecs_ukryj]) VALUES
(1, N'O', N'Otwarte', N'Otwarte', 255, 255, 255, 0, N'', 1, 0),
(2, N'O-S', N'Otwarte na serwisie', N'Otwarte na serwisie', 255, 255, 255, 0, N'', 2, 0),
(3, N'W', N'Wykonane', N'Wykonane', 255, 255, 255, 0, N'', 3, 0),
(4, N'Z', N'Zawieszone', N'Zawieszone', 255, 255, 255, 0, N'', 4, 0),
(5, N'A', N'Anulowane', N'Anulowane', 255, 255, 255, 0, N'', 5, 0),
(11, N'O', N'Otwarte', N'Otwarte', 255, 255, 255, 0, N'Samochody', 1, 0),
(12, N'O-S', N'Otwarte na serwisie', N'Otwarte na serwisie', 255, 255, 255, 0, N'Samochody', 2, 0),
(13, N'W', N'Wykonane', N'Wykonane', 255, 255, 255, 0, N'Samochody', 3, 0),
(14, N'Z', N'Zawieszone', N'Zawieszone', 255, 255, 255, 0, N'Samochody', 4, 0),
(15, N'A', N'Anulowane', N'Anulowane', 255, 255, 255, 0, N'Samochody', 5, 0),
(21, N'O', N'Otwarte', N'Otwarte', 255, 255, 255, 0, N'Urządzenia', 1, 0),
(22, N'O-S', N'Otwarte na serwisie', N'Otwarte na serwisie', 255, 255, 255, 0, N'Urządzenia', 2, 0),
(23, N'W', N'Wykonane', N'Wykonane', 255, 255, 255, 0, N'Urządzenia', 3, 0),
(24, N'Z', N'Zawieszone', N'Zawieszone', 255, 255, 255, 0, N'Urządzenia', 4, 0),
(25, N'A', N'Anulowane', N'Anulowane', 255, 255, 255, 0, N'Urządzenia', 5, 0)
INSERT INTO [dbo].[zenvodor_wyp__sl_zlecRodzaj] ([zlecr_id], [zlecr_symbol], [zlecr_nazwa], [zlecr_nazwa2], [zlecr_kR], [zlecr_kG], [zlecr_kB], [zlecr_del], [zlecr_przeznaczenie], [zlecr_dom]) VALUES
(1, N'N', N'Naprawa', N'Naprawa', 255, 255, 255, 0, N'', 1),
(2, N'P', N'Płatne', N'Płatne', 255, 255, 255, 0, N'', 2),
(11, N'N', N'Naprawa', N'Naprawa', 255, 255, 255, 0, N'Samochody', 1),
(12, N'P', N'Płatne', N'Płatne', 255, 255, 255, 0, N'Samochody', 2),
(21, N'N', N'Naprawa', N'Naprawa', 255, 255, 255, 0, N'Urządzenia', 1),
(22, N'P', N'Płatne', N'Płatne', 255, 255, 255, 0, N'Urządzenia', 2)
INSERT INTO [dbo].[zenvodor_wyp__sl_zlecRodzajPod] ([zlecrp_id], [zlecrp_symbol], [zlecrp_nazwa], [zlecrp_nazwa2], [zlecrp_kR], [zlecrp_kG], [zlecrp_kB], [zlecrp_del], [zlecrp_przeznaczenie], [zlecrp_dom]) VALUES
(1, N'B', N'Brak', N'Brak', 255, 255, 255, 0, N'', 1),
(11, N'B', N'Brak', N'Brak', 255, 255, 255, 0, N'Samochody', 1),
(21, N'B', N'Brak', N'Brak', 255, 255, 255, 0, N'Urządzenia', 1)
INSERT INTO [dbo].[zenvodor_wyp__sl_rezstatus] ([rezs_id], [rezs_nazwa], [rezs_kR], [rezs_kG], [rezs_kB], [rezs_del], [rezs_statusglowny], [rezs_przeznaczenie], [rezs_kolejnosc]) VALUES
(1, N'Rezerwacja', 255, 255, 255, 0, N'Rezerwacja', N'', 1),
(2, N'Wydany', 255, 255, 255, 0, N'Wydany', N'', 2),
(3, N'Zwrócony', 255, 255, 255, 0, N'Zwrócony', N'', 3),
(11, N'Rezerwacja', 255, 255, 255, 0, N'Rezerwacja', N'Samochody', 1),
(12, N'Wydany', 255, 255, 255, 0, N'Wydany', N'Samochody', 2),
(13, N'Zwrócony', 255, 255, 255, 0, N'Zwrócony', N'Samochody', 3),
(21, N'Rezerwacja', 255, 255, 255, 0, N'Rezerwacja', N'Urządzenia', 1),
(22, N'Wydany', 255, 255, 255, 0, N'Wydany', N'Urządzenia', 2),
(23, N'Zwrócony', 255, 255, 255, 0, N'Zwrócony', N'Urządzenia', 3)
INSERT INTO [dbo].[zenvodor_wyp__sl_rezrodzaj] ([rezr_id], [rezr_nazwa], [rezr_kR], [rezr_kG], [rezr_kB], [rezr_del], [rezr_fakturowanie], [rezr_przeznaczenie]) VALUES
(1, N'Doba', 255, 255, 255, 0, N'Doba', N''),
(11, N'Doba', 255, 255, 255, 0, N'Doba', N'Samochody'),
(21, N'Doba', 255, 255, 255, 0, N'Doba', N'Urządzenia')
INSERT INTO [dbo].[zenvodor_wyp_SerStanowiska] ([zls_id], [zls_nazwa], [zls_oddzial], [zls_przeznaczenie], [zls_del], [zls_program]) VALUES
(1, N'Stanowisko 1', N'', N'', 0, N'SerwisGT'),
(2, N'Stanowisko 1', N'', N'Samochody', 0, N'SerwisGT'),
(3, N'Stanowisko 1', N'', N'Urządzenia', 0, N'SerwisGT')

-- RestoZENVODOR: the room's tables (st_id below 900, placed in the room by st_Lx, st_Ly, st_w, st_h) and the takeaway
-- and delivery orders (900, 901), each shown on the main window's panel named in st_object (its id: the name's last digits)
INSERT INTO [dbo].[zenvodor_wyp_stoliki] ([st_id], [st_nazwa], [st_miejsc], [st_Lx], [st_Ly], [st_w], [st_h], [st_kR], [st_kG], [st_kB], [st_del], [st_object]) VALUES
(101, N'Stolik 1', 4, 20, 20, 120, 100, 230, 230, 230, 0, N'pS01s01'),
(102, N'Stolik 2', 4, 170, 20, 120, 100, 230, 230, 230, 0, N'pS01s02'),
(103, N'Stolik 3', 4, 320, 20, 120, 100, 230, 230, 230, 0, N'pS01s03'),
(104, N'Stolik 4', 4, 470, 20, 120, 100, 230, 230, 230, 0, N'pS01s04'),
(105, N'Stolik 5', 4, 620, 20, 120, 100, 230, 230, 230, 0, N'pS01s05'),
(106, N'Stolik 6', 4, 20, 150, 120, 100, 230, 230, 230, 0, N'pS01s06'),
(107, N'Stolik 7', 4, 170, 150, 120, 100, 230, 230, 230, 0, N'pS01s07'),
(108, N'Stolik 8', 4, 320, 150, 120, 100, 230, 230, 230, 0, N'pS01s08'),
(109, N'Stolik 9', 4, 470, 150, 120, 100, 230, 230, 230, 0, N'pS01s09'),
(110, N'Stolik 10', 4, 620, 150, 120, 100, 230, 230, 230, 0, N'pS01s10'),
(900, N'Na wynos', 10, 0, 0, 100, 100, 230, 230, 230, 0, N'pS09s00'),
(901, N'Dowóz', 10, 0, 0, 100, 100, 230, 230, 230, 0, N'pS09s01')
-- print templates: plain HTML with the placeholders that Drukuj fills in
INSERT INTO [dbo].[zenvodor_wyp__sl_wzorceWydrukow] ([rezw_id], [rezw_nazwa], [rezw_rodzaj], [rezw_tresc], [rezw_domyslny], [rezw_przeznaczenie], [rezw_kopii], [rezw_del], [rezw_tabelaCzcionka], [rezw_tabelaSize], [rezw_twpw1], [rezw_twpw2], [rezw_innaDrukarka], [rezw_innaDrukarkaNazwa], [rezw_marginesL], [rezw_marginesP], [rezw_marginesG], [rezw_marginesD], [rezw_nazwaEmail], [rezw_nazwaEmailTresc]) VALUES
(-1, N'Zlecenie serwisowe - serwis', N'Zlecenie serwisowe - serwis', N'<html><body style="font-family:Arial;font-size:10pt"><table width="100%"><tr><td>{pNaglowek1}<br>{pNaglowek2}</td><td align="right">{rDataWystawienia}</td></tr></table><h2>Zlecenie serwisowe</h2><p>Klient: {oNazwaOdbiorcyPelnaWieleLinii}<br>Telefon: {oTelefon}</p><p>Status: {zStatusZlecenieNazwa}<br>Rodzaj: {zTypZlecenieNazwa}<br>Prowadzący: {zProwadzacy}</p><p>Zgłoszenie klienta: {zZgloszenieKlienta}</p><p>Opis serwisu: {zOpisSerwisu}</p>{zTabelaTowaryStandard}<p>Razem netto: {zRazemNetto}, brutto: {zRazemBrutto}</p><p>Uwagi: {zUwagi}<br>Uwagi ukryte: {zUwagiUkryte}</p><p>Wystawił: {zWystawil}</p>{zStopkaZlecenia}</body></html>', 1, N'', 1, 0, N'Arial', 8, 0, 0, 0, N'', 0, 0, 0, 0, N'', N''),
(-2, N'Zlecenie serwisowe - klient', N'Zlecenie serwisowe - klient', N'<html><body style="font-family:Arial;font-size:10pt"><table width="100%"><tr><td>{pNaglowek1}<br>{pNaglowek2}</td><td align="right">{rDataWystawienia}</td></tr></table><h2>Zlecenie serwisowe</h2><p>Klient: {oNazwaOdbiorcyPelnaWieleLinii}<br>Telefon: {oTelefon}</p><p>Status: {zStatusZlecenieNazwa}</p><p>Zgłoszenie klienta: {zZgloszenieKlienta}</p>{zTabelaTowaryStandard}<p>Razem brutto: {zRazemBrutto} ({zRazemBruttoSlownie})</p><p>Uwagi: {zUwagi}</p><p>Wystawił: {zWystawil}</p>{zStopkaZlecenia}{stopkaZleceniaRodo}</body></html>', 1, N'', 1, 0, N'Arial', 8, 0, 0, 0, N'', 0, 0, 0, 0, N'', N''),
(-3, N'Rezerwacja', N'Rezerwacja', N'<html><body style="font-family:Arial;font-size:10pt"><table width="100%"><tr><td>{pNaglowek1}<br>{pNaglowek2}</td><td align="right">{rMiejsceWystawienia}</td></tr></table><h2>Rezerwacja {rNr}</h2><p>Klient: {oNazwaOdbiorcyPelnaWieleLinii}</p><p>Wydanie: {rDataWydania} {rMiejsceWydania}<br>Zwrot: {rDataZwrotu} {rMiejsceZwrotu}<br>Dni: {rIloscDni}</p>{rPozostalePozycjeZcenami}<p>Razem brutto: {rWartoscBruttoPoRazem}<br>Kaucja: {rKaucja}</p><p>Uwagi: {rUwagi}</p><p>Wystawił: {rWystawil}</p>{rStopkaRezerwacje}</body></html>', 1, N'', 1, 0, N'Arial', 8, 0, 0, 0, N'', 0, 0, 0, 0, N'', N''),
(-4, N'Umowa najmu', N'Umowa najmu', N'<html><body style="font-family:Arial;font-size:10pt"><table width="100%"><tr><td>{pNaglowek1}<br>{pNaglowek2}</td><td align="right">{rMiejsceWystawienia}</td></tr></table><h2>Umowa najmu {rNr}</h2><p>Najemca: {oNazwaOdbiorcyPelnaWieleLinii}<br>PESEL: {oPesel}, dowód: {oDowodOsobisty}</p><p>Od: {rDataWydania} do: {rDataZwrotu}</p><p>Do zapłaty: {rDoZaplaty} ({rDoZaplatySlownie})<br>Kaucja: {rKaucja}</p><p>Wystawił: {rWystawil}</p>{rStopkaRezerwacje}{stopkaRezerwacjeRodo}</body></html>', 1, N'', 1, 0, N'Arial', 8, 0, 0, 0, N'', 0, 0, 0, 0, N'', N''),
(-5, N'Sprzedaż - Faktura VAT', N'Sprzedaż - Faktura VAT', N'<html><body style="font-family:Arial;font-size:10pt"><table width="100%"><tr><td>{pNaglowek1}<br>{pNaglowek2}</td><td align="right">{pPodmiotMiasto}</td></tr></table><h2>Faktura VAT</h2><p>Nabywca: {oNazwaOdbiorcyPelnaWieleLinii}<br>NIP: {oNip}</p>{zTabelaTowaryStandard}{zTabelaVat}<p>Razem netto: {fRazemNetto}, brutto: {fRazemBrutto}<br>Słownie: {fRazemBruttoSlownie}</p><p>Forma płatności: {fFormaPlatnosci}, termin: {fTerminZaplaty}</p><p>Uwagi: {fUwagi}</p><p>Wystawił: {fWystawil}</p>{fStopkaDokumenty}</body></html>', 1, N'', 1, 0, N'Arial', 8, 0, 0, 0, N'', 0, 0, 0, 0, N'', N''),
(-6, N'Sprzedaż - Paragon', N'Sprzedaż - Paragon', N'<html><body style="font-family:Arial;font-size:10pt"><table width="100%"><tr><td>{pNaglowek1}<br>{pNaglowek2}</td><td align="right">{pPodmiotMiasto}</td></tr></table><h2>Paragon</h2>{zTabelaTowaryStandard}<p>Razem brutto: {fRazemBrutto}</p><p>Forma płatności: {fFormaPlatnosci}</p><p>Wystawił: {fWystawil}</p>{fStopkaDokumenty}</body></html>', 1, N'', 1, 0, N'Arial', 8, 0, 0, 0, N'', 0, 0, 0, 0, N'', N''),
(-7, N'Sprzedaż - Sprzedaż inna', N'Sprzedaż - Sprzedaż inna', N'<html><body style="font-family:Arial;font-size:10pt"><table width="100%"><tr><td>{pNaglowek1}<br>{pNaglowek2}</td><td align="right">{pPodmiotMiasto}</td></tr></table><h2>Dokument sprzedaży</h2><p>Odbiorca: {oNazwaOdbiorcyPelnaWieleLinii}</p>{zTabelaTowaryStandard}<p>Razem netto: {fRazemNetto}, brutto: {fRazemBrutto}</p><p>Wystawił: {fWystawil}</p>{fStopkaDokumenty}</body></html>', 1, N'', 1, 0, N'Arial', 8, 0, 0, 0, N'', 0, 0, 0, 0, N'', N''),
(-8, N'Zlecenie serwisowe - serwis', N'Zlecenie serwisowe - serwis', N'<html><body style="font-family:Arial;font-size:10pt"><table width="100%"><tr><td>{pNaglowek1}<br>{pNaglowek2}</td><td align="right">{rDataWystawienia}</td></tr></table><h2>Zlecenie serwisowe</h2><p>Klient: {oNazwaOdbiorcyPelnaWieleLinii}<br>Telefon: {oTelefon}</p><p>Status: {zStatusZlecenieNazwa}<br>Rodzaj: {zTypZlecenieNazwa}<br>Prowadzący: {zProwadzacy}</p><p>Zgłoszenie klienta: {zZgloszenieKlienta}</p><p>Opis serwisu: {zOpisSerwisu}</p>{zTabelaTowaryStandard}<p>Razem netto: {zRazemNetto}, brutto: {zRazemBrutto}</p><p>Uwagi: {zUwagi}<br>Uwagi ukryte: {zUwagiUkryte}</p><p>Wystawił: {zWystawil}</p>{zStopkaZlecenia}</body></html>', 1, N'Samochody', 1, 0, N'Arial', 8, 0, 0, 0, N'', 0, 0, 0, 0, N'', N''),
(-9, N'Zlecenie serwisowe - klient', N'Zlecenie serwisowe - klient', N'<html><body style="font-family:Arial;font-size:10pt"><table width="100%"><tr><td>{pNaglowek1}<br>{pNaglowek2}</td><td align="right">{rDataWystawienia}</td></tr></table><h2>Zlecenie serwisowe</h2><p>Klient: {oNazwaOdbiorcyPelnaWieleLinii}<br>Telefon: {oTelefon}</p><p>Status: {zStatusZlecenieNazwa}</p><p>Zgłoszenie klienta: {zZgloszenieKlienta}</p>{zTabelaTowaryStandard}<p>Razem brutto: {zRazemBrutto} ({zRazemBruttoSlownie})</p><p>Uwagi: {zUwagi}</p><p>Wystawił: {zWystawil}</p>{zStopkaZlecenia}{stopkaZleceniaRodo}</body></html>', 1, N'Samochody', 1, 0, N'Arial', 8, 0, 0, 0, N'', 0, 0, 0, 0, N'', N''),
(-10, N'Rezerwacja', N'Rezerwacja', N'<html><body style="font-family:Arial;font-size:10pt"><table width="100%"><tr><td>{pNaglowek1}<br>{pNaglowek2}</td><td align="right">{rMiejsceWystawienia}</td></tr></table><h2>Rezerwacja {rNr}</h2><p>Klient: {oNazwaOdbiorcyPelnaWieleLinii}</p><p>Wydanie: {rDataWydania} {rMiejsceWydania}<br>Zwrot: {rDataZwrotu} {rMiejsceZwrotu}<br>Dni: {rIloscDni}</p>{rPozostalePozycjeZcenami}<p>Razem brutto: {rWartoscBruttoPoRazem}<br>Kaucja: {rKaucja}</p><p>Uwagi: {rUwagi}</p><p>Wystawił: {rWystawil}</p>{rStopkaRezerwacje}</body></html>', 1, N'Samochody', 1, 0, N'Arial', 8, 0, 0, 0, N'', 0, 0, 0, 0, N'', N''),
(-11, N'Umowa najmu', N'Umowa najmu', N'<html><body style="font-family:Arial;font-size:10pt"><table width="100%"><tr><td>{pNaglowek1}<br>{pNaglowek2}</td><td align="right">{rMiejsceWystawienia}</td></tr></table><h2>Umowa najmu {rNr}</h2><p>Najemca: {oNazwaOdbiorcyPelnaWieleLinii}<br>PESEL: {oPesel}, dowód: {oDowodOsobisty}</p><p>Od: {rDataWydania} do: {rDataZwrotu}</p><p>Do zapłaty: {rDoZaplaty} ({rDoZaplatySlownie})<br>Kaucja: {rKaucja}</p><p>Wystawił: {rWystawil}</p>{rStopkaRezerwacje}{stopkaRezerwacjeRodo}</body></html>', 1, N'Samochody', 1, 0, N'Arial', 8, 0, 0, 0, N'', 0, 0, 0, 0, N'', N''),
(-12, N'Sprzedaż - Faktura VAT', N'Sprzedaż - Faktura VAT', N'<html><body style="font-family:Arial;font-size:10pt"><table width="100%"><tr><td>{pNaglowek1}<br>{pNaglowek2}</td><td align="right">{pPodmiotMiasto}</td></tr></table><h2>Faktura VAT</h2><p>Nabywca: {oNazwaOdbiorcyPelnaWieleLinii}<br>NIP: {oNip}</p>{zTabelaTowaryStandard}{zTabelaVat}<p>Razem netto: {fRazemNetto}, brutto: {fRazemBrutto}<br>Słownie: {fRazemBruttoSlownie}</p><p>Forma płatności: {fFormaPlatnosci}, termin: {fTerminZaplaty}</p><p>Uwagi: {fUwagi}</p><p>Wystawił: {fWystawil}</p>{fStopkaDokumenty}</body></html>', 1, N'Samochody', 1, 0, N'Arial', 8, 0, 0, 0, N'', 0, 0, 0, 0, N'', N''),
(-13, N'Sprzedaż - Paragon', N'Sprzedaż - Paragon', N'<html><body style="font-family:Arial;font-size:10pt"><table width="100%"><tr><td>{pNaglowek1}<br>{pNaglowek2}</td><td align="right">{pPodmiotMiasto}</td></tr></table><h2>Paragon</h2>{zTabelaTowaryStandard}<p>Razem brutto: {fRazemBrutto}</p><p>Forma płatności: {fFormaPlatnosci}</p><p>Wystawił: {fWystawil}</p>{fStopkaDokumenty}</body></html>', 1, N'Samochody', 1, 0, N'Arial', 8, 0, 0, 0, N'', 0, 0, 0, 0, N'', N''),
(-14, N'Sprzedaż - Sprzedaż inna', N'Sprzedaż - Sprzedaż inna', N'<html><body style="font-family:Arial;font-size:10pt"><table width="100%"><tr><td>{pNaglowek1}<br>{pNaglowek2}</td><td align="right">{pPodmiotMiasto}</td></tr></table><h2>Dokument sprzedaży</h2><p>Odbiorca: {oNazwaOdbiorcyPelnaWieleLinii}</p>{zTabelaTowaryStandard}<p>Razem netto: {fRazemNetto}, brutto: {fRazemBrutto}</p><p>Wystawił: {fWystawil}</p>{fStopkaDokumenty}</body></html>', 1, N'Samochody', 1, 0, N'Arial', 8, 0, 0, 0, N'', 0, 0, 0, 0, N'', N''),
(-15, N'Zlecenie serwisowe - serwis', N'Zlecenie serwisowe - serwis', N'<html><body style="font-family:Arial;font-size:10pt"><table width="100%"><tr><td>{pNaglowek1}<br>{pNaglowek2}</td><td align="right">{rDataWystawienia}</td></tr></table><h2>Zlecenie serwisowe</h2><p>Klient: {oNazwaOdbiorcyPelnaWieleLinii}<br>Telefon: {oTelefon}</p><p>Status: {zStatusZlecenieNazwa}<br>Rodzaj: {zTypZlecenieNazwa}<br>Prowadzący: {zProwadzacy}</p><p>Zgłoszenie klienta: {zZgloszenieKlienta}</p><p>Opis serwisu: {zOpisSerwisu}</p>{zTabelaTowaryStandard}<p>Razem netto: {zRazemNetto}, brutto: {zRazemBrutto}</p><p>Uwagi: {zUwagi}<br>Uwagi ukryte: {zUwagiUkryte}</p><p>Wystawił: {zWystawil}</p>{zStopkaZlecenia}</body></html>', 1, N'Urządzenia', 1, 0, N'Arial', 8, 0, 0, 0, N'', 0, 0, 0, 0, N'', N''),
(-16, N'Zlecenie serwisowe - klient', N'Zlecenie serwisowe - klient', N'<html><body style="font-family:Arial;font-size:10pt"><table width="100%"><tr><td>{pNaglowek1}<br>{pNaglowek2}</td><td align="right">{rDataWystawienia}</td></tr></table><h2>Zlecenie serwisowe</h2><p>Klient: {oNazwaOdbiorcyPelnaWieleLinii}<br>Telefon: {oTelefon}</p><p>Status: {zStatusZlecenieNazwa}</p><p>Zgłoszenie klienta: {zZgloszenieKlienta}</p>{zTabelaTowaryStandard}<p>Razem brutto: {zRazemBrutto} ({zRazemBruttoSlownie})</p><p>Uwagi: {zUwagi}</p><p>Wystawił: {zWystawil}</p>{zStopkaZlecenia}{stopkaZleceniaRodo}</body></html>', 1, N'Urządzenia', 1, 0, N'Arial', 8, 0, 0, 0, N'', 0, 0, 0, 0, N'', N''),
(-17, N'Rezerwacja', N'Rezerwacja', N'<html><body style="font-family:Arial;font-size:10pt"><table width="100%"><tr><td>{pNaglowek1}<br>{pNaglowek2}</td><td align="right">{rMiejsceWystawienia}</td></tr></table><h2>Rezerwacja {rNr}</h2><p>Klient: {oNazwaOdbiorcyPelnaWieleLinii}</p><p>Wydanie: {rDataWydania} {rMiejsceWydania}<br>Zwrot: {rDataZwrotu} {rMiejsceZwrotu}<br>Dni: {rIloscDni}</p>{rPozostalePozycjeZcenami}<p>Razem brutto: {rWartoscBruttoPoRazem}<br>Kaucja: {rKaucja}</p><p>Uwagi: {rUwagi}</p><p>Wystawił: {rWystawil}</p>{rStopkaRezerwacje}</body></html>', 1, N'Urządzenia', 1, 0, N'Arial', 8, 0, 0, 0, N'', 0, 0, 0, 0, N'', N''),
(-18, N'Umowa najmu', N'Umowa najmu', N'<html><body style="font-family:Arial;font-size:10pt"><table width="100%"><tr><td>{pNaglowek1}<br>{pNaglowek2}</td><td align="right">{rMiejsceWystawienia}</td></tr></table><h2>Umowa najmu {rNr}</h2><p>Najemca: {oNazwaOdbiorcyPelnaWieleLinii}<br>PESEL: {oPesel}, dowód: {oDowodOsobisty}</p><p>Od: {rDataWydania} do: {rDataZwrotu}</p><p>Do zapłaty: {rDoZaplaty} ({rDoZaplatySlownie})<br>Kaucja: {rKaucja}</p><p>Wystawił: {rWystawil}</p>{rStopkaRezerwacje}{stopkaRezerwacjeRodo}</body></html>', 1, N'Urządzenia', 1, 0, N'Arial', 8, 0, 0, 0, N'', 0, 0, 0, 0, N'', N''),
(-19, N'Sprzedaż - Faktura VAT', N'Sprzedaż - Faktura VAT', N'<html><body style="font-family:Arial;font-size:10pt"><table width="100%"><tr><td>{pNaglowek1}<br>{pNaglowek2}</td><td align="right">{pPodmiotMiasto}</td></tr></table><h2>Faktura VAT</h2><p>Nabywca: {oNazwaOdbiorcyPelnaWieleLinii}<br>NIP: {oNip}</p>{zTabelaTowaryStandard}{zTabelaVat}<p>Razem netto: {fRazemNetto}, brutto: {fRazemBrutto}<br>Słownie: {fRazemBruttoSlownie}</p><p>Forma płatności: {fFormaPlatnosci}, termin: {fTerminZaplaty}</p><p>Uwagi: {fUwagi}</p><p>Wystawił: {fWystawil}</p>{fStopkaDokumenty}</body></html>', 1, N'Urządzenia', 1, 0, N'Arial', 8, 0, 0, 0, N'', 0, 0, 0, 0, N'', N''),
(-20, N'Sprzedaż - Paragon', N'Sprzedaż - Paragon', N'<html><body style="font-family:Arial;font-size:10pt"><table width="100%"><tr><td>{pNaglowek1}<br>{pNaglowek2}</td><td align="right">{pPodmiotMiasto}</td></tr></table><h2>Paragon</h2>{zTabelaTowaryStandard}<p>Razem brutto: {fRazemBrutto}</p><p>Forma płatności: {fFormaPlatnosci}</p><p>Wystawił: {fWystawil}</p>{fStopkaDokumenty}</body></html>', 1, N'Urządzenia', 1, 0, N'Arial', 8, 0, 0, 0, N'', 0, 0, 0, 0, N'', N''),
(-21, N'Sprzedaż - Sprzedaż inna', N'Sprzedaż - Sprzedaż inna', N'<html><body style="font-family:Arial;font-size:10pt"><table width="100%"><tr><td>{pNaglowek1}<br>{pNaglowek2}</td><td align="right">{pPodmiotMiasto}</td></tr></table><h2>Dokument sprzedaży</h2><p>Odbiorca: {oNazwaOdbiorcyPelnaWieleLinii}</p>{zTabelaTowaryStandard}<p>Razem netto: {fRazemNetto}, brutto: {fRazemBrutto}</p><p>Wystawił: {fWystawil}</p>{fStopkaDokumenty}</body></html>', 1, N'Urządzenia', 1, 0, N'Arial', 8, 0, 0, 0, N'', 0, 0, 0, 0, N'', N''),
(-31, N'Zamówienia - Zamówienie od klienta', N'Zamówienia - Zamówienie od klienta', N'<html><body style="font-family:Arial;font-size:10pt"><table width="100%"><tr><td>{pNaglowek1}<br>{pNaglowek2}</td><td align="right">{rDataWystawienia}</td></tr></table><h2>Zamówienie od klienta {rNr}</h2>{zTabelaTowaryStandard}<p>Razem brutto: {fRazemBrutto}</p><p>Uwagi: {fUwagi}</p><p>Wystawił: {fWystawil}</p>{fStopkaDokumenty}</body></html>', 1, N'', 1, 0, N'Arial', 8, 0, 0, 0, N'', 0, 0, 0, 0, N'', N''),
(-32, N'Zamówienia - Zamówienie od klienta', N'Zamówienia - Zamówienie od klienta', N'<html><body style="font-family:Arial;font-size:10pt"><table width="100%"><tr><td>{pNaglowek1}<br>{pNaglowek2}</td><td align="right">{rDataWystawienia}</td></tr></table><h2>Zamówienie od klienta {rNr}</h2>{zTabelaTowaryStandard}<p>Razem brutto: {fRazemBrutto}</p><p>Uwagi: {fUwagi}</p><p>Wystawił: {fWystawil}</p>{fStopkaDokumenty}</body></html>', 1, N'Samochody', 1, 0, N'Arial', 8, 0, 0, 0, N'', 0, 0, 0, 0, N'', N''),
(-33, N'Zamówienia - Zamówienie od klienta', N'Zamówienia - Zamówienie od klienta', N'<html><body style="font-family:Arial;font-size:10pt"><table width="100%"><tr><td>{pNaglowek1}<br>{pNaglowek2}</td><td align="right">{rDataWystawienia}</td></tr></table><h2>Zamówienie od klienta {rNr}</h2>{zTabelaTowaryStandard}<p>Razem brutto: {fRazemBrutto}</p><p>Uwagi: {fUwagi}</p><p>Wystawił: {fWystawil}</p>{fStopkaDokumenty}</body></html>', 1, N'Urządzenia', 1, 0, N'Arial', 8, 0, 0, 0, N'', 0, 0, 0, 0, N'', N''),
(-22, N'Rozliczenie', N'Rozliczenie', N'<html><body style="font-family:Arial;font-size:10pt"><table width="100%"><tr><td>{pNaglowek1}<br>{pNaglowek2}</td><td align="right">{rMiejsceWystawienia}, {rDataWystawienia}</td></tr></table><h2>{rNr}</h2><p>{wplacajacy}: {oNazwaOdbiorcyPelnaWieleLinii}<br>{oKod_i_miasto}, {oUlica_i_nr}</p><p>Tytułem: {kpTytulem}</p><p>Kwota: {fRazemBrutto} zł, słownie: {fRazemBruttoSlownie}</p><p>Wystawił: {fWystawil}</p></body></html>', 1, N'', 1, 0, N'Arial', 8, 0, 0, 0, N'', 0, 0, 0, 0, N'', N''),
(-23, N'Rozliczenie', N'Rozliczenie', N'<html><body style="font-family:Arial;font-size:10pt"><table width="100%"><tr><td>{pNaglowek1}<br>{pNaglowek2}</td><td align="right">{rMiejsceWystawienia}, {rDataWystawienia}</td></tr></table><h2>{rNr}</h2><p>{wplacajacy}: {oNazwaOdbiorcyPelnaWieleLinii}<br>{oKod_i_miasto}, {oUlica_i_nr}</p><p>Tytułem: {kpTytulem}</p><p>Kwota: {fRazemBrutto} zł, słownie: {fRazemBruttoSlownie}</p><p>Wystawił: {fWystawil}</p></body></html>', 1, N'Samochody', 1, 0, N'Arial', 8, 0, 0, 0, N'', 0, 0, 0, 0, N'', N''),
(-24, N'Rozliczenie', N'Rozliczenie', N'<html><body style="font-family:Arial;font-size:10pt"><table width="100%"><tr><td>{pNaglowek1}<br>{pNaglowek2}</td><td align="right">{rMiejsceWystawienia}, {rDataWystawienia}</td></tr></table><h2>{rNr}</h2><p>{wplacajacy}: {oNazwaOdbiorcyPelnaWieleLinii}<br>{oKod_i_miasto}, {oUlica_i_nr}</p><p>Tytułem: {kpTytulem}</p><p>Kwota: {fRazemBrutto} zł, słownie: {fRazemBruttoSlownie}</p><p>Wystawił: {fWystawil}</p></body></html>', 1, N'Urządzenia', 1, 0, N'Arial', 8, 0, 0, 0, N'', 0, 0, 0, 0, N'', N'')
-- the optician order prints, as the order prints above
INSERT INTO [dbo].[zenvodor_wyp__sl_wzorceWydrukow] ([rezw_id], [rezw_nazwa], [rezw_rodzaj], [rezw_tresc], [rezw_domyslny], [rezw_przeznaczenie], [rezw_kopii], [rezw_del], [rezw_tabelaCzcionka], [rezw_tabelaSize], [rezw_twpw1], [rezw_twpw2], [rezw_innaDrukarka], [rezw_innaDrukarkaNazwa], [rezw_marginesL], [rezw_marginesP], [rezw_marginesG], [rezw_marginesD], [rezw_nazwaEmail], [rezw_nazwaEmailTresc]) VALUES
(-25, N'Zlecenie optyk - klient', N'Zlecenie optyk - klient', N'<html><body style="font-family:Arial;font-size:10pt"><table width="100%"><tr><td>{pNaglowek1}<br>{pNaglowek2}</td><td align="right">{rDataWystawienia}</td></tr></table><h2>Zlecenie optyk {rNr}</h2><p>Klient: {oNazwaOdbiorcyPelnaWieleLinii}<br>Telefon: {oTelefon}</p><p>Status: {zStatusZlecenieNazwa}</p><p>Zgłoszenie klienta: {zZgloszenieKlienta}</p>{zTabelaRecepta}{zTabelaTowaryStandard}<p>Razem brutto: {zRazemBrutto} ({zRazemBruttoSlownie})</p><p>Uwagi: {zUwagi}</p><p>Wystawił: {zWystawil}</p>{zStopkaZlecenia}{stopkaZleceniaRodo}</body></html>', 1, N'', 1, 0, N'Arial', 8, 0, 0, 0, N'', 0, 0, 0, 0, N'', N''),
(-26, N'Zlecenie optyk - produkcja', N'Zlecenie optyk - produkcja', N'<html><body style="font-family:Arial;font-size:10pt"><table width="100%"><tr><td>{pNaglowek1}<br>{pNaglowek2}</td><td align="right">{rDataWystawienia}</td></tr></table><h2>Zlecenie optyk {rNr}</h2><p>Klient: {oNazwaOdbiorcyPelnaWieleLinii}<br>Telefon: {oTelefon}</p><p>Status: {zStatusZlecenieNazwa}<br>Prowadzący: {zProwadzacy}</p><p>Zgłoszenie klienta: {zZgloszenieKlienta}</p><p>Opis: {zOpisSerwisu}</p>{zTabelaRecepta}{zTabelaTowaryStandard}<p>Uwagi: {zUwagi}<br>Uwagi ukryte: {zUwagiUkryte}</p><p>Wystawił: {zWystawil}</p></body></html>', 1, N'', 1, 0, N'Arial', 8, 0, 0, 0, N'', 0, 0, 0, 0, N'', N''),
(-27, N'Zlecenie optyk - klient', N'Zlecenie optyk - klient', N'<html><body style="font-family:Arial;font-size:10pt"><table width="100%"><tr><td>{pNaglowek1}<br>{pNaglowek2}</td><td align="right">{rDataWystawienia}</td></tr></table><h2>Zlecenie optyk {rNr}</h2><p>Klient: {oNazwaOdbiorcyPelnaWieleLinii}<br>Telefon: {oTelefon}</p><p>Status: {zStatusZlecenieNazwa}</p><p>Zgłoszenie klienta: {zZgloszenieKlienta}</p>{zTabelaRecepta}{zTabelaTowaryStandard}<p>Razem brutto: {zRazemBrutto} ({zRazemBruttoSlownie})</p><p>Uwagi: {zUwagi}</p><p>Wystawił: {zWystawil}</p>{zStopkaZlecenia}{stopkaZleceniaRodo}</body></html>', 1, N'Samochody', 1, 0, N'Arial', 8, 0, 0, 0, N'', 0, 0, 0, 0, N'', N''),
(-28, N'Zlecenie optyk - produkcja', N'Zlecenie optyk - produkcja', N'<html><body style="font-family:Arial;font-size:10pt"><table width="100%"><tr><td>{pNaglowek1}<br>{pNaglowek2}</td><td align="right">{rDataWystawienia}</td></tr></table><h2>Zlecenie optyk {rNr}</h2><p>Klient: {oNazwaOdbiorcyPelnaWieleLinii}<br>Telefon: {oTelefon}</p><p>Status: {zStatusZlecenieNazwa}<br>Prowadzący: {zProwadzacy}</p><p>Zgłoszenie klienta: {zZgloszenieKlienta}</p><p>Opis: {zOpisSerwisu}</p>{zTabelaRecepta}{zTabelaTowaryStandard}<p>Uwagi: {zUwagi}<br>Uwagi ukryte: {zUwagiUkryte}</p><p>Wystawił: {zWystawil}</p></body></html>', 1, N'Samochody', 1, 0, N'Arial', 8, 0, 0, 0, N'', 0, 0, 0, 0, N'', N''),
(-29, N'Zlecenie optyk - klient', N'Zlecenie optyk - klient', N'<html><body style="font-family:Arial;font-size:10pt"><table width="100%"><tr><td>{pNaglowek1}<br>{pNaglowek2}</td><td align="right">{rDataWystawienia}</td></tr></table><h2>Zlecenie optyk {rNr}</h2><p>Klient: {oNazwaOdbiorcyPelnaWieleLinii}<br>Telefon: {oTelefon}</p><p>Status: {zStatusZlecenieNazwa}</p><p>Zgłoszenie klienta: {zZgloszenieKlienta}</p>{zTabelaRecepta}{zTabelaTowaryStandard}<p>Razem brutto: {zRazemBrutto} ({zRazemBruttoSlownie})</p><p>Uwagi: {zUwagi}</p><p>Wystawił: {zWystawil}</p>{zStopkaZlecenia}{stopkaZleceniaRodo}</body></html>', 1, N'Urządzenia', 1, 0, N'Arial', 8, 0, 0, 0, N'', 0, 0, 0, 0, N'', N''),
(-30, N'Zlecenie optyk - produkcja', N'Zlecenie optyk - produkcja', N'<html><body style="font-family:Arial;font-size:10pt"><table width="100%"><tr><td>{pNaglowek1}<br>{pNaglowek2}</td><td align="right">{rDataWystawienia}</td></tr></table><h2>Zlecenie optyk {rNr}</h2><p>Klient: {oNazwaOdbiorcyPelnaWieleLinii}<br>Telefon: {oTelefon}</p><p>Status: {zStatusZlecenieNazwa}<br>Prowadzący: {zProwadzacy}</p><p>Zgłoszenie klienta: {zZgloszenieKlienta}</p><p>Opis: {zOpisSerwisu}</p>{zTabelaRecepta}{zTabelaTowaryStandard}<p>Uwagi: {zUwagi}<br>Uwagi ukryte: {zUwagiUkryte}</p><p>Wystawił: {zWystawil}</p></body></html>', 1, N'Urządzenia', 1, 0, N'Arial', 8, 0, 0, 0, N'', 0, 0, 0, 0, N'', N'')
INSERT INTO [dbo].[zenvodor_wyp__sl_wzorceWydrukowTabele] ([wt_id], [wt_nazwa], [wt_tresc]) VALUES
(1, N'Tabela własna 1', N''),
(2, N'Tabela własna 2', N''),
(3, N'Tabela własna 3', N''),
(4, N'Tabela własna 4', N''),
(5, N'Tabela własna 5', N''),
(6, N'Tabela własna 6', N''),
(7, N'Tabela własna 7', N''),
(8, N'Tabela własna 8', N''),
(9, N'Tabela własna 9', N'')
-- the rights the program checks (uprawnieniaOdczt): one row each, granted unless a user's row says 'false'
INSERT INTO [dbo].[zenvodor_wyp_Uprawnienia] ([upr_id], [upr_nazwa]) VALUES
(10000001, N'Moduł SerwisGT'),
(10000002, N'Moduł Produkcja'),
(10000003, N'Moduł Optyk'),
(10000004, N'Moduł Wypożyczalnia'),
(10000005, N'Moduł RestoZENVODOR'),
(10000006, N'Moduł Sprzedaż'),
(10000007, N'Moduł Ustawienia - operacje'),
(10000008, N'Moduł Menadżer'),
(10000020, N'Moduł Ustawienia'),
(10000100, N'Ustawienia programu'),
(10000102, N'Odblokowanie dokumentu edytowanego przez innego użytkownika'),
(10000103, N'Ustawienia SQL'),
(10000104, N'Słowniki'),
(10000105, N'Aktualizacja i wersje programów'),
(10000107, N'Współpraca WF-MAG'),
(10000108, N'Współpraca Optima'),
(10000109, N'Współpraca enova'),
(10100001, N'Klienci - dodawanie'),
(10100003, N'Klienci - usuwanie'),
(10100004, N'Klienci - rabaty'),
(10200001, N'Towary - dodawanie usługi'),
(10200002, N'Towary - dodawanie towaru'),
(10200003, N'Towary - karta towaru, zmiany'),
(10200004, N'Towary - usuwanie'),
(10200005, N'Towary - ceny i marża'),
(10400001, N'Wydruki - drukowanie'),
(10400002, N'Wydruki - podgląd'),
(10400003, N'Wydruki - wysyłka e-mail'),
(10400004, N'Wydruki - potwierdzenie'),
(10400005, N'Wydruki - zapis do PDF'),
(10400006, N'Wydruki - edycja wzorca'),
(10400007, N'Wydruki - wybór wzorca'),
(91106001, N'Rezerwacja - umowa z innego oddziału'),
(91107001, N'Umowa - dokument z innego oddziału'),
(91200001, N'Zlecenia - dodawanie'),
(91200002, N'Zlecenia - poprawianie'),
(91200003, N'Zlecenia - usuwanie'),
(91200004, N'Zlecenia - wydruk dla klienta'),
(91200005, N'Zlecenia - wydruk dla serwisu'),
(91200006, N'Klienci - lista'),
(91200007, N'Towary - lista'),
(91200008, N'Pojazdy - lista'),
(91200009, N'Zlecenia - kalendarz'),
(91200010, N'Zlecenia - panel www'),
(91200011, N'Zlecenia - poprawianie zleceń innych użytkowników'),
(91200012, N'Zlecenia - poprawianie zleceń zamkniętych'),
(91200020, N'Zlecenia - wystawienie faktury'),
(91200021, N'Zlecenia - wystawienie paragonu'),
(91200022, N'Optyk - wystawienie dokumentu'),
(91200023, N'Wysyłka SMS'),
(91200024, N'Wysyłka e-mail do klienta'),
(91200025, N'Wysyłka e-mail z programu'),
(91200026, N'Zlecenia - wystawienie dokumentu w Subiekcie'),
(91200040, N'Optyk - wydruk tabeli'),
(91200041, N'Zlecenia - podsumowanie'),
(91200043, N'Zestawienia'),
(91200044, N'Oferta programu'),
(91200045, N'Kopia bazy danych'),
(91200080, N'Lista - odświeżanie'),
(91200081, N'Lista - kolory'),
(91200082, N'Lista - ustawienia kolumn'),
(91200083, N'Lista - czcionka'),
(91200086, N'Zlecenia - mapa'),
(91200087, N'Zlecenia - trasa'),
(91200088, N'Zlecenia - karta czasu pracy'),
(91200089, N'Zlecenia - wydruk inspekcji'),
(91200090, N'Zlecenia - wydruk specjalny 1'),
(91200091, N'Zlecenia - wydruk specjalny 2'),
(91200092, N'Zlecenia - zadatki'),
(91200093, N'Zlecenia - zmiana statusu'),
(91200094, N'Eksport listy'),
(91200095, N'Zmiana oddziału'),
(91200096, N'Zlecenia - lista wszystkich użytkowników'),
(91210001, N'Zlecenie - rabat'),
(91210003, N'Zlecenie - zmiana pojazdu'),
(91210004, N'Wstawianie pozycji - cena kalkulacyjna'),
(91210005, N'Wstawianie pozycji - zysk i marża'),
(91210007, N'Zlecenie - zmiana użytkownika'),
(91210008, N'Zlecenie - koszt i zysk'),
(91210011, N'Zlecenie - rabat pozycji'),
(91210012, N'Zlecenie - ceny pozycji'),
(91210013, N'Zlecenie - data otwarcia'),
(91210014, N'Zlecenie - data zamknięcia'),
(91210015, N'Zlecenie - mechanicy'),
(91210017, N'Zlecenie - nowe zlecenie bez zakładki pojazdu'),
(91210018, N'Zlecenie - poprawa bez zakładki pojazdu'),
(91210019, N'Zlecenie - minimalna stawka roboczogodziny'),
(91210020, N'Zlecenie - kontrola minimalnej marży'),
(91210021, N'Zlecenie - zapis poniżej minimalnej marży'),
(91210050, N'Zlecenie - produkcja'),
(91210055, N'Zlecenie - pliki pozycji'),
(91210060, N'Zlecenie - zestawy towarowe'),
(91210070, N'Wstawianie pozycji - kontrola zerowej ceny'),
(91299001, N'Opony - dodawanie'),
(91299002, N'Opony - poprawianie'),
(91299003, N'Opony - usuwanie'),
(91300001, N'Sprzedaż - faktura VAT'),
(91300002, N'Sprzedaż - paragon'),
(91300003, N'Sprzedaż - sprzedaż inna'),
(91300005, N'Sprzedaż - zamówienie od klienta'),
(91300006, N'Sprzedaż - zamówienie do dostawcy'),
(91300007, N'Sprzedaż - rozchód wewnętrzny'),
(91300008, N'Sprzedaż - przychód wewnętrzny'),
(91300010, N'Sprzedaż - zmiana oddziału'),
(91300011, N'Sprzedaż - wydanie zewnętrzne'),
(91300012, N'Sprzedaż - przyjęcie zewnętrzne'),
(91300013, N'Sprzedaż - dokument wewnętrzny'),
(91300050, N'Sprzedaż - powielanie dokumentu'),
(91300051, N'Sprzedaż - przekształcanie dokumentu'),
(91300052, N'Sprzedaż - korekta'),
(91300064, N'Sprzedaż - zadatki'),
(91300065, N'Sprzedaż - wysyłka SMS'),
(91300066, N'Sprzedaż - wysyłka e-mail'),
(91300067, N'Sprzedaż - wysyłka e-mail z programu'),
(91300068, N'Sprzedaż - wydruk tabeli'),
(91300069, N'Sprzedaż - podsumowanie'),
(91300072, N'Sprzedaż - wydruk dokumentu'),
(91300250, N'Sprzedaż - koszt i zysk na liście'),
(91300260, N'Dokument - koszt i zysk'),
(91300261, N'Dokument - zmiana użytkownika'),
(91300262, N'Dokument - zmiana statusu'),
(91300263, N'Dokument - sprzedaż przy przekroczonych należnościach'),
(91300264, N'Dokument - zamówienie przy przekroczonych należnościach'),
(91800001, N'Menadżer - czas pracy'),
(91800002, N'Menadżer - usuwanie czasu pracy'),
(91800003, N'Menadżer - usuwanie wszystkich wpisów'),
(91800004, N'Menadżer - słownik pracowników'),
(91800101, N'Menadżer - wypłaty'),
(91800190, N'Menadżer - szczegóły'),
(91800201, N'Menadżer - wstawianie godzin'),
(91800202, N'Menadżer - zapis czasu pracy'),
(91800301, N'Menadżer - zestawienie czasu pracy'),
(91800302, N'Menadżer - wydruk godzin'),
(91800303, N'Menadżer - wydruk podsumowania'),
(91800304, N'Menadżer - wydruk wypłaty'),
(91800305, N'Menadżer - wydruk szczegółów')
