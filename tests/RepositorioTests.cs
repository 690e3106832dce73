using System.Data.SQLite;
using System.IO;
using System.Linq;
using EF_DAL_Repositorio;
using Xunit;

public class RepositorioTests
{
    // Each test starts on a fresh empresas.db, the file that App.config names.
    public RepositorioTests()
    {
        File.Delete("empresas.db");
        Executar(File.ReadAllText("schema.sql"));
    }

    static void Executar(string sql)
    {
        using var conexao = new SQLiteConnection("data source=empresas.db");
        conexao.Open();
        new SQLiteCommand(sql, conexao).ExecuteNonQuery();
    }

    [Fact]
    public void GetTodosListaTodasAsEmpresas()
    {
        Executar("INSERT INTO Empresas (Nome) VALUES ('Alfa'), ('Beta')");
        var nomes = new Repositorio<Empresa>(new DataBaseContext()).GetTodos().Cast<Empresa>().Select(e => e.Nome);
        Assert.Equal(new[] { "Alfa", "Beta" }, nomes.OrderBy(n => n));
    }
}
