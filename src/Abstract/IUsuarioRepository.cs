/*
 * Contract that answers whether a Usuario is valid through isValid.
 */
using Model.Entities;

namespace Model.Abstract
{
    public interface IUsuarioRepository
    {
        bool isValid(Usuario usuario);
    }
}
