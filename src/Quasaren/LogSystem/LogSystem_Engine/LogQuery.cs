/*
 * Holds one query string with its Firebird parameters and a date that defaults to
 * DateTime.MinValue.
 */
using System;
using FirebirdSql.Data.FirebirdClient;

namespace Quasaren.LogSystem.LogSystem_Engine
{
    internal class LogQuery
    {
        public string Query;
        public FbParameter[] Parameters;
        public DateTime DbDate = DateTime.MinValue;
    }
}
