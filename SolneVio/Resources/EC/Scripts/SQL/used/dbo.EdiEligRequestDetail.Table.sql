CREATE TABLE [dbo].[EdiEligRequestDetail](
	[EligibilityDetailId] [int] IDENTITY(1,1) NOT NULL,
	[EligibilityId] [int] NOT NULL,
	[ServiceTypeCode] [varchar](2) NULL,
	[ProcedureIdqual] [varchar](2) NULL,
	[ProcedureId] [varchar](48) NULL,
	[EligibilityDateQual] [varchar](3) NULL,
	[EligibilityDateFrom] [date] NULL,
	[EligibilityDateTo] [date] NULL,
 CONSTRAINT [PK_EdiEligRequestDetail] PRIMARY KEY CLUSTERED 
(
	[EligibilityDetailId] ASC
)
) ON [PRIMARY]
GO
