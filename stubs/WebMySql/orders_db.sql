-- Replaces the maker's online database orders_db (host db.orders.example): the kitchen's done lines that Resto colours.
-- Table and columns as 002 reads them; no rows. The account as 002's connection string names it.
CREATE DATABASE IF NOT EXISTS orders_db CHARACTER SET utf8mb4;
USE orders_db;
CREATE TABLE IF NOT EXISTS zl_zamowieniaWykonane (zlw_nip varchar(60), zlw_oddzial varchar(60), zlw_dokid bigint, zlw_dokpid bigint);
CREATE USER IF NOT EXISTS 'DB_USER_PLACEHOLDER'@'%' IDENTIFIED BY 'DB_PASSWORD_PLACEHOLDER';
GRANT SELECT, INSERT, UPDATE, DELETE ON orders_db.* TO 'DB_USER_PLACEHOLDER'@'%';
