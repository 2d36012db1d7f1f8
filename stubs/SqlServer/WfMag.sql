-- Stands in for the tables of WF-MAG (Asseco), the host program whose tables live in the program's own database:
-- its firms (FIRMA: the own firm's name and NIP, read for the licence and the prints), warehouses, customer orders
-- (ZAMOWIENIE and POZYCJA_ZAMOWIENIA, written by "SI" on a service order and found back by the order id in
-- NR_ZAMOWIENIA_KLIENTA), goods with their stock in their warehouse, units and contractors (synchronisation). Only the
-- columns the program names.
-- Loaded by the SQL Server stand-in (--init) into the same database as the program's own tables.

CREATE TABLE [dbo].[FIRMA] (
	[ID_FIRMY] int NOT NULL,
	[NAZWA] nvarchar(100) NULL,
	[NIP] nvarchar(20) NULL
)

CREATE TABLE [dbo].[MAGAZYN] (
	[ID_MAGAZYNU] int NOT NULL,
	[ID_FIRMY] int NULL,
	[SYMBOL] nvarchar(20) NULL
)

CREATE TABLE [dbo].[ZAMOWIENIE] (
	[ID_ZAMOWIENIA] int NOT NULL,
	[ID_FIRMY] int NULL,
	[ID_MAGAZYNU] int NULL,
	[ID_KONTRAHENTA] int NULL,
	[TYP] nvarchar(5) NULL,
	[NUMER] nvarchar(50) NULL,
	[DATA] datetime NULL,
	[UWAGI] nvarchar(max) NULL,
	[NR_ZAMOWIENIA_KLIENTA] nvarchar(50) NULL
)

CREATE TABLE [dbo].[POZYCJA_ZAMOWIENIA] (
	[ID_POZYCJI_ZAMOWIENIA] int NOT NULL,
	[ID_ZAMOWIENIA] int NULL,
	[ID_ARTYKULU] int NULL,
	[ZAMOWIONO] decimal(16,6) NULL,
	[CENA_NETTO] decimal(16,4) NULL,
	[CENA_BRUTTO] decimal(16,4) NULL
)

CREATE TABLE [dbo].[ARTYKUL] (
	[ID_ARTYKULU] int NOT NULL,
	[ID_MAGAZYNU] int NULL,
	[ID_JEDNOSTKI] int NULL,
	[INDEKS_KATALOGOWY] nvarchar(20) NULL,
	[NAZWA] nvarchar(100) NULL,
	[UWAGI] nvarchar(max) NULL,
	[RODZAJ] nvarchar(1) NULL,
	[STAWKA_VAT] nvarchar(5) NULL,
	[PKWIU] nvarchar(20) NULL,
	[CENA_NETTO] decimal(16,4) NULL,
	[CENA_BRUTTO] decimal(16,4) NULL,
	[CENA_ZAKUPU] decimal(16,4) NULL,
	[KOD_KRESKOWY] nvarchar(20) NULL,
	[STAN] decimal(16,6) NULL
)

CREATE TABLE [dbo].[JEDNOSTKA] (
	[ID_JEDNOSTKI] int NOT NULL,
	[SKROT] nvarchar(10) NULL
)

CREATE TABLE [dbo].[KONTRAHENT] (
	[ID_KONTRAHENTA] int NOT NULL,
	[ID_FIRMY] int NULL,
	[NAZWA] nvarchar(100) NULL,
	[NAZWA_PELNA] nvarchar(255) NULL,
	[NIP] nvarchar(20) NULL,
	[ULICA_LOKAL] nvarchar(60) NULL,
	[KOD_POCZTOWY] nvarchar(10) NULL,
	[MIEJSCOWOSC] nvarchar(40) NULL,
	[TELEFON_FIRMOWY] nvarchar(40) NULL,
	[ADRES_EMAIL] nvarchar(100) NULL
)

-- a new WF-MAG database: the own firm (its NIP not filled in yet), its main warehouse, the unit of pieces
INSERT INTO [dbo].[FIRMA] ([ID_FIRMY], [NAZWA], [NIP]) VALUES (1, N'Moja firma', N'')
INSERT INTO [dbo].[MAGAZYN] ([ID_MAGAZYNU], [ID_FIRMY], [SYMBOL]) VALUES (1, 1, N'MAG')
INSERT INTO [dbo].[JEDNOSTKA] ([ID_JEDNOSTKI], [SKROT]) VALUES (1, N'szt.')
