/*
 * Sector entity with a name and its links to companies, the other side of the join used by
 * Empresa.
 */
using System.Collections.Generic;

namespace EF_DAL_Repositorio
{
    public partial class Setor
    {
        public Setor()
        {
            this.EmpresasSetores = new HashSet<EmpresasSetor>();
        }

        public int Id { get; set; }
        public string Nome { get; set; }

        public virtual ICollection<EmpresasSetor> EmpresasSetores { get; set; }
    }
}
