CREATE TABLE {TABLE} (
    ZipCode varchar(10) NOT NULL,
    City varchar(60) NULL,
    State varchar(2) NULL,
    PRIMARY KEY (ZipCode)
);
