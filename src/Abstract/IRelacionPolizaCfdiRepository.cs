/*
 * Contract linking a Cfdi to a RegistroPoliza within a DateTime period, and listing the existing
 * links as RelacionPolizaCfdi.
 */
using Model.Entities;
using System;
using System.Collections.Generic;

namespace Model.Abstract
{
    public interface IRelacionPolizaCfdiRepository
    {
        IEnumerable<RelacionPolizaCfdi> getCfdisRelacionadosBy(RegistroPoliza poliza, DateTime periodo);
        bool save(RegistroPoliza poliza, Cfdi cfdiARelacionar, DateTime periodo);
    }
}
