// Namespaces the forms import (FrmCodeLookup, FrmSQLSetup.4) that hold nothing they use.
namespace Utilities { }
namespace HIPAABase.Brushes { }
namespace HIPAABase.Classes { }
namespace HIPAAUtilities.Configuration { }
