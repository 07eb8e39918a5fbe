-- Stats file of the base-client stand-in: the tables and columns that the statistics window selects.
-- Start is in Unix seconds; DataIn/DataOut count plain data, DataInOH/DataOutOH data with overhead.
-- Addresses are dotted text compared as numbers (the IPADDR collation of the stand-in).
CREATE TABLE Apps (Id INTEGER PRIMARY KEY, Path TEXT);
CREATE TABLE Users (Id INTEGER PRIMARY KEY, Name TEXT);
CREATE TABLE Protos (Id INTEGER PRIMARY KEY, NLId INTEGER);
CREATE TABLE Cnns (Id INTEGER PRIMARY KEY, ProtoId INTEGER, LocalIp TEXT COLLATE IPADDR, RemoteIp TEXT COLLATE IPADDR);
CREATE TABLE Transfers (Id INTEGER PRIMARY KEY, Start INTEGER, AppId INTEGER, CnnId INTEGER, UserId INTEGER,
  DataIn INTEGER, DataOut INTEGER, DataInOH INTEGER, DataOutOH INTEGER);
CREATE INDEX TransfersStart ON Transfers (Start);
