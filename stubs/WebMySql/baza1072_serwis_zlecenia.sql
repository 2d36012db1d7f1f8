-- Replaces the maker's online database baza1072_serwis_zlecenia (hosts db.example, db.rental-panel.example): web visits
-- and messenger of the service left panel, online rental bookings. Tables and columns as 002 reads and writes them;
-- no rows. The account as 002's connection strings name it.
CREATE DATABASE IF NOT EXISTS baza1072_serwis_zlecenia CHARACTER SET utf8mb4;
USE baza1072_serwis_zlecenia;
CREATE TABLE IF NOT EXISTS zl_wizyty (wi_wId int AUTO_INCREMENT PRIMARY KEY, wi_wSymbol varchar(60), wi_wStatus int NOT NULL DEFAULT 0,
  wi_wData date, wi_wGodzina time, wi_wNrrej varchar(20), wi_wMarka varchar(60), wi_wModel varchar(60), wi_wUsterka text,
  wi_kNazwa varchar(200), wi_kNip varchar(20), wi_kKodpocztowy varchar(10), wi_kMiasto varchar(60), wi_kUlica varchar(100),
  wi_kTelefon varchar(30), wi_kEmail varchar(100));
CREATE TABLE IF NOT EXISTS zl_komunikator (wia_id int AUTO_INCREMENT PRIMARY KEY, wia_data date, wia_czas time, wia_od varchar(100),
  wia_do varchar(255), wia_temat varchar(255), wia_tresc text, wia_odczyt int NOT NULL DEFAULT 0, wia_klient varchar(60));
-- start and stop as the program stores its terms: yyyyMMddHHmm
CREATE TABLE IF NOT EXISTS zl_pojazdyRezerwacjaBufor (buf_id int AUTO_INCREMENT PRIMARY KEY, buf_pojId int, buf_czas datetime,
  buf_start varchar(12), buf_stop varchar(12), buf_nipKh varchar(20), buf_nazwa varchar(200), buf_kod varchar(10),
  buf_miasto varchar(60), buf_adres varchar(100), buf_uwagi text, buf_email varchar(100), buf_telefon varchar(30),
  buf_nipId varchar(60), buf_oddzial varchar(60), buf_odczytane int NOT NULL DEFAULT 0);
CREATE USER IF NOT EXISTS 'DB_USER'@'%' IDENTIFIED BY 'DB_PASSWORD';
GRANT SELECT, INSERT, UPDATE, DELETE ON baza1072_serwis_zlecenia.* TO 'DB_USER'@'%';
