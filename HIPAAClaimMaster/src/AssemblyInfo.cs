using System.Reflection;
using System.Runtime.CompilerServices;
using System.Resources;

[assembly: AssemblyTitle("HIPAAEDIXClaimMaster")]
[assembly: AssemblyDescription("Create Healthcare Claims for EDI")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Example Software Inc")]
[assembly: AssemblyProduct("HIPAA Claim Master")]
[assembly: AssemblyCopyright("Copyright 2009 Example Software Inc.  All rights reserved.")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")] //Language

[assembly: AssemblyVersion("5.1.21.1701")] //Version

[assembly: CompilationRelaxations(CompilationRelaxations.NoStringInterning)]
[assembly: NeutralResourcesLanguageAttribute("en-US")]
