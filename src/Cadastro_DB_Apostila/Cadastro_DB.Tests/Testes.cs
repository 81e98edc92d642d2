/*
 * Runs one xUnit test that drives ServicosBD through table creation, insertion and queries, then
 * checks that Dispose closes its connection.
 */
#:package xunit.v3@3.2.2
#:project ../Cadastro_DB.Libs
using System.Data;
using Xunit;

public class TestesServicosBD
{
    [Fact]
    public void Comandos()
    {
        var bd = new Cadastro_DB.Libs.ServicosBD();
        bd.execUpdate("create table t (x)");
        // execUpdate returns the affected row count, so the two-value insert must report 2.
        Assert.Equal(2, bd.execUpdate("insert into t values (1), (2)"));
        Assert.Equal("3", bd.getValue("select sum(x) from t"));
        Assert.Equal("2", bd.execQuery("select x from t where x > 1").Cast<IDataRecord>().Single()["x"]);
        bd.Dispose();
        Assert.Equal(ConnectionState.Closed, bd.conexao.State);
    }
}
