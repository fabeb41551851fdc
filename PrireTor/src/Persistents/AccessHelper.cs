/*
 * A thin static wrapper over OleDb for the Jet database, sharing one connection string across
 * every call. Most methods open a fresh connection per call, bind positional parameters through
 * ParameterCommand and close the connection before returning. The transaction overloads run on the
 * transaction's own connection instead, and ExecuteReader hands its connection to the returned
 * reader. List and scalar results are converted by the IDbCommand extensions in DataExtensions,
 * and Insert reads the new identity back on the same connection.
 */
using System;
using System.Data.OleDb;
using System.Data;
using System.IO;

namespace PrireTor.Persistents
{
    public class AccessHelper
    {

        /// <summary>
        /// Because the field is static, a change affects every later call from anywhere in the
        /// program.
        /// </summary>
        public static string ConnectionString
        {
            get { return _defaultConnectionString; }
            set { _defaultConnectionString = value; }
        }
        private static string _defaultConnectionString;
        public static void ResetConnectionString()
        {
            // Points at db.mdb in the folder "km" plus Context.KmId under the application base
            // directory; e.g. KmId 3 gives BaseDirectory\km3\db.mdb. The path is computed only
            // when this runs, so call it again after KmId changes.
            _defaultConnectionString = string.Format("Provider=Microsoft.Jet.OleDb.4.0;Data Source={0}", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "km" + Context.KmId, "db.mdb"));
        }
        /// <summary>
        /// Runs once before the class is first used, so the initial path reflects Context.KmId at
        /// that moment.
        /// </summary>
        static AccessHelper()
        {
            ResetConnectionString();
        }

        public static int ExecuteNonQuery(string commandText)
        {
            return ExecuteNonQuery(commandText, null);
        }

        /// <summary>
        /// Returns an unopened connection that the caller owns and must dispose.
        /// </summary>
        public static OleDbConnection GetConnection()
        {
            return new OleDbConnection(_defaultConnectionString);
        }
        public static int ExecuteNonQuery(string commandText, params object[] parameters)
        {
            // The using blocks close the connection even when the command throws; parameters are
            // bound only when some are given.
            using (OleDbConnection connection = new OleDbConnection(_defaultConnectionString))
            using (OleDbCommand command = new OleDbCommand(commandText, connection))
            {
                if (parameters != null && parameters.Length > 0) ParameterCommand(command, parameters);
                connection.Open();
                return command.ExecuteNonQuery();
            }
        }
        public static int ExecuteNonQuery(OleDbTransaction transaction, string commandText)
        {
            return ExecuteNonQuery(transaction, commandText, (object[])null);
        }
        public static int ExecuteNonQuery(OleDbTransaction transaction, string commandText, params object[] parameters)
        {
            // The transaction's connection must already be open; the command is enlisted in the
            // transaction, so its work commits or rolls back with it.
            using (OleDbCommand command = new OleDbCommand(commandText, transaction.Connection, transaction))
            {
                if (parameters != null && parameters.Length > 0) ParameterCommand(command, parameters);
                return command.ExecuteNonQuery();
            }
        }
        public static IDataReader ExecuteReader(string commandText)
        {
            return ExecuteReader(commandText, (object[])null);
        }

        public static IDataReader ExecuteReader(string commandText, params object[] parameters)
        {
            // The connection is not disposed here: CommandBehavior.CloseConnection ties it to the
            // reader, so the caller must dispose the reader to close it; when no reader comes
            // back, the connection is disposed here.
            OleDbConnection connection = new OleDbConnection(_defaultConnectionString);
            OleDbCommand command = new OleDbCommand(commandText, connection);
            if (parameters != null && parameters.Length > 0) ParameterCommand(command, parameters);
            try
            {
                connection.Open();
                return command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                connection.Dispose();
                throw;
            }
        }

        public static System.Collections.Generic.List<T> ExecuteSimpleList<T>(string commandText)
        {
            return ExecuteSimpleList<T>(commandText, (object[])null);
        }

        /// <summary>
        /// Reads only the first column of each row and converts it with Convert.ChangeType, so
        /// every value must be convertible to T; an empty result gives an empty list.
        /// </summary>
        public static System.Collections.Generic.List<T> ExecuteSimpleList<T>(string commandText, params object[] parameters)
        {
            using (OleDbConnection connection = new OleDbConnection(_defaultConnectionString))
            using (OleDbCommand command = new OleDbCommand(commandText, connection))
            {
                if (parameters != null && parameters.Length > 0)
                    ParameterCommand(command, parameters);
                connection.Open();
                var list = new System.Collections.Generic.List<T>();
                using (OleDbDataReader reader = command.ExecuteReader())
                {
                    Type desType = typeof(T);
                    while (reader.Read())
                    {
                        list.Add((T)Convert.ChangeType(reader[0], desType));
                    }
                }
                return list;
            }
        }

        public static System.Collections.Generic.List<T> ExecuteList<T>(string commandText)
             where T : new()
        {
            return ExecuteList<T>(commandText, (object[])null);
        }
        public static System.Collections.Generic.List<T> ExecuteList<T>(OleDbTransaction transaction, string commandText)
            where T : new()
        {
            // Mapping to T is done by the ExecuteList extension on the command, over the
            // transaction's open connection.
            using(OleDbCommand command = new OleDbCommand(commandText,transaction.Connection,transaction))
            {
                return command.ExecuteList<T>();
            }
        }
        public static System.Collections.Generic.List<T> ExecuteList<T>(string commandText, params object[] parameters)
            where T : new()
        {
            using (OleDbConnection connection = new OleDbConnection(_defaultConnectionString))
            using (OleDbCommand command = new OleDbCommand(commandText, connection))
            {
                if (parameters != null && parameters.Length > 0) ParameterCommand(command, parameters);
                connection.Open();
                return command.ExecuteList<T>();
            }
        }
        public static T ExecuteScalar<T>(string commandText)
        {
            return ExecuteScalar<T>(commandText, (object[])null);
        }
        /// <summary>
        /// OleDb binds parameters by position, so the array order must match the order of the ?
        /// placeholders in the command text.
        /// </summary>
        public static void ParameterCommand(OleDbCommand command, object[] parameters)
        {
            foreach (var item in parameters)
            {
                // A null item becomes DBNull.Value with no OleDbType set; an OleDbParameter passed
                // in is added as it is and skips the type mapping below.
                OleDbParameter p = new OleDbParameter() { Value = item == null ? DBNull.Value : item };
                if (item is OleDbParameter) p = (OleDbParameter)item;
                // Strings bind as LongVarChar, int as Integer, long and all fractional types as
                // Decimal, DateTime as Date and byte[] as Binary. Any other type keeps the type
                // OleDb infers from the value.
                if (item is string)
                {
                    p.OleDbType = OleDbType.LongVarChar;
                    p.Value = item == null ? string.Empty : item;
                }
                else if (item is int)
                    p.OleDbType = OleDbType.Integer;
                else if (item is long)
                    p.OleDbType = OleDbType.Decimal;
                else if (item is double || item is float || item is decimal)
                    p.OleDbType = OleDbType.Decimal;
                else if (item is DateTime)
                    p.OleDbType = OleDbType.Date;
                else if (item is byte[])
                    p.OleDbType = OleDbType.Binary;
                command.Parameters.Add(p);
            }
        }

        /// <summary>
        /// Returns the raw first cell, which is null when there are no rows and DBNull.Value for a
        /// null cell; the generic overloads map both to default(T).
        /// </summary>
        public static object ExecuteScalar(string commandText, params object[] parameters)
        {
            using (OleDbConnection connection = new OleDbConnection(_defaultConnectionString))
            using (OleDbCommand command = new OleDbCommand(commandText, connection))
            {
                if (parameters != null && parameters.Length > 0) ParameterCommand(command, parameters);
                connection.Open();
                return command.ExecuteScalar();
            }
        }
        public static T ExecuteScalar<T>(OleDbTransaction transaction, string commandText)
        {
            return ExecuteScalar<T>(transaction, commandText, (object[])null);
        }
        public static T ExecuteScalar<T>(OleDbTransaction transaction, string commandText, params object[] parameters)
        {
            using (OleDbCommand command = new OleDbCommand(commandText, transaction.Connection, transaction))
            {
                if (parameters != null && parameters.Length > 0) ParameterCommand(command, parameters);
                return command.ExecuteScalar<T>();
            }
        }
        public static T ExecuteScalar<T>(string commandText, params object[] parameters)
        {
            using (OleDbConnection connection = new OleDbConnection(_defaultConnectionString))
            using (OleDbCommand command = new OleDbCommand(commandText, connection))
            {
                if (parameters != null && parameters.Length > 0) ParameterCommand(command, parameters);
                connection.Open();
                return command.ExecuteScalar<T>();
            }
        }

        public static int Insert(OleDbTransaction tran, string commandText, params object[] parameters)
        {
            using (OleDbCommand command = new OleDbCommand(commandText, tran.Connection, tran))
            {
                if (parameters != null && parameters.Length > 0) ParameterCommand(command, parameters);
                command.ExecuteNonQuery();
                // Parameters are cleared because the identity query has none. Running it on the
                // same connection returns the identity created by the insert just executed, since
                // Jet tracks @@identity per connection.
                command.Parameters.Clear();
                command.CommandText = "select @@identity";
                return command.ExecuteScalar<int>();
            }
        }
        public static int Insert(string commandText, params object[] parameters)
        {
            using (OleDbConnection connection = new OleDbConnection(_defaultConnectionString))
            using (OleDbCommand command = new OleDbCommand(commandText, connection))
            {

                if (parameters != null && parameters.Length > 0) ParameterCommand(command, parameters);
                connection.Open();
                command.ExecuteNonQuery();
                command.Parameters.Clear();
                // The identity is read the same way as in the transaction overload, before the
                // using block closes the connection.
                command.CommandText = "select @@identity";
                return command.ExecuteScalar<int>();
            }
        }


        public static void SetDataPath(string p)
        {
            // Replaces the connection string with a Jet connection to the given file;
            // ResetConnectionString restores the per-KmId path.
            _defaultConnectionString = "Provider=Microsoft.Jet.OleDb.4.0;Data Source=" + p;
        }

        public static void CompactAccessDB(string mdwfilename)
        {
            // JRO.JetEngine is created late-bound from its ProgID, and CompactDatabase is invoked
            // by reflection, with the current connection string as the source and a fixed
            // temporary file as the destination.
            object objJetEngine = Activator.CreateInstance(Type.GetTypeFromProgID("JRO.JetEngine"));
            object[] oParams;
            oParams = new object[2];
            oParams[0] = _defaultConnectionString;
            oParams[1] = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=C:\\tempdb.mdb;Jet OLEDB:Engine Type=5";
            try
            {
                objJetEngine.GetType().InvokeMember("CompactDatabase", System.Reflection.BindingFlags.InvokeMethod, null, objJetEngine, oParams);
                // mdwfilename is then deleted and replaced by the compacted copy of the connection
                // string's database.
                File.Delete(mdwfilename);
                File.Move("C:\\tempdb.mdb", mdwfilename);
            }
            finally
            {
                // Releases the COM object explicitly instead of waiting for finalization, also
                // when a step above fails.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(objJetEngine);
                objJetEngine = null;
            }
        }
    }
}
