CREATE TABLE [dbo].[EdiClaimStatusSourceDetail](
	[Id] [int] IDENTITY(1,1) NOT NULL,
	[ClaimId] [int] NOT NULL,
	[LineItemControlNo] [varchar](50) NULL,
	[ProcedureIdqual] [varchar](2) NOT NULL,
	[ProcedureId] [varchar](48) NOT NULL,
	[LineCharge] [decimal](10, 2) NOT NULL,
	[QuantityOfUnits] [decimal](15, 3) NULL,
	[ServiceDateFrom] [date] NULL,
	[ServiceDateTo] [date] NULL,
 CONSTRAINT [PK_EdiClaimStatusSourceDetail] PRIMARY KEY CLUSTERED 
(
	[Id] ASC
)
) ON [PRIMARY]
GO
