namespace HIPAAClaimEntry
{
    partial class CntrlProfessionalLines
    {
    }
}
