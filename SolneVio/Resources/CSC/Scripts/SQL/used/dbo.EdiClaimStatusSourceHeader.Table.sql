CREATE TABLE [dbo].[EdiClaimStatusSourceHeader](
	[Id] [int] IDENTITY(1,1) NOT NULL,
	[ProviderName] [varchar](60) NOT NULL,
	[ProviderId] [varchar](80) NOT NULL,
	[SubscriberName] [varchar](60) NOT NULL,
	[SubscriberFirstName] [varchar](35) NULL,
	[SubscriberId] [varchar](80) NOT NULL,
	[SubscriberBirthDate] [date] NULL,
	[SubscriberSex] [char](1) NULL,
	[PatientControlNo] [varchar](50) NOT NULL,
	[ClaimCharges] [decimal](10, 2) NULL,
	[ServiceDateFrom] [date] NOT NULL,
	[ServiceDateTo] [date] NULL,
 CONSTRAINT [PK_EdiClaimStatusSourceHeader] PRIMARY KEY CLUSTERED 
(
	[Id] ASC
)
) ON [PRIMARY]
GO
