namespace HIPAAClaimEntry.Classes
{
    /// <summary>Represents the control with ability to control data of the claim.</summary>
    internal interface IClaimControl
    {
        /// <summary>Clears control's data.</summary>
        void ClearControl();

        /// <summary>
        /// Returns whether the control allows the form to close.
        /// </summary>
        bool CanCloseControl();

        /// <summary>Sets or updates control's data.</summary>
        void FillControl();


        /// <summary>
        /// Applies changes for the claim version.
        /// </summary>
        void SetVersionChanges();
    }
}
