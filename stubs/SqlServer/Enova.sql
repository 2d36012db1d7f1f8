-- Stands in for the tables of enova (Soneta), the host program the program works with in "Tryb samodzielny ValraNex"
-- when an enova database is set (setting enovaBaza): the trade documents its add-on enova\wypisz.exe writes
-- (DokHandlowe, found by the order or contract number in Opis and the definition in NumerPelny), goods with their VAT
-- rate and prices per price definition, contractors (synchronisation) and warehouses (enova settings window). Only the
-- columns the program names.
-- Loaded by the SQL Server stand-in (--init) into the database the setting enovaBaza names.

CREATE TABLE [dbo].[DokHandlowe] (
	[ID] int NOT NULL,
	[NumerPelny] nvarchar(50) NULL,
	[Opis] nvarchar(max) NULL
)

CREATE TABLE [dbo].[Towary] (
	[ID] int NOT NULL,
	[Typ] int NULL,
	[Kod] nvarchar(40) NULL,
	[Nazwa] nvarchar(255) NULL,
	[PKWiU] nvarchar(20) NULL,
	[EAN] nvarchar(40) NULL,
	[Blokada] bit NULL,
	[DefinicjaStawki] int NULL
)

CREATE TABLE [dbo].[DefStawekVat] (
	[ID] int NOT NULL,
	[Kod] nvarchar(10) NULL
)

CREATE TABLE [dbo].[DefinicjeCen] (
	[ID] int NOT NULL,
	[Nazwa] nvarchar(40) NULL
)

CREATE TABLE [dbo].[Ceny] (
	[Towar] int NULL,
	[Definicja] int NULL,
	[NettoValue] decimal(16,2) NULL,
	[BruttoValue] decimal(16,2) NULL
)

CREATE TABLE [dbo].[Kontrahenci] (
	[ID] int NOT NULL,
	[Kod] nvarchar(40) NULL,
	[Nazwa] nvarchar(255) NULL,
	[NIP] nvarchar(20) NULL,
	[AdresUlica] nvarchar(80) NULL,
	[AdresKodPocztowy] nvarchar(10) NULL,
	[AdresMiejscowosc] nvarchar(40) NULL,
	[KontaktTelefon] nvarchar(40) NULL,
	[KontaktEMAIL] nvarchar(255) NULL
)

CREATE TABLE [dbo].[Magazyny] (
	[ID] int NOT NULL,
	[Symbol] nvarchar(20) NULL
)

-- a new enova database: its main warehouse, the contractor of incidental sales, the VAT rates and the basic price
INSERT INTO [dbo].[Magazyny] ([ID], [Symbol]) VALUES (1, N'MAG')
INSERT INTO [dbo].[DefStawekVat] ([ID], [Kod]) VALUES (1, N'23%'), (2, N'8%'), (3, N'5%'), (4, N'0%'), (5, N'ZW')
INSERT INTO [dbo].[DefinicjeCen] ([ID], [Nazwa]) VALUES (1, N'Podstawowa')
INSERT INTO [dbo].[Kontrahenci] ([ID], [Kod], [Nazwa], [NIP], [AdresUlica], [AdresKodPocztowy], [AdresMiejscowosc], [KontaktTelefon], [KontaktEMAIL])
VALUES (1, N'!INCYDENTALNY', N'!INCYDENTALNY', N'', N'', N'', N'', N'', N'')
