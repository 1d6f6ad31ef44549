-- Datenbank herbar_digital: die Tabellen, die Analysieren.cs liest und schreibt.
CREATE DATABASE herbar_digital;
USE herbar_digital;

CREATE TABLE wortanalysieren (
    Nummer INT AUTO_INCREMENT PRIMARY KEY,
    Bildquelle VARCHAR(255),
    Wort VARCHAR(255),
    ObenLinks POINT,
    UntenRechts POINT,
    Wortart VARCHAR(50),
    Etikett BOOLEAN NOT NULL DEFAULT FALSE,
    Ueberschrift BOOLEAN NOT NULL DEFAULT FALSE,
    Kein_Wort_falschgelesen BOOLEAN NOT NULL DEFAULT FALSE,
    Datum_Nummer BOOLEAN NOT NULL DEFAULT FALSE,
    Abkuerzung BOOLEAN NOT NULL DEFAULT FALSE,
    Land BOOLEAN NOT NULL DEFAULT FALSE,
    Pflanze BOOLEAN NOT NULL DEFAULT FALSE,
    Barcode BOOLEAN NOT NULL DEFAULT FALSE,
    Ueberpruefen BOOLEAN NOT NULL DEFAULT FALSE
);

CREATE TABLE land (Name VARCHAR(255));
CREATE TABLE pflanzen (PflanzenName VARCHAR(255));
CREATE TABLE abkuerzungen (AbkuerzungName VARCHAR(255));
