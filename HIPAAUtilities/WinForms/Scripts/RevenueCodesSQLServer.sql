CREATE TABLE [{TABLE}] (
    [CODE] varchar(20) NOT NULL,
    [DESCRIPTION] varchar(1000) NULL,
    [SHORT_DESC] varchar(100) NULL,
    [TYPE] varchar(10) NOT NULL,
    CONSTRAINT [PK_{TABLE}] PRIMARY KEY ([CODE], [TYPE])
)
