-- Database of the program (db\EibDB.mdb). The Jet stand-in (stubs/OleDb.cs) builds EibDB.mdb from
-- this script when the file is absent. Column order matters where the code reads "select *" by position.

-- Devices. Columns by position: 0 Index, 1 Address, 2 DeviceType, 3 Remark, 4 Model,
-- 5 RequestAddress, 6 ResponseAddress, 7 PersonIndex (DALI gateway), 8 Mode.
create table DeviceList([Index] INTEGER PRIMARY KEY AUTOINCREMENT, Address TEXT, DeviceType INT, Remark TEXT, Model TEXT,
    RequestAddress TEXT, ResponseAddress TEXT, PersonIndex TEXT, [Mode] INT);

-- Device types. StartAddress is the download start address as hex text.
create table DeviceType(ID INT PRIMARY KEY, [Name] TEXT, StartAddress TEXT);
create table DeviceType2(ID INT PRIMARY KEY, [Name] TEXT, StartAddress TEXT);
create table DeviceType3(ID INT PRIMARY KEY, [Name] TEXT, StartAddress TEXT);

create table ImageShowMode(ID INT PRIMARY KEY, [Name] TEXT);
create table WorkMode(ID INT PRIMARY KEY, [Name] TEXT);
create table ButtonList(ID INT PRIMARY KEY, [Name] TEXT);

-- Picture slots of the panels; ImagePic holds the picture as Base64 text.
create table ImagePosition([Index] INTEGER PRIMARY KEY AUTOINCREMENT, ShowMode INT, WorkMode INT, ImageIndex INT,
    ImageName TEXT, Width INT, Height INT, ImagePic TEXT);
create table ImagePositionForMPT([Index] INTEGER PRIMARY KEY AUTOINCREMENT, ShowMode INT, WorkMode INT, ImageIndex INT,
    ImageName TEXT, Width INT, Height INT, ImagePic TEXT, ImagePic2 TEXT, ImagePic3 TEXT, Width2 INT, Height2 INT);

-- MPTLC pictures (ImagePic as image file bytes). ImageForMPTLC by position: 0 ID, 1 ImageName,
-- 2 ImagePosition, 3 ButtonID, 4 Width, 5 Height, 6 ImagePic, 7 ImageIndex, 8 WorkMode, 9 Type.
create table ImageForMPTLC(ID INTEGER PRIMARY KEY AUTOINCREMENT, ImageName TEXT, ImagePosition INT, ButtonID INT,
    Width INT, Height INT, ImagePic BLOB, ImageIndex INT, WorkMode INT, Type INT);
create table ImageListForMPTLC(ID INTEGER PRIMARY KEY AUTOINCREMENT, DeviceIndex INT, DIndex INT, Type INT, WorkMode INT,
    ShowMode INT, ButtonID INT, ImageIndex INT, ImagePosition INT, ImageName TEXT, Width INT, Height INT, ImagePic BLOB);

-- Picture packages: BagLink (0 ID) names a package, BagFileList holds its pictures under [Index] = BagLink.ID.
create table BagLink(ID INTEGER PRIMARY KEY AUTOINCREMENT, Address TEXT, BagType INT);
create table BagFileList([Index] INT, [Mode] INT, ButtonMode INT, ButtonID INT, ImageIndex INT, ImagePic TEXT, Remark TEXT,
    Width INT, Height INT, ButtonModeStr TEXT, ButtonIDStr TEXT, DeviceType INT);

-- Serial numbers written to devices.
create table MACList(MAC TEXT, [Hex] TEXT, Address TEXT, [Time] TEXT, Remark TEXT, Model TEXT);

-- KNX USB interfaces found in the Falcon driver folder.
create table KnxUSBDevList(DevID INT, DevName TEXT, DevVID TEXT, DevPID TEXT, DevDES TEXT);

-- IR codes learned for a device of type 1 or 4 (FrmIRLearner); KeyID is tblRemoteCode.ID of db\IRLib.mdb.
create table IRCodeList(DeviceIndex INT, KeyID INT, Codes TEXT, IRLength INT);


insert into DeviceType(ID,[Name],StartAddress) values(0,'Panel 0','5000');
insert into DeviceType(ID,[Name],StartAddress) values(1,'IR learner','5000');
insert into DeviceType(ID,[Name],StartAddress) values(2,'DALI gateway','5000');
insert into DeviceType(ID,[Name],StartAddress) values(3,'Panel 3','5000');
insert into DeviceType(ID,[Name],StartAddress) values(4,'IR learner 4','5000');
insert into DeviceType(ID,[Name],StartAddress) values(5,'MPT panel','5000');
insert into DeviceType(ID,[Name],StartAddress) values(6,'MPTLC','5000');
insert into DeviceType(ID,[Name],StartAddress) values(7,'Panel 7','5000');
insert into DeviceType(ID,[Name],StartAddress) values(8,'DLP04','5000');
insert into DeviceType(ID,[Name],StartAddress) values(9,'DALI gateway 9','5000');
insert into DeviceType(ID,[Name],StartAddress) values(10,'Panel 10','5000');
insert into DeviceType(ID,[Name],StartAddress) values(11,'DLP08.1','5000');
insert into DeviceType2 select * from DeviceType;
insert into DeviceType3 select * from DeviceType;

insert into ImageShowMode(ID,[Name]) values(0,'Back');
insert into ImageShowMode(ID,[Name]) values(1,'Dimming');
insert into ImageShowMode(ID,[Name]) values(2,'Show mode 2');
insert into ImageShowMode(ID,[Name]) values(3,'Show mode 3');
insert into ImageShowMode(ID,[Name]) values(4,'Show mode 4');
insert into ImageShowMode(ID,[Name]) values(5,'Show mode 5');
insert into ImageShowMode(ID,[Name]) values(6,'Show mode 6');
insert into ImageShowMode(ID,[Name]) values(7,'Show mode 7');
insert into ImageShowMode(ID,[Name]) values(8,'Show mode 8');
insert into ImageShowMode(ID,[Name]) values(9,'Show mode 9');
insert into ImageShowMode(ID,[Name]) values(10,'Show mode 10');
insert into ImageShowMode(ID,[Name]) values(11,'Show mode 11');
insert into ImageShowMode(ID,[Name]) values(12,'Show mode 12');
insert into ImageShowMode(ID,[Name]) values(13,'Show mode 13');
insert into ImageShowMode(ID,[Name]) values(14,'Show mode 14');
insert into ImageShowMode(ID,[Name]) values(15,'Show mode 15');
insert into ImageShowMode(ID,[Name]) values(16,'Show mode 16');
insert into ImageShowMode(ID,[Name]) values(17,'Show mode 17');
insert into ImageShowMode(ID,[Name]) values(18,'Show mode 18');
insert into ImageShowMode(ID,[Name]) values(19,'Show mode 19');
insert into ImageShowMode(ID,[Name]) values(20,'RGB');
insert into ImageShowMode(ID,[Name]) values(21,'Show mode 21');
insert into ImageShowMode(ID,[Name]) values(22,'Show mode 22');
insert into ImageShowMode(ID,[Name]) values(23,'Show mode 23');
insert into ImageShowMode(ID,[Name]) values(24,'Show mode 24');
insert into ImageShowMode(ID,[Name]) values(25,'Show mode 25');
insert into ImageShowMode(ID,[Name]) values(26,'Show mode 26');
insert into ImageShowMode(ID,[Name]) values(27,'Show mode 27');
insert into ImageShowMode(ID,[Name]) values(28,'Show mode 28');
insert into ImageShowMode(ID,[Name]) values(29,'Show mode 29');
insert into ImageShowMode(ID,[Name]) values(30,'Show mode 30');
insert into ImageShowMode(ID,[Name]) values(31,'Show mode 31');
insert into ImageShowMode(ID,[Name]) values(32,'Show mode 32');
insert into ImageShowMode(ID,[Name]) values(33,'Show mode 33');
insert into ImageShowMode(ID,[Name]) values(34,'Show mode 34');
insert into ImageShowMode(ID,[Name]) values(35,'Show mode 35');
insert into ImageShowMode(ID,[Name]) values(36,'Show mode 36');

insert into WorkMode(ID,[Name]) values(1,'Work mode 1');
insert into WorkMode(ID,[Name]) values(2,'Work mode 2');
insert into WorkMode(ID,[Name]) values(3,'Work mode 3');
insert into WorkMode(ID,[Name]) values(4,'Work mode 4');
insert into WorkMode(ID,[Name]) values(5,'Work mode 5');
insert into WorkMode(ID,[Name]) values(6,'Work mode 6');
insert into WorkMode(ID,[Name]) values(7,'Work mode 7');
insert into WorkMode(ID,[Name]) values(8,'Work mode 8');
insert into WorkMode(ID,[Name]) values(9,'Work mode 9');
insert into WorkMode(ID,[Name]) values(10,'Work mode 10');
insert into WorkMode(ID,[Name]) values(11,'Work mode 11');
insert into WorkMode(ID,[Name]) values(12,'Work mode 12');
insert into WorkMode(ID,[Name]) values(13,'Work mode 13');
insert into WorkMode(ID,[Name]) values(14,'Work mode 14');
insert into WorkMode(ID,[Name]) values(34,'Work mode 34');
insert into WorkMode(ID,[Name]) values(35,'Work mode 35');
insert into WorkMode(ID,[Name]) values(36,'Work mode 36');
insert into WorkMode(ID,[Name]) values(37,'Work mode 37');
insert into WorkMode(ID,[Name]) values(38,'Work mode 38');
insert into WorkMode(ID,[Name]) values(39,'Work mode 39');
insert into WorkMode(ID,[Name]) values(40,'Work mode 40');

insert into ButtonList(ID,[Name]) values(0,'Button 1');
insert into ButtonList(ID,[Name]) values(1,'Button 2');
insert into ButtonList(ID,[Name]) values(2,'Button 3');
insert into ButtonList(ID,[Name]) values(3,'Button 4');
insert into ButtonList(ID,[Name]) values(4,'Button 5');
insert into ButtonList(ID,[Name]) values(5,'Button 6');
insert into ButtonList(ID,[Name]) values(6,'Button 7');
insert into ButtonList(ID,[Name]) values(7,'Button 8');

-- MPTLC templates. Type 0: the buttons of each work mode 1-14 (ButtonID, Width*Height, ImagePosition
-- as the base of the button's picture positions). Type 1: the pictures of a button in each work mode
-- (ImageName, ImageIndex, ImagePosition added to the button's), each a blank 48*48 PNG.
insert into ImageForMPTLC(ImageName,ImagePosition,ButtonID,Width,Height,ImageIndex,WorkMode,Type) select 'Button 1',0,0,48,48,0,ID,0 from WorkMode where ID<=14 order by ID;
insert into ImageForMPTLC(ImageName,ImagePosition,ButtonID,Width,Height,ImageIndex,WorkMode,Type) select 'Button 2',100,1,48,48,0,ID,0 from WorkMode where ID<=14 order by ID;
insert into ImageForMPTLC(ImageName,ImagePosition,ButtonID,Width,Height,ImagePic,ImageIndex,WorkMode,Type) select 'Picture 1',1,0,48,48,X'89504e470d0a1a0a0000000d49484452000000300000003001000000007f79c42a000000104944415418d363f80f060ca3147528004f541ef0cf139a180000000049454e44ae426082',1,ID,1 from WorkMode where ID<=14 order by ID;
insert into ImageForMPTLC(ImageName,ImagePosition,ButtonID,Width,Height,ImagePic,ImageIndex,WorkMode,Type) select 'Picture 2',2,0,48,48,X'89504e470d0a1a0a0000000d49484452000000300000003001000000007f79c42a000000104944415418d363f80f060ca3147528004f541ef0cf139a180000000049454e44ae426082',2,ID,1 from WorkMode where ID<=14 order by ID;
