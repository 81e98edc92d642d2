/*
 * Opens one SQL Server connection when constructed and runs raw SQL text over it, returning a
 * reader, an affected-row count or a single value. All commands share that connection, so callers
 * create the object, run their commands, then dispose it to close the connection.
 */
using System;
using System.Data.SqlClient;

namespace Cadastro_DB.Libs
{
    public class ServicosBD : IDisposable
    {
        public const string SERVIDOR = @"db-host.example\SQLEXPRESS";
        public const string BANCO = "CalreLor";
        public const string USUARIO = "sa";
        public const string SENHA = "";

        public SqlConnection conexao;

        public ServicosBD()
        {
            // Environment variables SERVIDOR, USUARIO and SENHA replace the matching constants
            // when set, while the database name always comes from BANCO.
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder
            {
                DataSource = Environment.GetEnvironmentVariable("SERVIDOR") ?? SERVIDOR,
                InitialCatalog = BANCO,
                UserID = Environment.GetEnvironmentVariable("USUARIO") ?? USUARIO,
                Password = Environment.GetEnvironmentVariable("SENHA") ?? SENHA
            };
            conexao = new SqlConnection(builder.ToString());
            // Opening here means a connection failure throws from the constructor.
            conexao.Open();
        }

        public SqlCommand criarComando(string comando)
        {
            return new SqlCommand(comando, conexao);
        }

        public SqlDataReader execQuery(string comando)
        {
            // The reader keeps using the shared connection, so close it before running another
            // command.
            return criarComando(comando).ExecuteReader();
        }

        public int execUpdate(string comando)
        {
            return criarComando(comando).ExecuteNonQuery();
        }

        public object getValue(string comando)
        {
            // Returns the first column of the first row, or null when the query yields no rows.
            return criarComando(comando).ExecuteScalar();
        }

        public void Dispose()
        {
            conexao.Close();
            conexao.Dispose();
        }
    }
}
