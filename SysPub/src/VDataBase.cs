/*
 * Abstract base for bindable view data that converts to and from a DBase-derived DTO.
 */
using SysPub.SourceDTO;

namespace SysPub
{
    public abstract class VDataBase<TDTO> : NotifyPropertyChangedBase
        where TDTO : DBase
    {
        public abstract TDTO VModelToDTO();
        public abstract void DTOToVModel(TDTO model);
    }

}
