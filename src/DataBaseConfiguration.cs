using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.SQLite;
using System.Data.SQLite.EF6;

namespace EF_DAL_Repositorio
{
    /// <summary>
    /// .NET reads no DbProviderFactories from the config file, so the SQLite provider is registered here.
    /// </summary>
    public class DataBaseConfiguration : DbConfiguration
    {
        public DataBaseConfiguration()
        {
            SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            SetProviderServices("System.Data.SQLite",
                (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices)));
        }
    }
}
