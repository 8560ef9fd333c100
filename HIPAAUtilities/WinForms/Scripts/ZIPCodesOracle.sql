CREATE TABLE {TABLE} (
    ZipCode varchar2(10) NOT NULL,
    City varchar2(60),
    State varchar2(2),
    CONSTRAINT PK_{TABLE} PRIMARY KEY (ZipCode)
);
