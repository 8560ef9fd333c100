CREATE TABLE [dbo].[EdiClaimPayment](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[TradingPartnerId] [varchar](15) NOT NULL,
	[CheckNumber] [varchar](50) NOT NULL,
	[PaymentAmount] [decimal](12, 2) NOT NULL,
	[PaymentMethod] [varchar](3) NOT NULL,
	[EffectiveDate] [date] NULL,
	[PayerName] [varchar](60) NOT NULL,
	[PayeeName] [varchar](60) NOT NULL,
 CONSTRAINT [PK_EdiClaimPayment] PRIMARY KEY CLUSTERED 
(
	[ID] ASC
)
) ON [PRIMARY]
GO
