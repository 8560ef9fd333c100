// Namespaces the sources import but no code of the suite fills (the files use nothing from them);
// declared here so that their using lines stand.
namespace CALMEZO.Core.Application { }
namespace CALMEZO.UI.WinForms { }
namespace CALMEZOLib { }
namespace CALMEZOOutClasses { }
namespace HIPAAClaimEntry.ClaimEntryInterfaces { }
namespace HIPAAClaimMaster.DatabaseLayer { }
namespace HIPAAClaimMaster.Claims.EDI_Exchange { }
namespace HIPAAClaimMasterBase.Classes { }
namespace HIPAAClaimMasterBase.Models { }
namespace HIPAACustomControls { }
namespace HIPAAMessageControl { }
namespace HIPAAStrings { }
namespace HIPAAUtilities.CodeSets { }
namespace HIPAAUtilities.Data { }
namespace HIPAAUtilities.Database.BulkUploadResource { }
namespace HIPAAUtilities.General { }
namespace HIPAAsuiteSettings { }
namespace HIPAAsuiteSettingsManager.Controls { }
namespace HIPAAsuiteTroubleshooter { }
namespace ReportsAndForms { }
namespace SysVersionUtilities { }
// Namespaces the forms import (FrmCodeLookup, FrmSQLSetup.DetailFields) that hold nothing they use.
namespace Utilities { }
namespace HIPAABase.Brushes { }
namespace HIPAABase.Classes { }
namespace HIPAAUtilities.Configuration { }
