CREATE TABLE [dbo].[EdiPaidClaims](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[PaymentID] [int] NOT NULL,
	[ClaimId] [varchar](38) NOT NULL,
	[ClaimStatus] [varchar](2) NOT NULL,
	[ClaimAmount] [decimal](12, 2) NOT NULL,
	[ClaimPaid] [decimal](12, 2) NOT NULL,
	[PatientResponsibility] [decimal](12, 2) NULL,
	[PayersClaimId] [varchar](50) NULL,
 CONSTRAINT [PK_EdiPaidClaims] PRIMARY KEY CLUSTERED 
(
	[ID] ASC
)
) ON [PRIMARY]
GO
