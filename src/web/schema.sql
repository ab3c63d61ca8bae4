CREATE TABLE SecUser (SecUserId smallint PRIMARY KEY, SecUserDescripcion varchar(40) NOT NULL);
CREATE TABLE PCCorredor (PCCorredorId decimal(10) PRIMARY KEY, CorredorNombreCompleto varchar(100));
CREATE TABLE SecUserCorredor (PCCorredorId decimal(10) NOT NULL, SecUserId smallint NOT NULL, PRIMARY KEY (PCCorredorId, SecUserId));
