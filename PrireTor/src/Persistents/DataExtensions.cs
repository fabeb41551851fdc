/*
 * Extension methods that run an IDbCommand on the connection it already carries, opening that
 * connection if needed. They convert the result either to a list of T through
 * PersisterObjectMapper or to a single value of T.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PrireTor.Persistents
{
    /// <summary>
    /// 自定义数据操作扩展
    /// </summary>
    public static class DataExtensions
    {
        private static void Open(IDbCommand command)
        {
            // Opens the connection unless it is already open and leaves it open; closing it is the
            // owner's job.
            if (command.Connection.State != ConnectionState.Open)
                command.Connection.Open();
        }
        /// <summary>
        /// 将数据命令的查询结果映射到指定类型的集合
        /// </summary>
        /// <typeparam name="T">指定类型</typeparam>
        /// <param name="command">数据命令</param>
        /// <returns>映射后的集合</returns>
        public static List<T> ExecuteList<T>(this IDbCommand command)
            where T : new()
        {
            PersisterObjectMapper<T> mapper = PersisterObjectMapper<T>.Get();
            Open(command);
            using (IDataReader reader = command.ExecuteReader())
            {
                return mapper.Map(reader);
            }
        }
        /// <summary>
        /// 执行一个查询，指示获取查询结果的第一结果集
        /// </summary>
        /// <typeparam name="T">查询结果类型</typeparam>
        /// <param name="command">数据命令</param>
        /// <returns>查询结果值</returns>
        public static T ExecuteScalar<T>(this IDbCommand command)
        {
            Open(command);
            object result = command.ExecuteScalar();
            // null (no rows) and DBNull both give default(T), e.g. 0 for int; any other value is
            // converted with Convert.ChangeType.
            if (result != null && result != DBNull.Value)
                return (T)Convert.ChangeType(result, typeof(T));
            else
                return default(T);
        }
    }
}
