/*
 * Company entity: contact fields plus its links to sectors.
 */
using System.Collections.Generic;

namespace EF_DAL_Repositorio
{
    public partial class Empresa
    {
        public Empresa()
        {
            // An empty set lets links be added to a new object at once.
            this.EmpresasSetores = new HashSet<EmpresasSetor>();
        }

        public int Id { get; set; }
        public string Nome { get; set; }
        public string Telefone { get; set; }
        public string Email { get; set; }

        public virtual ICollection<EmpresasSetor> EmpresasSetores { get; set; }
    }
}
