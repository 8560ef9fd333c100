/*
 * Contract for an entry tab: it exposes its TabPage, reports errors, and saves or loads its state
 * through a DynamicArray.
 */
using DynamicArrayNamespace;
using System.Windows.Forms;

namespace HIPAAEntryUtils
{
    public interface ICntrlEntryTab
    {
        TabPage Tab { get; }

        bool FindErrors();

        void SaveControl(DynamicArray item);

        void LoadControl(DynamicArray item);
    }
}
