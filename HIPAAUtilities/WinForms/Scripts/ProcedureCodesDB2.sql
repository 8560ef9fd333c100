CREATE TABLE {TABLE} (
    CODE varchar(20) NOT NULL,
    DESCRIPTION varchar(1000),
    SHORT_DESC varchar(100),
    TYPE varchar(10) NOT NULL,
    PRIMARY KEY (CODE, TYPE)
);
