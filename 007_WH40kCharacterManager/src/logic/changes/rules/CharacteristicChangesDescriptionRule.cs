/*
 * Turns each characteristic change in a change set into one readable line, covering a value shift,
 * bought or unbought upgrades, or both. Each change is matched by id against the characteristics
 * from the static data provider to get its display name.
 */
using CharacterData.data.entities.change;
using CharacterData.data.dto.characteristic;
using System.Linq;
using System.Text;
using WH40kCharacterManager.io;

namespace WH40kCharacterManager.logic.changes.rules
{
    public sealed class CharacteristicChangesDescriptionRule : IChangeDescriptionRule
    {
        private readonly IStaticCharacterRelatedDataProvider _staticCharacterRelatedDataProvider;
        
        public CharacteristicChangesDescriptionRule(IStaticCharacterRelatedDataProvider staticCharacterRelatedDataProvider)
        {
            _staticCharacterRelatedDataProvider = staticCharacterRelatedDataProvider;
        }
        public async IAsyncEnumerable<string> GetChangeDescriptionAsync(CharacterChangeSet changeSet)
        {
            // The list is fetched once per enumeration, before the first line is yielded, and
            // reused for every lookup.
            var characteristics = _staticCharacterRelatedDataProvider.CharacteristicSource.GetAllCharacteristics(true);

            foreach(var change in changeSet.CharacteristicChanges)
            {
                // Single throws if no characteristic, or more than one, has the change's id.
                yield return ShowSingleCharacteristicChange(change, characteristics.Single(c => c.Id == change.Id));
            }
        }
        private static string ShowSingleCharacteristicChange(CharacteristicChange change, StandaloneCharacteristic characteristic)
        {
            StringBuilder sb = new(characteristic.Name);

            if(change.ValueChange.HasValue)
            {
                sb.Append(" value ");
                // Zero is not positive, so a zero change reads as decreased; Math.Abs then drops
                // the sign from the amount.
                sb.Append(change.ValueChange > 0 ? "increased" : "decreased");
                sb.Append($" by {Math.Abs(change.ValueChange.Value)}");

                if(change.HowManyUpdatesChange.HasValue)
                {
                    // The comma joins both parts: with a value of +2 and upgrades of -1, the line
                    // becomes "Strength value increased by 2, 1 upgrade(s) unbought".
                    sb.Append(',');
                }
            }

            if (change.HowManyUpdatesChange.HasValue)
            {
                sb.Append($" {Math.Abs(change.HowManyUpdatesChange.Value)} upgrade(s) ");
                sb.Append(change.HowManyUpdatesChange > 0 ? "bought" : "unbought");
            }

            return sb.ToString();
        }
        /// <summary>
        /// An empty but non-null list still counts as necessary and simply yields no lines.
        /// </summary>
        public bool IsEntryNecessary(CharacterChangeSet changeSet) 
            => changeSet.CharacteristicChanges is not null;
    }
}
