-- IR code library (db\IRLib.mdb) read by PublicFunction.addIR through OledbHelper.SearchAResultSQLDB.
-- The Jet stand-in (stubs/OleDb.cs) builds IRLib.mdb from this script when the file is absent.
-- Read by position: tblRemoteDevice 0 ID, 1 name; tblRemoteCode 0 ID, 1 RemoteDeviceID, 2 key name,
-- 3 code (hex text, two digits a byte), 4 code length in bytes.
create table tblRemoteDevice(ID INTEGER PRIMARY KEY, [Name] TEXT);
create table tblRemoteCode(ID INTEGER PRIMARY KEY, RemoteDeviceID INT, KeyName TEXT, Codes TEXT, CodeLength INT);

insert into tblRemoteDevice(ID,[Name]) values(1,'TV');
insert into tblRemoteDevice(ID,[Name]) values(2,'Air conditioner');
insert into tblRemoteDevice(ID,[Name]) values(3,'DVD player');

insert into tblRemoteCode(ID,RemoteDeviceID,KeyName,Codes,CodeLength) values(1,1,'Power','BDC04062162B467E6BCD0FEBF9E8C7FD',16);
insert into tblRemoteCode(ID,RemoteDeviceID,KeyName,Codes,CodeLength) values(2,1,'Volume +','62CE2DF8770A88D0F2C23A843120C5C1371DAD782CFE6A48',24);
insert into tblRemoteCode(ID,RemoteDeviceID,KeyName,Codes,CodeLength) values(3,1,'Volume -','2013FA634BE9E392B6DA455131A0B6FD659E4CB6912470B0',24);
insert into tblRemoteCode(ID,RemoteDeviceID,KeyName,Codes,CodeLength) values(4,1,'Channel +','0697AF708811D882C098D559CA3B550D',16);
insert into tblRemoteCode(ID,RemoteDeviceID,KeyName,Codes,CodeLength) values(5,1,'Channel -','52993B06C2AF57DF7647D1E4D0D52923',16);
insert into tblRemoteCode(ID,RemoteDeviceID,KeyName,Codes,CodeLength) values(6,2,'Power','30112B36B84EF94C20610847AEC53D99B3A6BB01',20);
insert into tblRemoteCode(ID,RemoteDeviceID,KeyName,Codes,CodeLength) values(7,2,'Cool','FF6B1F10585BACDCE23D2A6672FEF24FC33E37E740E12EF1',24);
insert into tblRemoteCode(ID,RemoteDeviceID,KeyName,Codes,CodeLength) values(8,2,'Heat','C9B8E9731A6519E439376C020BBADD2F6675A5C464039497',24);
insert into tblRemoteCode(ID,RemoteDeviceID,KeyName,Codes,CodeLength) values(9,2,'Temperature +','A4CE729728D6BDA49AB6973764F8BDC1',16);
insert into tblRemoteCode(ID,RemoteDeviceID,KeyName,Codes,CodeLength) values(10,2,'Temperature -','9F6994CBC4B6B9DA64FA29895323FF8AD63B8C958C898DD2',24);
insert into tblRemoteCode(ID,RemoteDeviceID,KeyName,Codes,CodeLength) values(11,3,'Power','B97D7EEA7F7764BCFE3639C62B57DA17',16);
insert into tblRemoteCode(ID,RemoteDeviceID,KeyName,Codes,CodeLength) values(12,3,'Play','0B61872C30ECEB902F40B721A3132A46',16);
insert into tblRemoteCode(ID,RemoteDeviceID,KeyName,Codes,CodeLength) values(13,3,'Pause','BB267612A37197B7A7213AB2DE515082C74CDC2133712A96',24);
insert into tblRemoteCode(ID,RemoteDeviceID,KeyName,Codes,CodeLength) values(14,3,'Stop','AC65371A1D5A57A7977CF5382A464373',16);
insert into tblRemoteCode(ID,RemoteDeviceID,KeyName,Codes,CodeLength) values(15,3,'Open/Close','6FD0595645E11FE593D4DFBEFABB5F9E88F3418D',20);
