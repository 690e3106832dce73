/*
 * CRUD contract for one entity class; delete takes either the entity or its integer key.
 */
using System.Linq;

namespace EF_DAL_Repositorio
{
   interface IRepositorio<T> where T : class
    {
        IQueryable GetTodos();
        T GetPorId(int id);
        void Adicionar(T entity);
        void Atualizar(T entity);
        void Deletar(T entity);
        void Deletar(int id); 
    }
}
