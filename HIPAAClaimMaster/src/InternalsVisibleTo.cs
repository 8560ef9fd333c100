// The engine's internal classes (Import837, Create277CA, Handler277CA ...) are tested directly.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("HIPAAClaimMaster.Tests")]
