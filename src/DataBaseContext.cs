/*
 * Entity Framework context exposing companies, sectors and their link rows; the connection string
 * is looked up in configuration by the name DataBaseContext.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace EF_DAL_Repositorio
{
    public partial class DataBaseContext : DbContext
    {
        public DataBaseContext()
            : base("name=DataBaseContext")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Any attempt to build the model by Code First fails here.
            throw new UnintentionalCodeFirstException();
        }

        public DbSet<Empresa> Empresas { get; set; }
        public DbSet<EmpresasSetor> EmpresasSetores { get; set; }
        public DbSet<Setor> Setores { get; set; }
    }
}
