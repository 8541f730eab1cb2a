/*
 * Contract that produces a single Cfdi from a given path string.
 */
using Model.Entities;

namespace Model.Abstract
{
    public interface ILectorCfdi
    {
        Cfdi getByPath(string path);
    }
}
