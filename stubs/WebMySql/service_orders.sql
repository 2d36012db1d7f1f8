-- Replaces the maker's online database service_orders (host db.example): the web order panel that a sales document's
-- lines are published to. Table and columns as 002 writes them; no rows. The account as 002's connection string names it.
CREATE DATABASE IF NOT EXISTS service_orders CHARACTER SET utf8mb4;
USE service_orders;
CREATE TABLE IF NOT EXISTS zl_zamowienia (zk_program varchar(60), zk_data varchar(30), zk_nip varchar(60), zk_oddzial varchar(60),
  zk_dzial varchar(60), zk_stanowisko varchar(60), zk_pojazd varchar(60), zk_stolik varchar(60), zk_dokid bigint, zk_dokUwagi text,
  zk_dokpid bigint, zk_lp int, zk_status int, zk_mnem varchar(20), zk_zknrpelny varchar(60), zk_rok int, zk_nr int,
  zk_symbol varchar(255), zk_nazwa varchar(255), zk_opis text, zk_opisNasz text, zk_ilosc decimal(18,4));
CREATE USER IF NOT EXISTS 'service_user'@'%' IDENTIFIED BY '<password>';
GRANT SELECT, INSERT, UPDATE, DELETE ON service_orders.* TO 'service_user'@'%';
