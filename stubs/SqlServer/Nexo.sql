-- Stands in for the tables of InsERT nexo (Subiekt nexo / Rewizor nexo), the host program whose database the program
-- reads in the cooperation mode "Subiekt NEXO lub Rewizor NEXO" under the schema ModelDanychContainer: clients (subjects,
-- firms, persons, addresses, contacts, groups), goods (units, stock, warehouses, price lists, VAT rates, bar codes,
-- deliveries), organisational units, users and documents with their items. Only the columns the program names, typed
-- as in the host. Loaded by the SQL Server stand-in (--db ModelDanychContainer --init) into a database of that name, so
-- the program's [ModelDanychContainer].[X] names reach these tables unchanged. Rows: what a first start of nexo holds
-- (the own firm, whose NIP is not filled in yet, the main warehouse, the organisational unit, the price list, the VAT
-- rates, units of measure and kinds of address); clients, goods and documents come from nexo's add-on (stubs/Nexo).

CREATE TABLE [dbo].[Podmioty] (
	[Id] int NOT NULL,
	[Sygnatura_PelnaSygnatura] nvarchar(50) NULL,
	[NazwaSkrocona] nvarchar(255) NULL,
	[NIP] nvarchar(50) NULL,
	[NIPSformatowany] nvarchar(50) NULL,
	[__MdmDiscriminator__] nvarchar(100) NULL
)

CREATE TABLE [dbo].[Firmy] (
	[Firma_Podmiot_Id] int NOT NULL,
	[Nazwa] nvarchar(255) NULL
)

CREATE TABLE [dbo].[Osoby] (
	[Id] int NOT NULL,
	[Podmiot_Id] int NULL,
	[Imie] nvarchar(100) NULL,
	[Nazwisko] nvarchar(100) NULL
)

CREATE TABLE [dbo].[Adresy] (
	[Id] int NOT NULL,
	[TypAdresu_Id] int NULL
)

CREATE TABLE [dbo].[Adresy_AdresPodmiotu] (
	[Id] int NOT NULL,
	[Podmiot_Id] int NULL
)

CREATE TABLE [dbo].[AdresySzczegoly] (
	[Adres_Id] int NOT NULL,
	[Ulica] nvarchar(100) NULL,
	[NrDomu] nvarchar(20) NULL,
	[NrLokalu] nvarchar(20) NULL,
	[KodPocztowy] nvarchar(20) NULL,
	[Miejscowosc] nvarchar(100) NULL
)

CREATE TABLE [dbo].[TypyAdresow] (
	[Id] int NOT NULL,
	[Nazwa] nvarchar(100) NULL
)

CREATE TABLE [dbo].[Kontakty] (
	[Id] int NOT NULL,
	[Podmiot_Id] int NULL,
	[Rodzaj_Id] int NULL,
	[Wartosc] nvarchar(255) NULL,
	[Podstawowy] bit NULL
)

CREATE TABLE [dbo].[Grupy] (
	[Id] int NOT NULL,
	[Nazwa] nvarchar(100) NULL
)

CREATE TABLE [dbo].[PodmiotGrupa] (
	[Podmioty_Id] int NOT NULL,
	[Grupy_Id] int NOT NULL
)

CREATE TABLE [dbo].[Uzytkownicy] (
	[Id] int NOT NULL,
	[Login] nvarchar(100) NULL,
	[Osoba_Id] int NULL
)

CREATE TABLE [dbo].[JednostkiOrganizacyjne] (
	[Id] int NOT NULL,
	[Symbol] nvarchar(50) NULL
)

CREATE TABLE [dbo].[Magazyny] (
	[Id] int NOT NULL,
	[Symbol] nvarchar(50) NULL,
	[Nazwa] nvarchar(100) NULL
)

CREATE TABLE [dbo].[Cenniki] (
	[Id] int NOT NULL,
	[Tytul] nvarchar(100) NULL
)

CREATE TABLE [dbo].[StawkiVat] (
	[Id] int NOT NULL,
	[Symbol] nvarchar(10) NULL,
	[Stawka] decimal(5,4) NULL,
	[NumerPorzadkowy] int NULL
)

CREATE TABLE [dbo].[JednostkiMiar] (
	[Id] int NOT NULL,
	[Symbol] nvarchar(20) NULL
)

CREATE TABLE [dbo].[GrupyAsortymentu] (
	[Id] int NOT NULL,
	[Nazwa] nvarchar(100) NULL
)

CREATE TABLE [dbo].[Asortymenty] (
	[Id] int NOT NULL,
	[Symbol] nvarchar(50) NULL,
	[Nazwa] nvarchar(255) NULL,
	[Opis] nvarchar(max) NULL,
	[Grupa_Id] int NULL,
	[Rodzaj_Id] int NULL,
	[StawkaVatSprzedaz_Id] int NULL
)

CREATE TABLE [dbo].[JednostkiMiarAsortymentow] (
	[Id] int NOT NULL,
	[Asortyment_Id] int NULL,
	[JednostkaMiary_Id] int NULL,
	[AsortymentPodstawowej_Id] int NULL,
	[AsortymentSprzedazy_Id] int NULL
)

CREATE TABLE [dbo].[PrzelicznikiJednostekMiarAsortymentu] (
	[Id] int NOT NULL,
	[JednostkaPodrzedna_Id] int NULL
)

CREATE TABLE [dbo].[KodyKreskowe] (
	[Id] int NOT NULL,
	[Kod] nvarchar(50) NULL,
	[JednostkaMiaryAsortymentuZKodemPodstawowym_Id] int NULL
)

CREATE TABLE [dbo].[CechyAsortymentu] (
	[Id] int NOT NULL,
	[Nazwa] nvarchar(100) NULL
)

CREATE TABLE [dbo].[CechyAsortymentuAsortyment] (
	[Asortymenty_Id] int NOT NULL,
	[Cechy_Id] int NOT NULL
)

CREATE TABLE [dbo].[PozycjeCennika] (
	[Id] int NOT NULL,
	[Cennik_Id] int NULL,
	[Asortyment_Id] int NULL,
	[CenaNetto] decimal(18,2) NULL,
	[CenaBrutto] decimal(18,2) NULL,
	[CenaBazowa] decimal(18,2) NULL,
	[CenaKalkulacyjna] decimal(18,2) NULL
)

CREATE TABLE [dbo].[StanyMagazynowe] (
	[Id] int NOT NULL,
	[Asortyment_Id] int NULL,
	[Magazyn_Id] int NULL,
	[IloscDostepna] decimal(18,4) NULL,
	[IloscZarezerwowanaIlosciowo] decimal(18,4) NULL
)

CREATE TABLE [dbo].[Dostawy] (
	[Id] int NOT NULL,
	[Asortyment_Id] int NULL,
	[Magazyn_Id] int NULL,
	[Data] datetime NULL,
	[IloscPozostala] decimal(18,4) NULL,
	[CenaNetto] decimal(18,2) NULL
)

CREATE TABLE [dbo].[Dokumenty] (
	[Id] int NOT NULL,
	[Symbol] nvarchar(10) NULL,
	[NumerWewnetrzny_PelnaSygnatura] nvarchar(50) NULL,
	[Podtytul] nvarchar(255) NULL,
	[DataWprowadzenia] datetime NULL,
	[TerminRealizacji] datetime NULL,
	[PodmiotWybrany_Id] int NULL,
	[MagazynId] int NULL,
	[Uwagi] nvarchar(max) NULL,
	[Wartosc_NettoPoRabacie] decimal(18,2) NULL,
	[KosztMagazynowyTowarowWydanych] decimal(18,2) NULL
)

CREATE TABLE [dbo].[PozycjeDokumentu] (
	[Id] int NOT NULL,
	[Dokument_Id] int NULL,
	[Lp] int NULL,
	[AsortymentAktualnyId] int NULL,
	[Ilosc] decimal(18,4) NULL,
	[CenaNettoPrzedRabatem] decimal(18,2) NULL,
	[CenaNettoPoRabacie] decimal(18,2) NULL,
	[CenaBruttoPoRabacie] decimal(18,2) NULL
)

INSERT INTO [dbo].[Podmioty] ([Id], [Sygnatura_PelnaSygnatura], [NazwaSkrocona], [NIP], [NIPSformatowany], [__MdmDiscriminator__]) VALUES
(1, N'MOJA FIRMA', N'Moja firma', N'', N'', N'PodmiotMojaFirma')

INSERT INTO [dbo].[Firmy] ([Firma_Podmiot_Id], [Nazwa]) VALUES (1, N'Moja firma')

INSERT INTO [dbo].[TypyAdresow] ([Id], [Nazwa]) VALUES (1, N'główny'), (2, N'korespondencyjny'), (3, N'dostawy')

INSERT INTO [dbo].[JednostkiOrganizacyjne] ([Id], [Symbol]) VALUES (1, N'CENTRALA')

INSERT INTO [dbo].[Magazyny] ([Id], [Symbol], [Nazwa]) VALUES (1, N'MAG', N'Magazyn główny')

INSERT INTO [dbo].[Cenniki] ([Id], [Tytul]) VALUES (1, N'Cennik podstawowy')

INSERT INTO [dbo].[StawkiVat] ([Id], [Symbol], [Stawka], [NumerPorzadkowy]) VALUES
(1, N'23', 0.23, 1),
(2, N'8', 0.08, 2),
(3, N'5', 0.05, 3),
(4, N'0', 0, 4),
(5, N'zw', 0, 5)

INSERT INTO [dbo].[JednostkiMiar] ([Id], [Symbol]) VALUES (1, N'szt.'), (2, N'kg'), (3, N'l'), (4, N'm'), (5, N'godz.')
