/*
 * Link row pairing one company with one sector, both by id and by navigation property.
 */
namespace EF_DAL_Repositorio
{
    public partial class EmpresasSetor
    {
        public int Id { get; set; }
        public int EmpresaId { get; set; }
        public int SetorId { get; set; }

        public virtual Empresa Empresa { get; set; }
        public virtual Setor Setor { get; set; }
    }
}
