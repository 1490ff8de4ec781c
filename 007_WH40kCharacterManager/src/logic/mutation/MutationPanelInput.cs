/*
 * Read-only bundle of a creation type name, a mutation source and a single-mutation generator, all
 * set once in the constructor.
 */
using CharacterManagementData.io.mutation;
using CharacterManagementData.logic.mutation;

namespace WH40kCharacterManager.logic.mutation
{
    public sealed class MutationPanelInput
    {
        public MutationPanelInput(string creationTypeName, IMutationSource source, ISingleMutationGenerator generator)
        {
            CreationTypeName = creationTypeName;
            Source = source;
            Generator = generator;
        }

        public string CreationTypeName { get; }

        public IMutationSource Source { get; }

        public ISingleMutationGenerator Generator { get; }
    }
}
