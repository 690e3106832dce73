/*
 * Generic repository over one DataBaseContext and its set for T; the write methods only change
 * tracked state, and nothing is stored until the caller runs SaveChanges on the shared context.
 */
using System;
using System.Data.Entity;
using System.Linq;

namespace EF_DAL_Repositorio
{
    public class Repositorio<T> : IRepositorio<T> where T : class
    {
        protected DataBaseContext Contexto;
        protected DbSet<T> _DbSet;

        public Repositorio(DataBaseContext _dbContext)
        {
            if (_dbContext == null)
                throw new NullReferenceException("dbContext");

            Contexto = _dbContext;
            // The set is fetched once and reused by every method.
            _DbSet = _dbContext.Set<T>();
        }

        public IQueryable GetTodos()
        {
            return _DbSet;
        }

        public T GetPorId(int id) 
        {
            return _DbSet.Find(id);
        }

        public void Adicionar(T entity)
        {
            _DbSet.Add(entity);
        }

        public void Atualizar(T entity)
        {
            var entry = Contexto.Entry(entity);

            _DbSet.Attach(entity);

            // Marking the entry Modified flags all its properties, so saving updates the whole
            // row.
            entry.State = EntityState.Modified;
        }

        public void Deletar(T entity)
        {
            var entry = Contexto.Entry(entity);
            _DbSet.Attach(entity);
            entry.State = EntityState.Deleted;
        }

        public void Deletar(int id)
        {
            // Find checks tracked entities before querying; an unknown id returns without error.
            var entity = GetPorId(id);
            if(entity == null)
            {
                return;
            }
            Deletar(entity);
        }

    }

}
