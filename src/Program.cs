/*
 * Console demo: one context and a company repository over it print every company name, then one
 * new company is inserted and saved after a key press.
 */
using System;
using EF_DAL_Repositorio;

namespace EF_DAL_Repositorio
{
    class Program
    {
        static void Main(string[] args)
        {
            var dbContext = new DataBaseContext();
            var repositorio = new Repositorio<Empresa>(dbContext);

            var listaEmpresa = repositorio.GetTodos();

            Console.WriteLine("Listando todas as empresas...");
            Console.WriteLine(" ");

            // GetTodos returns a non-generic IQueryable, so the loop casts each element to
            // Empresa; enumerating runs the query.
            foreach (Empresa emp in listaEmpresa)
            {
                Console.WriteLine(emp.Nome);
            }

            Console.WriteLine("Incluindo uma nova empresa...");
            Console.ReadKey();
            Console.WriteLine(" ");

            Empresa empresa = new Empresa()
            {
                Nome = "Exemplo Sistemas Inc.",
                Telefone = "011-00000000",
                Email = "contato@empresa.example"
            };

            repositorio.Adicionar(empresa);
            // Adicionar only marks the entity Added; this call writes it.
            dbContext.SaveChanges();

            Console.WriteLine(empresa.Nome);

            Console.ReadKey();
        }
    }
}
