-- The codebook database (Codebook.sdf): cadastral areas, municipalities, districts and regions,
-- the allowed area deviations and the VGI drawing rules that the check reads.
CREATE TABLE rekr (ckr int NOT NULL PRIMARY KEY, nkr nvarchar(40) COLLATE NOCASE);
CREATE TABLE reok (okres int NOT NULL PRIMARY KEY, nazov nvarchar(40) COLLATE NOCASE, ckr int);
CREATE TABLE reob (obec int NOT NULL PRIMARY KEY, nazov nvarchar(60) COLLATE NOCASE, okres int);
CREATE TABLE reku (cisku int NOT NULL PRIMARY KEY, nazov nvarchar(40) COLLATE NOCASE, sku nvarchar(3) COLLATE NOCASE, pcr int, cisob int, okres int);
CREATE TABLE vymOdch (mapaKod tinyint, mierka int, a numeric(6,2), b numeric(6,2));
CREATE TABLE vgiFiles (subor nvarchar(2) COLLATE NOCASE NOT NULL PRIMARY KEY, vrstvy nvarchar(250) COLLATE NOCASE);
CREATE TABLE vgiLayers (vrstva nvarchar(10) COLLATE NOCASE NOT NULL PRIMARY KEY, typ nvarchar(10) COLLATE NOCASE, znacky nvarchar(1) COLLATE NOCASE, kluc nvarchar(100) COLLATE NOCASE, parcis nvarchar(10) COLLATE NOCASE, atributy nvarchar(100) COLLATE NOCASE);
CREATE TABLE vgiSymboly (drp tinyint, pkk nvarchar(100) COLLATE NOCASE, sym nvarchar(100) COLLATE NOCASE);
CREATE TABLE kntrStavbaPkk (drs nvarchar(4) COLLATE NOCASE NOT NULL PRIMARY KEY, pkk nvarchar(100) COLLATE NOCASE);
INSERT INTO rekr VALUES (1,'Bratislavský'),(2,'Trnavský'),(8,'Košický');
INSERT INTO reok VALUES (101,'Bratislava I',1),(102,'Bratislava II',1),(105,'Bratislava V',1),(207,'Trnava',2),(802,'Košice I',8);
INSERT INTO reob VALUES (582000,'Bratislava - mestská časť Staré Mesto',101),(529320,'Bratislava - mestská časť Ružinov',102),(529460,'Bratislava - mestská časť Petržalka',105),(506745,'Trnava',207),(598186,'Košice - mestská časť Staré Mesto',802);
INSERT INTO reku VALUES (800001,'Staré Mesto','SM',1,582000,101),(804959,'Nivy','NI',2,529320,102),(805556,'Petržalka','PE',3,529460,105),(846791,'Trnava','TN',4,506745,207),(808156,'Košice-Staré Mesto','KS',5,598186,802);
INSERT INTO vymOdch VALUES (1,500,0.3,0),(1,1000,0.4,0),(1,2000,0.6,0),(2,1000,0.6,0),(2,2000,1.0,0),(2,2880,1.2,0);
INSERT INTO vgiFiles VALUES ('KN','KLADPAR,ZAPPAR,ZNACKY,POPIS,ZAPSTAV'),('UO','UOPAR,UOHRAN,POPIS');
INSERT INTO vgiLayers VALUES ('KLADPAR','OBJ','1','','PARCIS','PARCIS'),('ZAPPAR','OBJ','1','','PARCIS','PARCIS'),('UOPAR','OBJ','0','','PARCIS','PARCIS'),('ZNACKY','ZNACKA','0','','',''),('POPIS','TEXT','0','','',''),('ZAPSTAV','LIN','0','','',''),('UOHRAN','LIN','0','','','');
INSERT INTO vgiSymboly VALUES (2,';1;2;',';9;'),(5,';5;',';11;'),(7,';7;',';13;'),(10,';10;',';16;'),(11,';11;12;',';17;'),(13,';15;16;18;',';2;3;'),(14,';17;20;22;25;29;37;',';4;5;6;7;');
INSERT INTO kntrStavbaPkk VALUES ('10',',15,18,'),('11',',15,18,'),('15',',15,16,'),('16',',15,');
