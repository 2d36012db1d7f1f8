-- Stands in for the tables of Subiekt GT (InsERT), the host program whose database the program reads in the
-- cooperation mode "Subiekt GT lub Rewizor GT": goods, prices, stock, contractors, addresses, documents,
-- dictionaries and the database version property. Only the columns the program names, typed as in the host.
-- Loaded by the SQL Server stand-in (--init) into the same database as the program's own tables.

CREATE TABLE [dbo].[tw__Towar] (
	[tw_Id] int NOT NULL,
	[tw_Symbol] nvarchar(20) NULL,
	[tw_Nazwa] nvarchar(50) NULL,
	[tw_Opis] nvarchar(255) NULL,
	[tw_Rodzaj] int NULL,
	[tw_IdVatSp] int NULL,
	[tw_IdVatZak] int NULL,
	[tw_JednMiary] nvarchar(10) NULL,
	[tw_PKWiU] nvarchar(20) NULL,
	[tw_Zablokowany] bit NULL,
	[tw_Usuniety] bit NULL,
	[tw_IdGrupa] int NULL,
	[tw_PodstKodKresk] nvarchar(20) NULL,
	[tw_Pole1] nvarchar(50) NULL,
	[tw_Pole2] nvarchar(50) NULL,
	[tw_Pole3] nvarchar(50) NULL,
	[tw_Pole4] nvarchar(50) NULL,
	[tw_Pole5] nvarchar(50) NULL,
	[tw_Pole6] nvarchar(50) NULL,
	[tw_Pole7] nvarchar(50) NULL,
	[tw_Pole8] nvarchar(50) NULL
)

CREATE TABLE [dbo].[tw_Cena] (
	[tc_Id] int NOT NULL,
	[tc_IdTowar] int NULL,
	[tc_CenaNetto0] money NULL, [tc_CenaNetto1] money NULL, [tc_CenaNetto2] money NULL, [tc_CenaNetto3] money NULL, [tc_CenaNetto4] money NULL, [tc_CenaNetto5] money NULL,
	[tc_CenaNetto6] money NULL, [tc_CenaNetto7] money NULL, [tc_CenaNetto8] money NULL, [tc_CenaNetto9] money NULL, [tc_CenaNetto10] money NULL,
	[tc_CenaBrutto0] money NULL, [tc_CenaBrutto1] money NULL, [tc_CenaBrutto2] money NULL, [tc_CenaBrutto3] money NULL, [tc_CenaBrutto4] money NULL, [tc_CenaBrutto5] money NULL,
	[tc_CenaBrutto6] money NULL, [tc_CenaBrutto7] money NULL, [tc_CenaBrutto8] money NULL, [tc_CenaBrutto9] money NULL, [tc_CenaBrutto10] money NULL,
	[tc_Marza1] money NULL, [tc_Marza2] money NULL, [tc_Marza3] money NULL, [tc_Marza4] money NULL, [tc_Marza5] money NULL,
	[tc_Marza6] money NULL, [tc_Marza7] money NULL, [tc_Marza8] money NULL, [tc_Marza9] money NULL, [tc_Marza10] money NULL,
	[tc_Zysk1] money NULL, [tc_Zysk2] money NULL, [tc_Zysk3] money NULL, [tc_Zysk4] money NULL, [tc_Zysk5] money NULL,
	[tc_Zysk6] money NULL, [tc_Zysk7] money NULL, [tc_Zysk8] money NULL, [tc_Zysk9] money NULL, [tc_Zysk10] money NULL
)

CREATE TABLE [dbo].[tw_Stan] (
	[st_TowId] int NOT NULL,
	[st_MagId] int NOT NULL,
	[st_Stan] money NULL,
	[st_StanRez] money NULL
)

CREATE TABLE [dbo].[tw_Parametr] (
	[twp_Id] int NOT NULL,
	[twp_Nazwa1] nvarchar(50) NULL, [twp_Nazwa2] nvarchar(50) NULL, [twp_Nazwa3] nvarchar(50) NULL, [twp_Nazwa4] nvarchar(50) NULL,
	[twp_Nazwa5] nvarchar(50) NULL, [twp_Nazwa6] nvarchar(50) NULL, [twp_Nazwa7] nvarchar(50) NULL, [twp_Nazwa8] nvarchar(50) NULL,
	[twp_NazwaCeny1] nvarchar(50) NULL, [twp_NazwaCeny2] nvarchar(50) NULL, [twp_NazwaCeny3] nvarchar(50) NULL, [twp_NazwaCeny4] nvarchar(50) NULL,
	[twp_NazwaCeny5] nvarchar(50) NULL, [twp_NazwaCeny6] nvarchar(50) NULL, [twp_NazwaCeny7] nvarchar(50) NULL, [twp_NazwaCeny8] nvarchar(50) NULL,
	[twp_NazwaCeny9] nvarchar(50) NULL, [twp_NazwaCeny10] nvarchar(50) NULL
)

CREATE TABLE [dbo].[tw_KodKreskowy] (
	[kk_Id] int NOT NULL,
	[kk_IdTowar] int NULL,
	[kk_Kod] nvarchar(20) NULL
)

CREATE TABLE [dbo].[tw_CechaTw] (
	[cht_Id] int NOT NULL,
	[cht_IdTowar] int NULL,
	[cht_IdCecha] int NULL
)

CREATE TABLE [dbo].[sl_CechaTw] (
	[ctw_Id] int NOT NULL,
	[ctw_Nazwa] nvarchar(50) NULL
)

CREATE TABLE [dbo].[sl_GrupaTw] (
	[grt_Id] int NOT NULL,
	[grt_Nazwa] nvarchar(50) NULL
)

CREATE TABLE [dbo].[sl_StawkaVAT] (
	[vat_Id] int NOT NULL,
	[vat_Nazwa] nvarchar(50) NULL,
	[vat_Stawka] money NULL,
	[vat_Symbol] nvarchar(5) NULL,
	[vat_CzyWidoczna] bit NULL,
	[vat_PozDomyslna] int NULL
)

CREATE TABLE [dbo].[sl_Magazyn] (
	[mag_Id] int NOT NULL,
	[mag_Symbol] nvarchar(3) NULL,
	[mag_Nazwa] nvarchar(50) NULL
)

CREATE TABLE [dbo].[sl_Kategoria] (
	[kat_Id] int NOT NULL,
	[kat_Nazwa] nvarchar(50) NULL
)

CREATE TABLE [dbo].[kh__Kontrahent] (
	[kh_Id] int NOT NULL,
	[kh_Symbol] nvarchar(20) NULL,
	[kh_Nazwa] nvarchar(50) NULL,
	[kh_NazwaPelna] nvarchar(255) NULL,
	[kh_NIP] nvarchar(20) NULL,
	[kh_Telefon] nvarchar(35) NULL,
	[kh_EMail] nvarchar(255) NULL,
	[kh_Zablokowany] bit NULL,
	[kh_Uwagi] nvarchar(max) NULL,
	[kh_Komunikat] nvarchar(max) NULL,
	[kh_Czas] int NULL
)

CREATE TABLE [dbo].[adr__Ewid] (
	[adr_Id] int NOT NULL,
	[adr_IdObiektu] int NULL,
	[adr_TypAdresu] int NULL,
	[adr_Nazwa] nvarchar(50) NULL,
	[adr_NazwaPelna] nvarchar(255) NULL,
	[adr_Adres] nvarchar(255) NULL,
	[adr_Ulica] nvarchar(60) NULL,
	[adr_NrDomu] nvarchar(10) NULL,
	[adr_NrLokalu] nvarchar(10) NULL,
	[adr_Kod] nvarchar(8) NULL,
	[adr_Miejscowosc] nvarchar(40) NULL,
	[adr_NIP] nvarchar(20) NULL,
	[adr_Telefon] nvarchar(35) NULL
)

CREATE TABLE [dbo].[pd_Uzytkownik] (
	[uz_Id] int NOT NULL,
	[uz_Nazwisko] nvarchar(50) NULL,
	[uz_Imie] nvarchar(50) NULL
)

CREATE TABLE [dbo].[dok__Dokument] (
	[dok_Id] int NOT NULL,
	[dok_Typ] int NULL,
	[dok_NrPelny] nvarchar(30) NULL,
	[dok_Podtytul] nvarchar(50) NULL,
	[dok_DataWyst] datetime NULL,
	[dok_PlatnikId] int NULL,
	[dok_OdbiorcaId] int NULL,
	[dok_MagId] int NULL,
	[dok_WartNetto] money NULL,
	[dok_WartBrutto] money NULL,
	[dok_WartMag] money NULL
)

CREATE TABLE [dbo].[dok_Pozycja] (
	[ob_Id] int NOT NULL,
	[ob_DokHanId] int NULL,
	[ob_TowId] int NULL,
	[ob_Ilosc] money NULL,
	[ob_CenaNetto] money NULL,
	[ob_CenaBrutto] money NULL,
	[ob_WartNetto] money NULL,
	[ob_WartBrutto] money NULL,
	[ob_VatId] int NULL
)

CREATE TABLE [dbo].[dok_MagRuch] (
	[mr_Id] int NOT NULL,
	[mr_TowId] int NULL,
	[mr_MagId] int NULL,
	[mr_Data] datetime NULL,
	[mr_Cena] money NULL,
	[mr_Pozostalo] money NULL
)

-- the database's extended property 'wer' (Subiekt GT version), read with fn_listextendedproperty(default, ...)
CREATE TABLE [dbo].[fn_listextendedproperty] (
	[objtype] nvarchar(128) NULL,
	[objname] nvarchar(128) NULL,
	[name] nvarchar(128) NULL,
	[value] nvarchar(255) NULL
)

INSERT INTO [dbo].[fn_listextendedproperty] ([objtype], [objname], [name], [value]) VALUES (NULL, NULL, N'wer', N'1.31.0.0')

INSERT INTO [dbo].[sl_StawkaVAT] ([vat_Id], [vat_Nazwa], [vat_Stawka], [vat_Symbol], [vat_CzyWidoczna], [vat_PozDomyslna]) VALUES
(100001, N'23%', 23, N'23', 1, 1),
(100002, N'8%', 8, N'8', 1, 2),
(100003, N'5%', 5, N'5', 1, 3),
(100004, N'0%', 0, N'0', 1, 4),
(100005, N'zw.', 0, N'zw', 1, 5)

-- the own firm's address as a first start of Subiekt GT leaves it: no NIP (the licence check stays in demo)
INSERT INTO [dbo].[adr__Ewid] ([adr_Id], [adr_IdObiektu], [adr_TypAdresu], [adr_Nazwa], [adr_NazwaPelna], [adr_Adres], [adr_Ulica], [adr_NrDomu], [adr_NrLokalu], [adr_Kod], [adr_Miejscowosc], [adr_NIP], [adr_Telefon])
VALUES (1, 1, 8, N'', N'', N'', N'', N'', N'', N'', N'', N'', N'')

INSERT INTO [dbo].[sl_Magazyn] ([mag_Id], [mag_Symbol], [mag_Nazwa]) VALUES (1, N'MAG', N'Magazyn główny')

INSERT INTO [dbo].[tw_Parametr] ([twp_Id], [twp_Nazwa1], [twp_Nazwa2], [twp_Nazwa3], [twp_Nazwa4], [twp_Nazwa5], [twp_Nazwa6], [twp_Nazwa7], [twp_Nazwa8],
 [twp_NazwaCeny1], [twp_NazwaCeny2], [twp_NazwaCeny3], [twp_NazwaCeny4], [twp_NazwaCeny5], [twp_NazwaCeny6], [twp_NazwaCeny7], [twp_NazwaCeny8], [twp_NazwaCeny9], [twp_NazwaCeny10])
VALUES (1, N'', N'', N'', N'', N'', N'', N'', N'', N'Detaliczna', N'Hurtowa', N'Specjalna', N'', N'', N'', N'', N'', N'', N'')
