CREATE TABLE [dbo].[EdiClaimDetail](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[ClaimID] [int] NOT NULL,
	[LineNumber] [int] NOT NULL,
	[ServiceDateFrom] [date] NOT NULL,
	[ServiceDateTo] [date] NULL,
	[ProcedureQual] [varchar](2) NOT NULL,
	[ProcedureCode] [varchar](48) NOT NULL,
	[Modifier1] [varchar](2) NULL,
	[Amount] [decimal](10, 2) NOT NULL,
	[Unit] [varchar](2) NULL,
	[Quantity] [decimal](15, 3) NULL,
 CONSTRAINT [PK_EdiClaimDetail] PRIMARY KEY CLUSTERED 
(
	[ID] ASC
)
) ON [PRIMARY]
GO
