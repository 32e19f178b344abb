namespace CompLib
{
    public class CommonDefine
    {
        public enum ErrCode
        {
            /// <summary>The code every manager returns when an id or position is not found.</summary>
            notFound = 3,
        }

        public enum TabKind
        {
            /// <summary>
            /// The book kind whose two amount columns run the other way round to the other books'
            /// (payables, 4: 仕入 / 支払; AccountTitleMgr maps its sides the other way too).
            /// TransactionDataMgr keeps a transfer's amount on the same side only when exactly one
            /// of the two books is of this kind.
            /// </summary>
            cash = 4,
        }
    }
}
