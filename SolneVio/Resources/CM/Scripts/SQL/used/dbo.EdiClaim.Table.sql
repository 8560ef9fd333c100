CREATE TABLE [dbo].[EdiClaim](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[TradingPartnerId] [varchar](15) NOT NULL,
	[TransactionType] [varchar](2) NOT NULL,
	[PatientControlNo] [varchar](38) NOT NULL,
	[BillProvNpi] [varchar](10) NULL,
	[PatientLast] [varchar](60) NOT NULL,
	[PatientFirst] [varchar](35) NULL,
	[PatientDob] [date] NULL,
	[PatientSex] [char](1) NULL,
	[ClaimAmount] [decimal](10, 2) NOT NULL,
	[PlaceOfService] [varchar](2) NULL,
 CONSTRAINT [PK_EdiClaim] PRIMARY KEY CLUSTERED 
(
	[ID] ASC
)
) ON [PRIMARY]
GO
