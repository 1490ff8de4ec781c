// Stand-in for EfCore.GenericServices (no registry here serves it), written from its callers in this tree.
using Microsoft.EntityFrameworkCore;

namespace GenericServices.Setup;

public static class UnitTestSetup {
    /// <summary>Starts the DTO registration for the context's model. Global settings (publicConfig) are not
    /// supported; the callers pass null.</summary>
    public static SpecificUseData SetupEntitiesDirect(DbContext context, object? publicConfig = null) =>
        new SpecificUseData(context.Model);

    /// <summary>Registers a DTO with its PerDtoConfig (found in the DTO's assembly), or the default mappings.</summary>
    public static SpecificUseData AddSingleDto<TDto>(this SpecificUseData data) where TDto : class {
        data.AddDto(typeof(TDto));
        return data;
    }
}
