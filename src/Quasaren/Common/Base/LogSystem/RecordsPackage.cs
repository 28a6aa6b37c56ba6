/*
 * A serializable result holding a log category, a total record count, a DataTable of rows and a
 * permission flag. The constructor stores all four unchanged, and the table is kept by reference.
 */
using Quasaren.Vss.Enums;
using System;
using System.Data;

namespace Quasaren.Common.Base.LogSystem
{
    [Serializable]
    public class RecordsPackage
    {
        public RecordsPackage(LogCategory logCategory, int count, DataTable dt, bool hasPermission)
        {
            LogCategory = logCategory;
            AllRecordCount = count;
            DT = dt;
            HasPermission = hasPermission;
        }
        public LogCategory LogCategory { get; set; }
        public int AllRecordCount { get; set; }
        public DataTable DT { get; set; }
        public bool HasPermission { get; set; }
    }
}
