-- Stands in for the tables of Comarch Optima (schema CDN of an Optima company database), the host program the program
-- works with in "Tryb samodzielny ValraNex" when an Optima company is set: the trade documents its add-on
-- optima\program.exe writes (TraNag, found by the order id in TrN_NrListuPrzewozowego), goods and their prices and
-- contractors (synchronisation) and warehouses (Optima settings window). Only the columns the program names.
-- Loaded by the SQL Server stand-in (--init) into the company's database, which is the program's own (the program reads
-- Optima's documents there as [CDN].[TraNag]); the stand-in keeps the schema CDN in the MariaDB database CDN.

CREATE SCHEMA [CDN]
GO

CREATE TABLE [CDN].[TraNag] (
	[TrN_NumerPelny] nvarchar(30) NULL,
	[TrN_NrListuPrzewozowego] nvarchar(50) NULL
)

CREATE TABLE [CDN].[Towary] (
	[Twr_TwrId] int NOT NULL,
	[Twr_Typ] smallint NULL,
	[Twr_Kod] nvarchar(50) NULL,
	[Twr_Nazwa] nvarchar(255) NULL,
	[Twr_Opis] nvarchar(max) NULL,
	[Twr_JM] nvarchar(20) NULL,
	[Twr_SWW] nvarchar(20) NULL,
	[Twr_Stawka] decimal(5,2) NULL,
	[Twr_EAN] nvarchar(40) NULL,
	[Twr_NieAktywny] tinyint NULL
)

CREATE TABLE [CDN].[TwrCeny] (
	[TwC_TwrID] int NOT NULL,
	[TwC_TwCNumer] int NOT NULL,
	[TwC_Wartosc] decimal(15,2) NULL
)

CREATE TABLE [CDN].[Kontrahenci] (
	[Knt_KntId] int NOT NULL,
	[Knt_Kod] nvarchar(20) NULL,
	[Knt_Nazwa1] nvarchar(50) NULL,
	[Knt_Nip] nvarchar(13) NULL,
	[Knt_Ulica] nvarchar(40) NULL,
	[Knt_KodPocztowy] nvarchar(10) NULL,
	[Knt_Miasto] nvarchar(40) NULL,
	[Knt_Telefon1] nvarchar(20) NULL,
	[Knt_Email] nvarchar(255) NULL
)

CREATE TABLE [CDN].[Magazyny] (
	[Mag_MagID] int NOT NULL,
	[Mag_Symbol] nvarchar(20) NULL
)

-- a new Optima company: its main warehouse and the contractor of documents without one
INSERT INTO [CDN].[Magazyny] ([Mag_MagID], [Mag_Symbol]) VALUES (1, N'MAGAZYN')
INSERT INTO [CDN].[Kontrahenci] ([Knt_KntId], [Knt_Kod], [Knt_Nazwa1], [Knt_Nip], [Knt_Ulica], [Knt_KodPocztowy], [Knt_Miasto], [Knt_Telefon1], [Knt_Email])
VALUES (1, N'!NIEOKREŚLONY!', N'', N'', N'', N'', N'', N'', N'')
