/*
 * Integration tests run Repositorio<T> against a real SQLite file. The constructor deletes
 * empresas.db and rebuilds it from schema.sql, so each test sees only the rows it creates. Rows
 * come from raw SQL through Executar or from Salvo, which commits through a repository. Checks
 * read through a new DataBaseContext, so results come from the database rather than from a
 * context's tracked entities.
 */
using System;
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
        // File.Delete does not throw when the file is absent, so a first run starts cleanly.
        File.Delete("empresas.db");
        Executar(File.ReadAllText("schema.sql"));
    }

    static void Executar(string sql)
    {
        using var conexao = new SQLiteConnection("data source=empresas.db");
        conexao.Open();
        new SQLiteCommand(sql, conexao).ExecuteNonQuery();
    }

    // Adds and commits as Program does.
    static T Salvo<T>(T entity) where T : class
    {
        var contexto = new DataBaseContext();
        new Repositorio<T>(contexto).Adicionar(entity);
        contexto.SaveChanges();
        // After SaveChanges the returned entity's Id holds the key the database assigned.
        return entity;
    }

    [Fact]
    public void GetTodosListaTodasAsEmpresas()
    {
        Executar("INSERT INTO Empresas (Nome) VALUES ('Alfa'), ('Beta')");
        var nomes = new Repositorio<Empresa>(new DataBaseContext()).GetTodos().Cast<Empresa>().Select(e => e.Nome);
        Assert.Equal(new[] { "Alfa", "Beta" }, nomes.OrderBy(n => n));
    }

    [Fact]
    public void AdicionarComSaveChangesGravaAEmpresa()
    {
        var id = Salvo(new Empresa { Nome = "Alfa" }).Id;
        var repositorio = new Repositorio<Empresa>(new DataBaseContext());
        Assert.Equal("Alfa", repositorio.GetPorId(id).Nome);
        // The table was just rebuilt with one row, so id + 1 is an unknown key and must give null.
        Assert.Null(repositorio.GetPorId(id + 1));
    }

    [Fact]
    public void AtualizarGravaUmaEmpresaDesanexada()
    {
        var id = Salvo(new Empresa { Nome = "Alfa" }).Id;
        var contexto = new DataBaseContext();
        new Repositorio<Empresa>(contexto).Atualizar(new Empresa { Id = id, Nome = "Beta" });
        contexto.SaveChanges();
        // A new context makes Find query the file instead of returning the entity already tracked.
        Assert.Equal("Beta", new DataBaseContext().Empresas.Find(id).Nome);
    }

    [Fact]
    public void DeletarRemovePorEntidadeEPorIdEIgnoraIdDesconhecido()
    {
        var ids = new[] { "Alfa", "Beta", "Gama" }.Select(nome => Salvo(new Empresa { Nome = nome }).Id).ToArray();
        var contexto = new DataBaseContext();
        var repositorio = new Repositorio<Empresa>(contexto);
        // The stub carries only Id, which is enough to remove the row.
        repositorio.Deletar(new Empresa { Id = ids[0] });
        repositorio.Deletar(ids[1]);
        // ids[2] + 1 matches no row, so this call must neither throw nor remove Gama.
        repositorio.Deletar(ids[2] + 1);
        contexto.SaveChanges();
        Assert.Equal("Gama", Assert.Single(new DataBaseContext().Empresas).Nome);
    }

    [Fact]
    public void ConstrutorRecusaContextoNulo()
    {
        // The test expects a NullReferenceException, not an ArgumentNullException.
        Assert.Throws<NullReferenceException>(() => new Repositorio<Empresa>(null));
    }

    [Fact]
    public void EmpresasSetorLigaEmpresaESetor()
    {
        var empresa = Salvo(new Empresa { Nome = "Alfa" });
        var setor = Salvo(new Setor { Nome = "Vendas" });
        Salvo(new EmpresasSetor { EmpresaId = empresa.Id, SetorId = setor.Id });
        var contexto = new DataBaseContext();
        // Both directions of the join row are read from one new context.
        Assert.Equal("Vendas", contexto.Empresas.Find(empresa.Id).EmpresasSetores.Single().Setor.Nome);
        Assert.Equal("Alfa", contexto.Setores.Find(setor.Id).EmpresasSetores.Single().Empresa.Nome);
    }
}
