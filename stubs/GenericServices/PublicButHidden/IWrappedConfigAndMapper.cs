// Stand-in for EfCore.GenericServices (no registry here serves it), written from its callers in this tree.
using AutoMapper;
using GenericServices.Configuration;

namespace GenericServices.PublicButHidden;

public interface IWrappedConfigAndMapper {
    IMapper Mapper { get; }

    /// <summary>The PerDtoConfig of a registered DTO, else null.</summary>
    PerDtoConfig? FindConfig(Type dtoType);
}
