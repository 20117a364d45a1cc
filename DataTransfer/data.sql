create table ScaleInfo (Id INTEGER PRIMARY KEY AUTOINCREMENT, IsSystem SMALLINT default 0, ScaleName TEXT, ScaleUnit INT default 0, ScalePoint INT default 0, IsOver SMALLINT default 0, RefractiveIndexL BIGINT default 0, RefractiveIndexR BIGINT default 0, ScaleL BIGINT default 0, ScaleR BIGINT default 0, IsTC SMALLINT default 0, Display SMALLINT default 1, sort BIGINT default 1, ver INT default 1);
create table ScaleUserData (Id INTEGER PRIMARY KEY AUTOINCREMENT, ScaleId BIGINT, RefractiveIndex DOUBLE, Scale DOUBLE);
create table RefractiveTable (Id INTEGER PRIMARY KEY AUTOINCREMENT, ScaleId BIGINT, RefractiveIndex BIGINT default 0, Scale INT);
create table ScaleTemperatureLookUpTable (Id INTEGER PRIMARY KEY AUTOINCREMENT, ScaleId BIGINT, TemperatureLookUp BIGINT);
create table ScaleTemperatureTable (Id INTEGER PRIMARY KEY AUTOINCREMENT, ScaleId BIGINT, Temperature BIGINT);
create table ScaleCategory (Id INTEGER PRIMARY KEY AUTOINCREMENT, CategoryName TEXT, ItemIds TEXT);
create table DeviceData (Id INTEGER PRIMARY KEY AUTOINCREMENT, DeviceID TEXT, RecordName TEXT, Temperature DOUBLE, RefractiveIndex DOUBLE, LogTime TEXT);
create table sys_Parameter (Id INTEGER PRIMARY KEY AUTOINCREMENT, dataname TEXT, datavalue TEXT);
