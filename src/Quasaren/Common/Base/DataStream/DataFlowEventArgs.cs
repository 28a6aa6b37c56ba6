namespace Quasaren.Common.Base.DataStream
{
    public class DataFlowEventArgs
    {
        protected DataFrame df;

        public DataFlowEventArgs(DataFrame df)
        {
            this.df = df;
        }

        public DataFrame Data
        {
            get { return this.df; }
        }
    }
}
