CREATE TABLE {TABLE} (
    ZipCode varchar(10) NOT NULL,
    City varchar(60),
    State varchar(2),
    PRIMARY KEY (ZipCode)
);
