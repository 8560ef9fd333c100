using System.Drawing;

namespace HIPAAClaimMaster.Classes
{
    /// <summary>
    /// The UB-04 form when facsimile mode is off. The standard UB-04 layout is not in the sources,
    /// so the form is drawn with the UB-04 facsimile layout (UB04FaxForm), in the form colour.
    /// </summary>
    class UB04form : UB04FaxForm
    {
        public UB04form(Graphics gr) : base(gr)
        {
        }

        public UB04form() : base()
        {
        }
    }
}
