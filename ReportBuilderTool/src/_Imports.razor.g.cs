namespace ReportBuilderTool
{
    public class _Imports
    {
        protected void Execute()
        {
        }
    }
}
