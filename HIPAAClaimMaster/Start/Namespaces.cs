// Namespaces the forms import (FrmCodeLookup, FrmSQLSetup.DetailFields) that hold nothing they use.
namespace Utilities { }
namespace HIPAABase.Brushes { }
namespace HIPAABase.Classes { }
namespace HIPAAUtilities.Configuration { }
