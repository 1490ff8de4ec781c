/*
 * Combines the plain and random malignancy source interfaces in one type.
 */
namespace CharacterManagementData.io.malignancy;

public interface IFullMalignancySource : IMalignancySource, IRandomMalignancySource
{
}
