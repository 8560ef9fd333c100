using System.Runtime.CompilerServices;

// The tests create the internal page controls and stored-entity classes directly.
[assembly: InternalsVisibleTo("HIPAAClaimEntry.Tests")]
