namespace HIPAAUtilities.Database
{
    /// <summary>
    /// A page control that offers stored entities (patients, payers, providers) for autocomplete.
    /// </summary>
    public partial interface IAutocompleteCtrl
    {
        /// <summary>Connects the control to the stored entities of the database.</summary>
        void SetEntities(DatabaseUtil db, bool useAutoIDs, bool useAutoNames);

        /// <summary>Stores what is still unsaved before the main form closes.</summary>
        void ActionsBeforeCloseMainForm();
    }
}
