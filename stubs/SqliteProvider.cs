// Stand-in for SQL Server and its Entity Framework 4 store provider, which can't be had here:
// an EF4 store provider over SQLite that hands the work on to Mono.Data.Sqlite,
// and serves the schema resources (stubs/*.xsd) that Mono's System.Data.Entity lacks.
using System;
using System.Data.Common;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using System.IO;
using System.Linq;
using System.Xml;
using Mono.Data.Sqlite;

namespace Simple_PM.Stubs
{
    public class SqliteProviderFactory : DbProviderFactory, IServiceProvider
    {
        public static readonly SqliteProviderFactory Instance = new SqliteProviderFactory();

        static SqliteProviderFactory()
        {
            AppDomain.CurrentDomain.ResourceResolve += (sender, e) =>
                e.Name.StartsWith("System.Data.Resources.") ? typeof(SqliteProviderFactory).Assembly : null;
        }

        public override DbConnection CreateConnection() { return SqliteFactory.Instance.CreateConnection(); }
        public override DbCommand CreateCommand() { return SqliteFactory.Instance.CreateCommand(); }
        public override DbParameter CreateParameter() { return SqliteFactory.Instance.CreateParameter(); }

        public object GetService(Type serviceType)
        {
            return serviceType == typeof(DbProviderServices) ? new SqliteProviderServices() : null;
        }
    }

    class SqliteProviderServices : DbProviderServices
    {
        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest manifest, DbCommandTree tree)
        {
            var command = new SqliteCommand();
            command.CommandText = new SqlWriter { Command = command }.Write(tree);
            foreach (var parameter in tree.Parameters)
                command.Parameters.Add(new SqliteParameter(parameter.Key));
            return CreateCommandDefinition(command);
        }

        /// <summary>
        /// Returns a fixed token without touching the connection, unlike the SQL Server provider,
        /// which derives the token from the server's version.
        /// </summary>
        protected override string GetDbProviderManifestToken(DbConnection connection) { return "3"; }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) { return new SqliteProviderManifest(); }
    }

    class SqliteProviderManifest : DbXmlEnabledProviderManifest
    {
        // Only the store types that SimplePm.ssdl uses.
        const string Xml = "<ProviderManifest Namespace='SQLite' xmlns='http://schemas.microsoft.com/ado/2006/04/edm/providermanifest'><Types>" +
            "<Type Name='integer' PrimitiveTypeKind='Int64'/><Type Name='int' PrimitiveTypeKind='Int32'/><Type Name='text' PrimitiveTypeKind='String'><FacetDescriptions>" +
            "<MaxLength DefaultValue='2147483647' Constant='true'/><Unicode DefaultValue='true' Constant='true'/><FixedLength DefaultValue='false' Constant='true'/></FacetDescriptions></Type>" +
            "<Type Name='datetime' PrimitiveTypeKind='DateTime'><FacetDescriptions><Precision DefaultValue='3' Constant='true'/></FacetDescriptions></Type></Types></ProviderManifest>";

        public SqliteProviderManifest() : base(XmlReader.Create(new StringReader(Xml))) { }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            // Drops the store type's facets and uses defaults, unlike the SQL Server provider,
            // which carries facets such as length over to the model type.
            return TypeUsage.CreateDefaultTypeUsage(PrimitiveType.GetEdmPrimitiveType(((PrimitiveType)storeType.EdmType).PrimitiveTypeKind));
        }

        /// <summary>
        /// Throws, so model types cannot be mapped to store types, whereas the SQL Server provider
        /// maps them.
        /// </summary>
        public override TypeUsage GetStoreType(TypeUsage edmType) { throw new NotSupportedException(); }

        protected override XmlReader GetDbInformation(string informationType) { throw new NotSupportedException(informationType); }
    }

    // Writes SQLite SQL for the trees that EF sends, nesting each relational node as a derived table.
    // Constants become parameters; columns in writes are unqualified.
    class SqlWriter
    {
        public SqliteCommand Command;
        bool write;

        public string Write(DbCommandTree tree)
        {
            var query = tree as DbQueryCommandTree;
            if (query != null) return Sql(query.Query);
            write = true;
            var target = Sql(((DbModificationCommandTree)tree).Target.Expression);
            var insert = tree as DbInsertCommandTree;
            if (insert != null)
            {
                var sets = insert.SetClauses.Cast<DbSetClause>();
                return "INSERT INTO " + target + " (" + string.Join(", ", sets.Select(s => Sql(s.Property))) + ") VALUES (" +
                    string.Join(", ", sets.Select(s => Sql(s.Value))) + ")" + (insert.Returning == null ? "" : " RETURNING " + Sql(insert.Returning));
            }
            var update = tree as DbUpdateCommandTree;
            if (update != null)
                return "UPDATE " + target + " SET " + string.Join(", ", update.SetClauses.Cast<DbSetClause>().Select(s => Sql(s.Property) + " = " + Sql(s.Value))) +
                    " WHERE " + Sql(update.Predicate);
            return "DELETE FROM " + target + " WHERE " + Sql(((DbDeleteCommandTree)tree).Predicate);
        }

        string From(DbExpressionBinding input)
        {
            var source = Sql(input.Expression);
            return " FROM " + (input.Expression is DbScanExpression ? source : "(" + source + ")") + " AS " + Quote(input.VariableName);
        }

        string Binary(DbExpression e, string op)
        {
            var binary = (DbBinaryExpression)e;
            return "(" + Sql(binary.Left) + op + Sql(binary.Right) + ")";
        }

        static string Quote(string name) { return "\"" + name + "\""; }

        string Sql(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                    return Quote(((DbScanExpression)e).Target.Name);
                case DbExpressionKind.Project:
                    var project = (DbProjectExpression)e;
                    return "SELECT " + Sql(project.Projection) + From(project.Input);
                case DbExpressionKind.NewInstance:
                    return string.Join(", ", ((DbNewInstanceExpression)e).Arguments.Select(Sql));
                case DbExpressionKind.Filter:
                    var filter = (DbFilterExpression)e;
                    return "SELECT *" + From(filter.Input) + " WHERE " + Sql(filter.Predicate);
                case DbExpressionKind.Limit:
                    var limit = (DbLimitExpression)e;
                    return "SELECT * FROM (" + Sql(limit.Argument) + ") LIMIT " + Sql(limit.Limit);
                case DbExpressionKind.Property:
                    var property = (DbPropertyExpression)e;
                    return (write ? "" : Sql(property.Instance) + ".") + Quote(property.Property.Name);
                case DbExpressionKind.VariableReference:
                    return Quote(((DbVariableReferenceExpression)e).VariableName);
                case DbExpressionKind.ParameterReference:
                    return "@" + ((DbParameterReferenceExpression)e).ParameterName;
                case DbExpressionKind.Constant:
                    var name = "c" + Command.Parameters.Count;
                    Command.Parameters.Add(new SqliteParameter(name, ((DbConstantExpression)e).Value));
                    return "@" + name;
                case DbExpressionKind.Null:
                    return "NULL";
                case DbExpressionKind.Equals:
                    return Binary(e, " = ");
                case DbExpressionKind.And:
                    return Binary(e, " AND ");
                case DbExpressionKind.Not:
                    return "NOT " + Sql(((DbNotExpression)e).Argument);
            }
            // Any expression kind not listed above throws, whereas the SQL Server provider's
            // generator handles many more kinds.
            throw new NotSupportedException(e.ExpressionKind.ToString());
        }
    }
}
