-- Replaces the maker's online database written `<database>` in 002 (host db.example): the Bazar exchange that the
-- program publishes its stock to, behind the paid subscription zl_bazarKlient. Tables and columns as 002 reads and writes
-- them; no rows. The account as 002's connection string names it (`<user>`).
CREATE DATABASE IF NOT EXISTS `<database>` CHARACTER SET utf8mb4;
USE `<database>`;
-- the paid Bazar subscription: a firm's row paid up to a day
CREATE TABLE IF NOT EXISTS zl_bazarKlient (bak_nip varchar(20), bak_oplaconeDo date);
CREATE TABLE IF NOT EXISTS zl_bazar (baz_nip varchar(20), baz_mag varchar(60), baz_branza int, baz_komp varchar(200),
  baz_sprzedawca varchar(200), baz_tel varchar(30), baz_email varchar(100), baz_przeznaczenie varchar(60), baz_data varchar(12),
  baz_twBazarGrupa varchar(60), baz_twId int, baz_twRodzaj varchar(5), baz_twSymbol varchar(255), baz_twNazwa varchar(255),
  baz_twOpis text, baz_twStan varchar(60), baz_twJm varchar(20), baz_twCenaBrutto decimal(18,4), baz_twVat varchar(10));
CREATE USER IF NOT EXISTS '<user>'@'%' IDENTIFIED BY '<password>';
GRANT SELECT, INSERT, UPDATE, DELETE ON `<database>`.* TO '<user>'@'%';
