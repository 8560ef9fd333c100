/*
 * Abstract base for output variants. It holds the output folder, source file name and stop flag,
 * and defines the Initialize, Print, Finish sequence that subclasses implement, with Stop setting
 * the flag.
 */
using DynamicArrayNamespace;

namespace HIPAAClaimMaster.Classes
{
    public abstract class PrintVariantExcel834
    {
        protected DynamicArray _memberItem;
        protected string _outputDir;
        protected string _shortFileName;
        protected bool StopFlag;

        public string ShortFileName { set { _shortFileName = value; } }

        public abstract bool Initialize();
        public abstract bool Print(DynamicArray memberItem, string imageFileName, int num, string transactionType);

        public virtual void Stop()
        {
            StopFlag = true;
        }

        public abstract void Finish();
    }
}
