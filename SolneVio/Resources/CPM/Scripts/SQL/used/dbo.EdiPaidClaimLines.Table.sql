CREATE TABLE [dbo].[EdiPaidClaimLines](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[ClaimId] [int] NOT NULL,
	[ProcedureCodeQual] [varchar](2) NOT NULL,
	[ProcedureCode] [varchar](48) NOT NULL,
	[ChargedAmount] [decimal](12, 2) NOT NULL,
	[PaidAmount] [decimal](12, 2) NOT NULL,
	[UnitsPaid] [decimal](15, 3) NULL,
	[ServicePeriodStart] [date] NULL,
 CONSTRAINT [PK_EdiPaidClaimLines] PRIMARY KEY CLUSTERED 
(
	[ID] ASC
)
) ON [PRIMARY]
GO
