namespace HIPAAClaimEntry.Classes
{
    /// <summary>
    /// Allows to control moving between many controls.
    /// </summary>
    internal interface IMovableControl
    {
        /// <summary>
        /// User wants to move forward.
        /// </summary>
        /// <returns>User is allowed to move control forward.</returns>
        bool MoveNext();

        /// <summary>
        /// User wants to move backward.
        /// </summary>
        /// <returns>User is allowed to move control backward.</returns>
        bool MoveBack();

        /// <summary>
        /// Moves to the last step of control.
        /// </summary>
        void MoveLast();
    }
}
