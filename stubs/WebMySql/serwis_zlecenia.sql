-- Replaces the maker's online database serwis_zlecenia (hosts db.example, mysql.example, zlecenia-db.example): the web
-- service panel of 002 (web visits, messenger, fleet and reservation sync, order panel, service requests).
-- Tables and columns as 002 reads and writes them; no rows. The accounts as 002's connection strings name them.
CREATE DATABASE IF NOT EXISTS serwis_zlecenia CHARACTER SET utf8mb4;
USE serwis_zlecenia;
-- web visits and messenger: the one web service's tables, made in baza1072_serwis_zlecenia (its script loads first), seen here too
-- the id under the name 002's queries give it (a view names its columns itself)
CREATE OR REPLACE VIEW zl_wizyty AS SELECT wi_wId AS wi_wid, wi_wSymbol, wi_wStatus, wi_wData, wi_wGodzina, wi_wNrrej, wi_wMarka,
  wi_wModel, wi_wUsterka, wi_kNazwa, wi_kNip, wi_kKodpocztowy, wi_kMiasto, wi_kUlica, wi_kTelefon, wi_kEmail FROM baza1072_serwis_zlecenia.zl_wizyty;
CREATE VIEW IF NOT EXISTS zl_komunikator AS SELECT * FROM baza1072_serwis_zlecenia.zl_komunikator;
CREATE TABLE IF NOT EXISTS zl_pojazdyRezerwacja (rez_id int, rez_idOjca int, rez_nipId varchar(60), rez_oddzial varchar(60),
  rez_przeznaczenie varchar(60), rez_pojid int, rez_start bigint, rez_stop bigint);
CREATE TABLE IF NOT EXISTS zl_pojazdy (poj_id int, poj_symbol varchar(255), poj_nipId varchar(60), poj_oddzial varchar(60),
  poj_przeznaczenie varchar(60), poj_nrrej varchar(255), poj_marka varchar(255), poj_model varchar(255), poj_paliwo varchar(255),
  poj_dtprodukcja varchar(255), poj_pojemnosc varchar(255), poj_moc varchar(255), poj_osob varchar(20), poj_rodzaj varchar(255),
  poj_nadwozie varchar(255), poj_OpisWWW text, poj_w1 varchar(255), poj_w2 varchar(255), poj_w3 varchar(255), poj_w4 varchar(255),
  poj_cenaBrutto decimal(18,4), poj_cenaBruttoGodz decimal(18,4), poj_email varchar(100));
CREATE TABLE IF NOT EXISTS zl_zamowienia (zk_program varchar(60), zk_data varchar(30), zk_nip varchar(60), zk_oddzial varchar(60),
  zk_dokid bigint, zk_dokpid bigint, zk_lp int, zk_zknrpelny varchar(60), zk_symbol varchar(255), zk_nazwa varchar(255), zk_opisNasz text,
  zk_ilosc decimal(18,4), zk_stopka text);
CREATE TABLE IF NOT EXISTS zl_zamowieniaWykonane (zlw_nip varchar(60), zlw_oddzial varchar(60), zlw_dokid bigint, zlw_dokpid bigint);
CREATE TABLE IF NOT EXISTS zl_zgloszenia (zg_id int AUTO_INCREMENT PRIMARY KEY, zg_Data datetime, zg_Nazwisko varchar(100),
  zg_email varchar(100), zg_telefon varchar(30), zg_nip varchar(20), zg_nazwa varchar(200), zg_Kodpocztowy varchar(10),
  zg_miasto varchar(60), zg_ulica varchar(100), zg_Nrrej varchar(30), zg_Marka varchar(60), zg_Model varchar(60), zg_usterka text,
  zg_uwagi text, zg_AdresInny varchar(255), zg_symbol varchar(60), zg_status int NOT NULL DEFAULT 0);
-- the paid service "Zlecenia on-line": a firm's row paid up to a day
CREATE TABLE IF NOT EXISTS zl_zgloszeniaFirmy (zgf_nip varchar(20), zgf_oplaconeDo date);
CREATE USER IF NOT EXISTS '<db-user>'@'%' IDENTIFIED BY '<db-password>';
CREATE USER IF NOT EXISTS 'DB_USER'@'%' IDENTIFIED BY 'DB_PASSWORD';
CREATE USER IF NOT EXISTS 'serwis_user'@'%' IDENTIFIED BY '<password>';
CREATE USER IF NOT EXISTS '<db_user>'@'%' IDENTIFIED BY '<db_password>';
CREATE USER IF NOT EXISTS 'DB_USER_PLACEHOLDER'@'%' IDENTIFIED BY 'DB_PASSWORD_PLACEHOLDER';
CREATE USER IF NOT EXISTS 'serwis_zlecenia_user'@'%' IDENTIFIED BY '<password>';
GRANT SELECT, INSERT, UPDATE, DELETE ON serwis_zlecenia.* TO '<db-user>'@'%', 'DB_USER'@'%', 'serwis_user'@'%', '<db_user>'@'%',
  'DB_USER_PLACEHOLDER'@'%', 'serwis_zlecenia_user'@'%';
