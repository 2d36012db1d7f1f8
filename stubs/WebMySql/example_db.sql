-- Replaces the maker's online database example_db (host db.example): the Bazar exchange that the goods window browses.
-- Table and columns as 002 reads them; no rows. The account as 002's connection string names it.
CREATE DATABASE IF NOT EXISTS example_db CHARACTER SET utf8mb4;
USE example_db;
CREATE TABLE IF NOT EXISTS zl_bazar (baz_nip varchar(20), baz_mag varchar(60), baz_branza int, baz_sprzedawca varchar(200),
  baz_tel varchar(30), baz_email varchar(100), baz_przeznaczenie varchar(60), baz_twBazarGrupa varchar(60), baz_twId int,
  baz_twRodzaj varchar(5), baz_twSymbol varchar(255), baz_twNazwa varchar(255), baz_twOpis text, baz_twStan varchar(60),
  baz_twJm varchar(20), baz_twCenaBrutto decimal(18,4), baz_twVat varchar(10));
CREATE USER IF NOT EXISTS 'example_user'@'%' IDENTIFIED BY 'PASSWORD_PLACEHOLDER';
GRANT SELECT, INSERT, UPDATE, DELETE ON example_db.* TO 'example_user'@'%';
