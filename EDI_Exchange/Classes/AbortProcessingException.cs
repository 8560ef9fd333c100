using System;

namespace HIPAAClaimMasterBase.EdiService.Interfaces
{
    /// <summary>Thrown when the user cancels a run.</summary>
    public class AbortProcessingException : Exception
    {
    }
}
