CREATE TABLE [dbo].[EdiEligRequestHeader](
	[EligRequestId] [int] IDENTITY(1,1) NOT NULL,
	[TradingPartnerId] [varchar](15) NOT NULL,
	[PurposeCode] [varchar](2) NOT NULL,
	[ReceiverName] [varchar](60) NOT NULL,
	[ReceiverId] [varchar](80) NOT NULL,
	[SubscriberName] [varchar](60) NOT NULL,
	[SubscriberFirstName] [varchar](35) NULL,
	[SubscriberId] [varchar](80) NOT NULL,
	[SubscriberBirthDate] [date] NULL,
	[SubscriberSex] [char](1) NULL,
 CONSTRAINT [PK_EdiEligRequestHeader] PRIMARY KEY CLUSTERED 
(
	[EligRequestId] ASC
)
) ON [PRIMARY]
GO
