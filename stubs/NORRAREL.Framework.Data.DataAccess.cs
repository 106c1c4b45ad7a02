// Stand-in for the NORRAREL data-access framework (not served by any registry here): DAOs run the
// statements of the sqlMap file <namespace>.xml beside the program, through Dapper.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Dapper;
using IBatisNet.DataAccess;

namespace NORRAREL.Framework.Data.DataAccess
{
    public abstract class BaseSqlMapDao
    {
        protected string sqlMapNamespace;

        public IDaoManager DaoManager { get; set; }

        protected string WrapStatementName(string name)
        {
            return sqlMapNamespace + "." + name;
        }

        protected object ExecuteInsert(string statementName, object parameterObject)
        {
            string sql = FindStatement(statementName);
            return ((DaoManager)DaoManager).Run((connection, transaction) => connection.Execute(sql, parameterObject, transaction));
        }

        protected IList<T> ExecuteQueryForList<T>(string statementName, object parameterObject)
        {
            string sql = FindStatement(statementName);
            return ((DaoManager)DaoManager).Run((connection, transaction) => connection.Query<T>(sql, parameterObject, transaction).ToList());
        }

        /// <summary>
        /// Reads the statement "namespace.id" from its sqlMap file; #Name# becomes the parameter @Name.
        /// </summary>
        private static string FindStatement(string statementName)
        {
            int dot = statementName.LastIndexOf('.');
            XElement sqlMap = XElement.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, statementName.Substring(0, dot) + ".xml"));
            XElement statement = sqlMap.Descendants().Single(e => (string)e.Attribute("id") == statementName.Substring(dot + 1));
            return Regex.Replace(statement.Value, @"#(\w+)#", "@$1");
        }
    }

    public static class DaoManageFactory
    {
        private static readonly IDaoManager instance = new DaoManager(ConfigurationManager.ConnectionStrings["SystemManager"].ConnectionString);

        public static IDaoManager CreateInstance()
        {
            return instance;
        }
    }

    public class DaoObjectFactory
    {
        public static readonly DaoObjectFactory Instance = new DaoObjectFactory();

        public TInterface CreateDao<TInterface, TDao>() where TDao : TInterface
        {
            return (TInterface)Activator.CreateInstance(typeof(TDao), DaoManageFactory.CreateInstance());
        }
    }
}
