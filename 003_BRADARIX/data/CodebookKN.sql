-- The ISKN database (CodebookKN.sdf, through the SQL Server Compact replacement an SQLite file):
-- one cadastral area's data imported by clsIsknFnc, and the area codebook reku for getKuName.
-- Parcel areas, sheet and right numbers are numeric, as the check of the statement reads them.
CREATE TABLE Parcely (cpa bigint, cpatxt nvarchar(20) COLLATE NOCASE, vym numeric(9,0), drp tinyint, pkk smallint, clv numeric(9,0), ump tinyint, clm int, pvz int, don smallint, drv numeric(3,0), spn tinyint, lvPerc numeric(9,4));
CREATE INDEX Parcely__cpa ON Parcely (cpa);
CREATE TABLE ParcelyE (cpa bigint, cpu tinyint, cpatxt nvarchar(20) COLLATE NOCASE, vym numeric(9,0), drp tinyint, clv int, ump tinyint, clm int, pvz int, don smallint, drv tinyint, spn tinyint, ndp nvarchar(60) COLLATE NOCASE, prp nvarchar(60) COLLATE NOCASE, lvPerc numeric(9,4));
CREATE INDEX ParcelyE__cpa ON ParcelyE (cpa, cpu);
CREATE TABLE Stavby (cpa bigint, clv int, pec int, drs smallint, pkk nvarchar(40) COLLATE NOCASE, ums tinyint, don smallint);
CREATE TABLE Vlastnici (clv int, pcs smallint, cit bigint, men bigint, vla nvarchar(150) COLLATE NOCASE, ico bigint, rci bigint, sta smallint, stb smallint, kpv tinyint, tuc tinyint, pvz int);
CREATE TABLE Pov_katuz (ump tinyint, npk nvarchar(60) COLLATE NOCASE);
CREATE TABLE Byty (civ nvarchar(40) COLLATE NOCASE, cip int, cib smallint, cit bigint, men bigint, clv int, pcs smallint);
CREATE TABLE Prav_vzt (clv int, pcs smallint, cde tinyint, poz ntext COLLATE NOCASE);
-- The area codebooks, as in the program's codebook database (Aktualizácia číselníkov fills both).
CREATE TABLE rekr (ckr int NOT NULL PRIMARY KEY, nkr nvarchar(40) COLLATE NOCASE);
CREATE TABLE reok (okres int NOT NULL PRIMARY KEY, nazov nvarchar(40) COLLATE NOCASE, ckr int);
CREATE TABLE reob (obec int NOT NULL PRIMARY KEY, nazov nvarchar(60) COLLATE NOCASE, okres int);
CREATE TABLE reku (cisku int NOT NULL PRIMARY KEY, nazov nvarchar(40) COLLATE NOCASE, sku nvarchar(3) COLLATE NOCASE, pcr int, cisob int, okres int);
INSERT INTO reku VALUES (800001,'Staré Mesto','SM',1,582000,101),(804959,'Nivy','NI',2,529320,102),(805556,'Petržalka','PE',3,529460,105),(846791,'Trnava','TN',4,506745,207),(808156,'Košice-Staré Mesto','KS',5,598186,802);
