-- Replaces the maker's online database notifications_db (host notifications.example): the maker's notices that 002 copies
-- into its own notifications. Table and columns as 002 reads them (pow_wazneDo as yyyyMMddHHmm); no rows. The account as
-- 002's connection string names it.
CREATE DATABASE IF NOT EXISTS notifications_db CHARACTER SET utf8mb4;
USE notifications_db;
CREATE TABLE IF NOT EXISTS zl_powiadomienia (pow_id int AUTO_INCREMENT PRIMARY KEY, pow_data varchar(30), pow_wazneDo bigint,
  pow_program varchar(60), pow_nip varchar(20), pow_tryb varchar(60), pow_wiadomosc text, pow_link varchar(255));
CREATE USER IF NOT EXISTS 'notifications_user'@'%' IDENTIFIED BY 'PASSWORD_PLACEHOLDER';
GRANT SELECT, INSERT, UPDATE, DELETE ON notifications_db.* TO 'notifications_user'@'%';
