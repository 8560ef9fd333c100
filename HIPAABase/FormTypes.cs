namespace HIPAABase
{
    /// <summary>What a print preview shows; it picks the preview's help topic.</summary>
    public enum FormTypes
    {
        Claim,
        BlankForm,
        DocInfo
    }
}
